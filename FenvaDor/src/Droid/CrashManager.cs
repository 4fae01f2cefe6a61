using System;
using FenvaDor.Interfaces;

namespace FenvaDor.Droid
{
	/// <summary>
	/// Writes each report as one line to the error log.
	/// </summary>
	public class CrashManager : ICrashManager
	{
		public void ReportEvent(Exception ex, string customData)
		{
			var line = string.Format("[crash] {0} | {1}: {2}", customData, ex?.GetType().FullName, ex?.Message);
			Console.Error.WriteLine(line.Replace('\r', ' ').Replace('\n', ' '));
		}

		public void ReportEvent(Exception ex)
		{
			ReportEvent(ex, null);
		}
	}
}
