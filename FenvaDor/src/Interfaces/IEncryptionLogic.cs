/*
 * Declares string encryption and decryption, with ciphertext given as Base64.
 */
namespace FenvaDor.Interfaces
{
	public interface IEncryptionLogic
	{
		string Encrypt(string plainText);

		string Decrypt(string base64Encrypted);
	}
}
