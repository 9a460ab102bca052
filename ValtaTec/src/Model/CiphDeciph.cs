using System;
using System.Security.Cryptography;
using System.Text;

namespace ValtaTec.Model
{
    /// <summary>
    /// Encrypts the host IDs that are sent to the vendor, with Rijndael (AES) under the key and
    /// IV fixed below.
    /// </summary>
    public class CiphDeciph
    {
        static readonly byte[] key = { 0x20, 0xB2, 0xBD, 0xEC, 0x3B, 0x08, 0x7C, 0xC9, 0xF2, 0x80, 0xC2, 0x89, 0x4D, 0x2A, 0xE1, 0xCC,
                                       0xAA, 0xA8, 0x02, 0x5B, 0xDD, 0x11, 0x18, 0x5F, 0xA9, 0x95, 0xA5, 0x44, 0x63, 0xE2, 0xE1, 0x1D };
        static readonly byte[] iv = { 0x4D, 0xAD, 0x59, 0x09, 0xE7, 0xBB, 0x93, 0xE2, 0x22, 0x20, 0xBE, 0x05, 0x1C, 0x0B, 0x25, 0x15 };

        /// <summary>
        /// Returns the text encrypted (CBC, PKCS7 padding) as Base64.
        /// </summary>
        public string RijndaelCipherText(string plainText)
        {
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(cipher);
            }
        }
    }
}
