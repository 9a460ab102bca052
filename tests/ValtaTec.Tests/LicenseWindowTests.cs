using System;
using System.IO;
using SelsaLor.Lifetime;
using ValtaTec.Model;
using Xunit;

namespace ValtaTec.Tests
{
    public class LicenseWindowTests
    {
        [Fact]
        public void HasWritePermission_IsTrueForAWritableFolderAndFalseForAMissingOne()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                Assert.True(CheckWritePermission.hasWritePermission(folder));
                // The probe file must be removed after the check.
                Assert.Empty(Directory.GetFileSystemEntries(folder));
                Assert.False(CheckWritePermission.hasWritePermission(Path.Combine(folder, "missing")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RijndaelCipherText_ReturnsWholeBlocksThatHideTheText()
        {
            string hostIds = "\nValtaTec App Ver:1.0.0.0\nc0ffee01\nMACs:\n624312754bd6\n";

            string cipherText = new CiphDeciph().RijndaelCipherText(hostIds);

            byte[] cipher = Convert.FromBase64String(cipherText);
            Assert.NotEmpty(cipher);
            // The 54-byte text pads to 64 bytes, four whole 16-byte blocks.
            Assert.Equal(0, cipher.Length % 16);
            Assert.NotEqual(hostIds, cipherText);
            Assert.DoesNotContain("624312754bd6", cipherText);
        }
    }
}
