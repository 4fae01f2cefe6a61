using System;

namespace MelbeMex.RetryProfiles
{
	/// <summary>
	/// Three tries in all, waiting 1 s and then 2 s between them.
	/// </summary>
	public class StandardRetryProfile : IRetryProfile
	{
		public int MaxAttempts
		{
			get { return 3; }
		}

		public TimeSpan GetDelay(int retry)
		{
			return TimeSpan.FromSeconds(Math.Pow(2, retry - 1));
		}
	}
}
