/*
 * Declares byte-level encryption of data bytes using supplied key bytes.
 */
namespace FenvaDor.Interfaces
{
	public interface IEncryptionUtilities
	{
		byte[] EncryptData(byte[] keyData, byte[] dataBytes);
	}
}
