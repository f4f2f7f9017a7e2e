/*
 * Encrypts a string with AES in CBC mode with PKCS7 padding and returns Base64 text. The key
 * string's UTF-8 bytes are cut or zero-padded to 16 bytes, and those bytes serve as both key and
 * IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ZMANUtility
{
  public class AES256
  {
    public string Encrypt(string textToEncrypt, string key)
    {
      RijndaelManaged rij = new RijndaelManaged()
      {
        Mode = CipherMode.CBC,
        Padding = PaddingMode.PKCS7,
        KeySize = 128,
        BlockSize = 128
      };

      var keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
      // A 20-byte UTF-8 key keeps its first 16 bytes, and a 5-byte key is followed by 11 zero
      // bytes.
      var keyBytes32Size = new byte[16];
      var keyLength = keyBytes.Length;

      if (keyLength > keyBytes32Size.Length)
      {
        keyLength = keyBytes32Size.Length;
      }

      Array.Copy(keyBytes, keyBytes32Size, keyLength);
      rij.Key = keyBytes32Size;
      rij.IV = keyBytes32Size;

      ICryptoTransform ict = rij.CreateEncryptor();

      byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(textToEncrypt);

      return Convert.ToBase64String(ict.TransformFinalBlock(textBytes, 0, textBytes.Length));

    }
  }
}
