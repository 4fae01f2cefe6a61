using System.Text.RegularExpressions;
using FenvaDor.Interfaces;

namespace FenvaDor.Droid
{
	public class PlatformUtilities : IPlatformUtilities
	{
		/// <summary>
		/// The whole text must match: local part, "@", and a domain with at least one dot.
		/// </summary>
		private static readonly Regex _emailPattern = new Regex(
			@"^[a-zA-Z0-9\+\._%\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\-]{0,64}(\.[a-zA-Z0-9][a-zA-Z0-9\-]{0,25})+$");

		public bool ValidateEmail(string emailAddress)
		{
			return emailAddress != null && _emailPattern.IsMatch(emailAddress);
		}
	}
}
