/*
 * Encrypts a string with the platform's default symmetric algorithm and Base64-encodes the result,
 * and Decrypt undoes both steps in reverse order. Both methods share the key and iv fields, so
 * Decrypt only recovers text encrypted with the same field values.
 */
using System.IO;
using System.Security.Cryptography;

namespace App.ChartStyling
{
	internal class StringCipher
	{
		private byte[] key = new byte[32];

		private byte[] iv = new byte[16];

		private string BytesToString(byte[] bytes)
		{
			string result = "";
			foreach (byte value in bytes)
			{
				result += (char)value;
			}
			return result;
		}

		private byte[] StringToBytes(string text)
		{
			byte[] result = new byte[text.Length];
			int index = 0;
			char[] array = text.ToCharArray();
			foreach (char character in array)
			{
				// Only the low 8 bits of each char are kept, so 'Ā' (U+0100) becomes byte 0 and
				// cannot round-trip.
				result[index++] = (byte)character;
			}
			return result;
		}

		public string Encrypt(string text)
		{
			MemoryStream cipherStream = new MemoryStream(1024);
			MemoryStream base64Stream = new MemoryStream(1024);
			byte[] input = this.StringToBytes(text);
			SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create();
			CryptoStream cryptoStream = new CryptoStream(cipherStream, algorithm.CreateEncryptor(this.key, this.iv), CryptoStreamMode.Write);
			CryptoStream base64Writer = new CryptoStream(base64Stream, new ToBase64Transform(), CryptoStreamMode.Write);
			cryptoStream.Write(input, 0, input.Length);
			// Closing flushes the final padded block into cipherStream, so it must happen before
			// the ciphertext is read.
			cryptoStream.Close();
			// MemoryStream.ToArray still works after the CryptoStream has closed the stream
			// beneath it.
			base64Writer.Write(cipherStream.ToArray(), 0, cipherStream.ToArray().Length);
			base64Writer.Close();
			return this.BytesToString(base64Stream.ToArray());
		}

		public string Decrypt(string text)
		{
			MemoryStream plainStream = new MemoryStream(1024);
			MemoryStream cipherStream = new MemoryStream(1024);
			byte[] input = this.StringToBytes(text);
			SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create();
			CryptoStream cryptoStream = new CryptoStream(plainStream, algorithm.CreateDecryptor(this.key, this.iv), CryptoStreamMode.Write);
			CryptoStream base64Reader = new CryptoStream(cipherStream, new FromBase64Transform(), CryptoStreamMode.Write);
			// Base64 is decoded first, giving the raw ciphertext for the decryptor.
			base64Reader.Write(input, 0, input.Length);
			base64Reader.Close();
			cryptoStream.Write(cipherStream.ToArray(), 0, cipherStream.ToArray().Length);
			// Closing flushes the last block and removes padding; data that is not valid for this
			// key can throw here.
			cryptoStream.Close();
			return this.BytesToString(plainStream.ToArray());
		}
	}
}
