/*
 * Declares a source for the application's version number as a string.
 */
namespace FenvaDor.Interfaces
{
	public interface IAppDetails
	{
		string GetVersionNumber ();
	}
}
