using System;

namespace MelbeMex.RetryProfiles
{
	/// <summary>
	/// How often DoWithRetry tries a call and how long it waits between tries.
	/// </summary>
	public interface IRetryProfile
	{
		/// <summary>
		/// Tries in all, the first one included.
		/// </summary>
		int MaxAttempts { get; }

		/// <summary>
		/// Wait before the given retry; retry 1 follows the first failed try.
		/// </summary>
		TimeSpan GetDelay(int retry);
	}
}
