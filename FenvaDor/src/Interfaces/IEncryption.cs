/*
 * Declares string encryption and decryption, each taking an optional integer key.
 */
namespace FenvaDor.Interfaces
{
	public interface IEncryption
	{
		string Encrypt(string textToEncrypt, int? encryptionKey);

		string Decrypt(string textToDecrypt, int? encryptionKey);
	}
}
