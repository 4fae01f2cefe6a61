using FenvaDor.Interfaces;

namespace FenvaDor.Droid
{
	/// <summary>
	/// AES with one key per version (the zero-based month the card details were saved in): the
	/// key is derived from the app's key text plus the version, so a value decrypts only with the
	/// version it was encrypted with.
	/// </summary>
	public class Encryption : IEncryption
	{
		private const string KeyText = "FenvaDor.Droid.Encryption.7Qm2xVb9Lr4Tz8Kc";

		public string Encrypt(string textToEncrypt, int? encryptionKey)
		{
			return AesText.Encrypt(textToEncrypt, KeyText + ":" + encryptionKey);
		}

		public string Decrypt(string textToDecrypt, int? encryptionKey)
		{
			return AesText.Decrypt(textToDecrypt, KeyText + ":" + encryptionKey);
		}
	}
}
