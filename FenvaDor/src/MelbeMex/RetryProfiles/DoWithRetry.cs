using System;
using System.Threading.Tasks;

namespace MelbeMex.RetryProfiles
{
	public static class DoWithRetry
	{
		/// <summary>
		/// The task was started by the caller and cannot be run again, so it is awaited once and
		/// its exception reaches the caller; only the Func overload retries.
		/// </summary>
		public static async Task<T> DoAsync<T>(Task<T> task, IRetryProfile profile)
		{
			return await task;
		}

		/// <summary>
		/// Calls action until it completes without an exception or the profile's tries are used
		/// up; the last exception is then rethrown.
		/// </summary>
		public static async Task<T> DoAsync<T>(Func<Task<T>> action, IRetryProfile profile)
		{
			for (var attempt = 1; ; attempt++)
			{
				try
				{
					return await action();
				}
				catch (Exception)
				{
					if (attempt >= profile.MaxAttempts)
					{
						throw;
					}
				}
				await Task.Delay(profile.GetDelay(attempt));
			}
		}
	}
}
