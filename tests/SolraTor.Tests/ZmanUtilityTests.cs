using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using ZMANUtility;

namespace SolraTor.Tests
{
    public class ZmanUtilityTests
    {
        [Fact]
        public void Aes256EncryptMatchesFrameworkAes()
        {
            string key = "0123456789abcdefXYZ";
            string text = "SolraTor user";
            string expected;
            using (var aes = Aes.Create())
            {
                byte[] k = Encoding.UTF8.GetBytes(key.Substring(0, 16));
                aes.Key = k;
                aes.IV = k;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                expected = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
            Assert.Equal(expected, new AES256().Encrypt(text, key));
        }
    }
}
