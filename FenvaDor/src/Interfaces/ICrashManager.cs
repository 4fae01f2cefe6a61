/*
 * Declares crash reporting of an exception, optionally with custom data.
 */
using System;

namespace FenvaDor.Interfaces
{
	public interface ICrashManager
	{
		void ReportEvent(Exception ex, string customData);

		void ReportEvent(Exception ex);
	}
}
