/*
 * Three static helpers convert data: Base64Encoder maps UTF-8 text to and from Base64,
 * RijndaelCryptor runs AES-256 in CBC mode with PKCS7 padding, and GZipCompressor gzips with
 * SharpZipLib. Each byte codec has a stream form that writes its output into a stream the caller
 * passes in. It also has a byte-array form that collects that output in a MemoryStream. The decode
 * paths read their input in 4096-byte chunks.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;

namespace SydeRel {
	public class Base64Encoder {
		static System.Text.Encoding enc;
		
		static Base64Encoder() {
			enc = System.Text.Encoding.UTF8;
		}
		
		public static string Encode(string str) {
			return Convert.ToBase64String(enc.GetBytes(str));
		}
		
		public static string Decode(string str) {
			return enc.GetString(Convert.FromBase64String(str));
		}
	}
	
	class RijndaelCryptor {
		static RijndaelManaged aes;
		static System.Text.Encoding enc;
		static RijndaelCryptor() {
			aes = new RijndaelManaged();
		    enc = System.Text.Encoding.UTF8;
			aes.Padding   = PaddingMode.PKCS7;
		    aes.Mode      = CipherMode.CBC;
		    // With 128-bit blocks and PKCS7, the ciphertext is always padded to the next block.
		    // For example, 10 bytes become 16, and exactly 16 become 32.
		    aes.KeySize   = 256;
		    aes.BlockSize = 128;
		}
		
		
		public static void Encode(Stream strm, byte[] rawdata, string prm_key, string prm_iv) {
		    // The key and IV are the UTF-8 bytes of the strings, so the key must encode to 32
		    // bytes and the IV to 16. Otherwise creating the encryptor throws.
		    byte[] key = enc.GetBytes(prm_key);
		    byte[] iv = enc.GetBytes(prm_iv);
			
			// Disposing the CryptoStream writes the final padded block and also closes strm.
			using (var encryptor = new CryptoStream(strm, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
			{
                encryptor.Write(rawdata, 0, rawdata.Length);
            }
		}

		public static void Decode(Stream strm, byte[] encryptdata, string prm_key, string prm_iv)
		{
		    byte[] key = enc.GetBytes(prm_key);
		    byte[] iv = enc.GetBytes(prm_iv);

		    byte[] buffer = new byte[4096];

		    using (var ms = new MemoryStream(encryptdata))		     
			{      
				using (CryptoStream decryptor = new CryptoStream(ms, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))                                                     
				{           
		            // len starts at -1 so the loop reaches the first Read. Only positive reads are
		            // written, and the loop ends when Read returns 0 at the end of the data.
		            int len = -1;  
		            while (len != 0)                       
		            {     
                        if (len > 0)
                        {
                        strm.Write(buffer, 0, len);
                        }
		                len = decryptor.Read (buffer, 0, buffer.Length);                                                                   
		            }     
				}     
		     }   
		}
		
		public static byte[] Encode(byte[] rawdata, string prm_key, string prm_iv)
		{
			using (var ms = new MemoryStream())		     
			{                                                           
				Encode (ms, rawdata, prm_key, prm_iv);
				// MemoryStream.ToArray still works after the CryptoStream has closed ms.
				return ms.ToArray ();
		    }     
		}
		
		public static byte[] Decode(byte[] encryptdata, string prm_key, string prm_iv)
		{
			using (var ms = new MemoryStream()) 
			{
				Decode(ms, encryptdata, prm_key, prm_iv);
				return ms.ToArray();
		    }     
		}
	}
	
	class GZipCompressor
	{
		public static void Compress (Stream strm, byte[] rawdata)
		{
    		// Disposing the gzip stream writes out the remaining compressed data before the byte
    		// form reads it with ToArray.
    		using (var stream = new GZipOutputStream(strm))
    		{
        		stream.Write(rawdata, 0, rawdata.Length);
    		}
		}


		public static void Decompress (Stream strm, byte[] compressdata)
		{
			byte[] buffer = new byte[4096];
			
    		using (var ms = new MemoryStream (compressdata))
    		{
        		using (var stream = new GZipInputStream (ms))
				{
		            // This uses the same read loop as RijndaelCryptor.Decode: write each positive
		            // chunk and stop when Read returns 0.
		            int len = -1;  
		            while (len != 0)                       
		            {     
                        if (len > 0)
                        {
                        strm.Write(buffer, 0, len);
                        }
		                len = stream.Read (buffer, 0, buffer.Length);                                                                   
		            }     
        		}
    		}
		}
		
		public static byte[] Compress (byte[] rawdata)
		{
    		using (var ms = new MemoryStream ())
    		{
				Compress(ms, rawdata);
				return ms.ToArray ();
    		}
		}

		public static byte[] Decompress (byte[] compressdata)
		{
    		using (var ms = new MemoryStream ())
    		{
				Decompress(ms, compressdata);
				return ms.ToArray ();
    		}
		}
	}

}
