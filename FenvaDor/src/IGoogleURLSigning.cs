/*
 * Declares a contract that signs a URL with a given key string.
 */
namespace FenvaDor
{
	public interface IGoogleURLSigning
	{
		string Sign (string url, string keyString);
	}
}
