/*
 * Declares a platform check of whether an email address is valid.
 */
namespace FenvaDor.Interfaces
{
	public interface IPlatformUtilities
	{
		bool ValidateEmail (string emailAddress);
	}
}
