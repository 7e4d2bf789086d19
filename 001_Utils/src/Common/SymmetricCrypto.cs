/*
 * Encrypts and decrypts byte ranges with Rijndael at AES sizes (128-bit blocks, 256-bit keys) in
 * CBC mode with PKCS7 padding. Each encryption draws a fresh random IV and writes it before the
 * ciphertext, so the output is the IV followed by the ciphertext. Decryption takes the first
 * RijndaelIVSize bytes of the given range as the IV and decrypts the rest. The async variants
 * perform the same steps with awaited writes, so output from either form is readable by the other.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Utils.Common
{
	public static class SymmetricCrypto
	{
		#region Key
		private const int RijndaelBlockSize = 128;
		private const int RijndaelKeySize = 256;
		public static byte[] GenerateRijndaelKey()
		{
			// Because KeySize is set to 256 bits, the generated key is a 32-byte array.
			using (var rijndael = new RijndaelManaged { BlockSize = RijndaelBlockSize, Mode = CipherMode.CBC, KeySize = RijndaelKeySize, Padding = PaddingMode.PKCS7 })
			{
				rijndael.GenerateKey();
				return rijndael.Key;
			}
		}

		private static Task GenerateIVAsync(this RijndaelManaged cryptor)
		{
			return Task.Factory.StartNew(() => cryptor.GenerateIV());
		}

		public static async Task<byte[]> GenerateRijndaelKeyAsync()
		{
			var result = await Task.Factory.StartNew(GenerateRijndaelKey);
			return result;
		}
		#endregion
		
		#region Encryption
		public static byte[] EncryptWithRijndael(byte[] key, byte[] data, int dataOffset, int dataLength)
		{
			using (var cryptor = new RijndaelManaged { BlockSize = RijndaelBlockSize, Mode = CipherMode.CBC, KeySize = RijndaelKeySize, Padding = PaddingMode.PKCS7, Key = key })
			{
				cryptor.GenerateIV();
				using (var ms = new MemoryStream())
				{
					ms.Write(cryptor.IV, 0, cryptor.IV.Length);
					// Disposing the CryptoStream at the end of this block flushes the final padded
					// block into ms, so ToArray must come after it.
					using (var cs = new CryptoStream(ms, cryptor.CreateEncryptor(cryptor.Key, cryptor.IV), CryptoStreamMode.Write))
					{
						cs.Write(data, dataOffset, dataLength);
					}
					return ms.ToArray();
				}
			}
		}

		public static async Task<byte[]> EncryptWithRijndaelAsync(byte[] key, byte[] data, int dataOffset, int dataLength)
		{
			using (var cryptor = new RijndaelManaged { BlockSize = RijndaelBlockSize, Mode = CipherMode.CBC, KeySize = RijndaelKeySize, Padding = PaddingMode.PKCS7, Key = key })
			{
				await cryptor.GenerateIVAsync();
				using (var ms = new MemoryStream())
				{
					// RijndaelIVSize is 16 bytes, which equals the 128-bit block size and is the
					// IV length CBC needs.
					await ms.WriteAsync(cryptor.IV, 0, RijndaelIVSize);
					using (var cs = new CryptoStream(ms, cryptor.CreateEncryptor(cryptor.Key, cryptor.IV), CryptoStreamMode.Write))
					{
						await cs.WriteAsync(data, dataOffset, dataLength);
					}
					return ms.ToArray();
				}
			}
		}
		#endregion

		#region Decryption
		public static byte[] DecryptWithRijndael(byte[] key, byte[] encryptedData, int encryptedDataOffset, int encryptedDataLength)
		{
			using (var ms = new MemoryStream())
			{
				using (var cryptor = new RijndaelManaged { BlockSize = RijndaelBlockSize, Mode = CipherMode.CBC, KeySize = RijndaelKeySize, Padding = PaddingMode.PKCS7, Key = key, IV = encryptedData.Skip(encryptedDataOffset).Take(RijndaelIVSize).ToArray() })
				{
					using (var cs = new CryptoStream(ms, cryptor.CreateDecryptor(cryptor.Key, cryptor.IV), CryptoStreamMode.Write))
					{
						// Example: a 48-byte range holds a 16-byte IV and 32 bytes of ciphertext,
						// which decrypt to at most 31 bytes once padding is removed.
						cs.Write(encryptedData, encryptedDataOffset + RijndaelIVSize, encryptedDataLength - RijndaelIVSize);
					}
				}
				// ms is read only after the crypto stream is disposed, because the final block is
				// written on disposal.
				return ms.ToArray();
			}
		}

		public static async Task<byte[]> DecryptWithRijndaelAsync(byte[] key, byte[] encryptedData, int encryptedDataOffset, int encryptedDataLength)
		{
			using (var ms = new MemoryStream())
			{
				using (var cryptor = new RijndaelManaged { BlockSize = RijndaelBlockSize, Mode = CipherMode.CBC, KeySize = RijndaelKeySize, Padding = PaddingMode.PKCS7, Key = key, IV = encryptedData.Skip(encryptedDataOffset).Take(RijndaelIVSize).ToArray() })
				{
					using (var cs = new CryptoStream(ms, cryptor.CreateDecryptor(cryptor.Key, cryptor.IV), CryptoStreamMode.Write))
					{
						await cs.WriteAsync(encryptedData, encryptedDataOffset + RijndaelIVSize, encryptedDataLength - RijndaelIVSize);
					}
				}
				return ms.ToArray();
			}
		}
		#endregion
		private static readonly int RijndaelIVSize = 16;
	}
}
