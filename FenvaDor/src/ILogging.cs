/*
 * Declares a log writer whose enabled flag defaults to false.
 */
using System;

namespace FenvaDor
{
	public interface ILogging
	{
		void WriteLineToLog(String message, Boolean loggingEnabled = false);
	}
}
