/*
 * Tests three helpers against temp folders named by a GUID. AES256.Encrypt is compared with a
 * framework Aes in CBC mode with PKCS7 padding, using the first 16 characters of the key string as
 * both key and IV. LicenseIni.FindLicenseIni is checked for its flags and for leaving the new ini
 * untouched. ZMANINI is checked for its read defaults, its overwrites and the exact file text.
 */
using System;
using System.IO;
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
                // The reference uses only the first 16 characters, so the assertion holds only if
                // Encrypt also ignores the last three.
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

        static string TempDir()
        {
            // The "N" format gives 32 hex digits with no dashes; the folder is not deleted
            // afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "zman-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FindLicenseIniCopiesNothingWithoutALicensedOldFile()
        {
            string dir = TempDir();
            string oldIni = Path.Combine(dir, "old.ini"), newIni = Path.Combine(dir, "new.ini");
            File.WriteAllText(newIni, "[ZMAN2.5]\r\nTM=Z-MAN 2.x\r\n");

            // No old file: nothing is read or written.
            var lic = new LicenseIni();
            lic.FindLicenseIni(oldIni, newIni);
            Assert.False(lic.OldFileExists || lic.OldFileLicensed || lic.CopyNew || lic.NewFileExists);

            // An old file with user info but no licence code: its user info is not copied.
            File.WriteAllText(oldIni, "[ZMAN2x]\r\nTM=Z-MAN 2.x\r\n\r\n[UserInfo]\r\nFN=Ann\r\nLN=Lee\r\n");
            lic = new LicenseIni();
            lic.FindLicenseIni(oldIni, newIni);
            Assert.True(lic.OldFileExists);
            Assert.False(lic.OldFileLicensed || lic.CopyNew || lic.NewFileExists);
            // The new ini must be unchanged byte for byte when the old file has no licence code.
            Assert.Equal("[ZMAN2.5]\r\nTM=Z-MAN 2.x\r\n", File.ReadAllText(newIni));
        }

        [Fact]
        public void ZmanIniWritesAndReadsModelParameters()
        {
            // ZMANINI's fixed path C:\ProgramData\OBRITRA LAB\ZMAN\ZMAN.ini lands under the working folder here.
            string dir = TempDir(), cwd = Environment.CurrentDirectory;
            // The "C:" segment becomes an ordinary folder name under dir.
            string zmanDir = Path.Combine(dir, "C:", "ProgramData", "OBRITRA LAB", "ZMAN");
            Directory.CreateDirectory(zmanDir);
            try
            {
                // The current directory is changed so the path resolves inside dir, and it is
                // restored in finally so later tests keep the original one.
                Environment.CurrentDirectory = dir;
                var ini = new ZMANINI();
                // With no keys in the file, parameters read as 1 and initial guessing as 0.
                Assert.Equal(1, ini.ReadModelParameters());
                Assert.Equal(0, ini.ReadModelInitialGuessing());

                ini.WriteModelParameters(3);
                ini.WriteModelInitialGuessing(2);
                // A second write of parameters replaces the value in place, so the file keeps one
                // key for each setting, in the order each was first written.
                ini.WriteModelParameters(5);

                Assert.Equal(5, ini.ReadModelParameters());
                Assert.Equal(2, ini.ReadModelInitialGuessing());
                Assert.Equal("[ZMAN]\r\nModeling_PARAMETERS=5\r\nModeling_INITIALGUESSING=2\r\n",
                    File.ReadAllText(Path.Combine(zmanDir, "ZMAN.ini")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
