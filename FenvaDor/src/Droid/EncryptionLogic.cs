using FenvaDor.Interfaces;

namespace FenvaDor.Droid
{
	/// <summary>
	/// AES with the app's one fixed key; also decrypts the payment gateway URLs the server sends,
	/// so the server encrypts them the same way.
	/// </summary>
	public class EncryptionLogic : IEncryptionLogic
	{
		private const string KeyText = "FenvaDor.Droid.EncryptionLogic.3Hn6wPd1Xs5Jf0Ge";

		public string Encrypt(string plainText)
		{
			return AesText.Encrypt(plainText, KeyText);
		}

		public string Decrypt(string base64Encrypted)
		{
			return AesText.Decrypt(base64Encrypted, KeyText);
		}
	}
}
