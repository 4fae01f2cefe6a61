using System;

namespace MelbeMex.RetryProfiles
{
	/// <summary>
	/// Keeps trying, one second apart, up to the given number of tries.
	/// </summary>
	public class IndefiniteRetryProfile : IRetryProfile
	{
		private readonly int _maxAttempts;

		public IndefiniteRetryProfile(int maxAttempts)
		{
			_maxAttempts = maxAttempts;
		}

		public int MaxAttempts
		{
			get { return _maxAttempts; }
		}

		public TimeSpan GetDelay(int retry)
		{
			return TimeSpan.FromSeconds(1);
		}
	}
}
