using System;
using System.Security.Cryptography;
using System.Text;

namespace FenvaDor.Droid
{
	/// <summary>
	/// AES-256-CBC over UTF-8 text: base64 of a random IV followed by the cipher bytes. The key is
	/// the SHA-256 of the given key text. Null passes through as null.
	/// </summary>
	internal static class AesText
	{
		public static string Encrypt(string plainText, string keyText)
		{
			if (plainText == null)
			{
				return null;
			}

			using (var aes = Aes.Create())
			{
				aes.Key = DeriveKey(keyText);
				aes.GenerateIV();
				using (var encryptor = aes.CreateEncryptor())
				{
					var plain = Encoding.UTF8.GetBytes(plainText);
					var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
					var result = new byte[aes.IV.Length + cipher.Length];
					Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
					Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
					return Convert.ToBase64String(result);
				}
			}
		}

		public static string Decrypt(string base64Text, string keyText)
		{
			if (base64Text == null)
			{
				return null;
			}

			var data = Convert.FromBase64String(base64Text);
			using (var aes = Aes.Create())
			{
				aes.Key = DeriveKey(keyText);
				var iv = new byte[aes.BlockSize / 8];
				Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
				aes.IV = iv;
				using (var decryptor = aes.CreateDecryptor())
				{
					var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		private static byte[] DeriveKey(string keyText)
		{
			using (var sha = SHA256.Create())
			{
				return sha.ComputeHash(Encoding.UTF8.GetBytes(keyText));
			}
		}
	}
}
