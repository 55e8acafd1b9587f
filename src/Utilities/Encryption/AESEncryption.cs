using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Utilities.Encryption
{
    /// <summary>
    /// Encrypts and decrypts text with AES (Rijndael, CBC) and a key derived from a password
    /// </summary>
    public static class AESEncryption
    {

        /// <summary>
        /// Encrypt a plain-text message
        /// </summary>
        /// <param name="PlainText">String to be encrypted</param>
        /// <param name="Password">Password to use to create the key</param>
        /// <param name="Salt">Extra entropy</param>
        /// <param name="HashAlgorithm">SHA1 (default) or MD5</param>
        /// <param name="PasswordIterations">Number of hash iterations (default = 2)</param>
        /// <param name="InitialVector">Initial (first) vector value</param>
        /// <param name="KeySize">(128 / 256) - Defaults to 256</param>
        /// <returns>Encrypted string</returns>
        public static string Encrypt(string PlainText,
                             string Password,
                             string Salt = "SALT_PLACEHOLDER",
                             string HashAlgorithm = "SHA1",
                             int PasswordIterations = 2,
                             string InitialVector = "IV_PLACEHOLDER16",
                             int KeySize = 256)
        {

            // Null or empty text gives "" without deriving a key, so Decrypt of that "" returns ""
            // again.
            if (String.IsNullOrEmpty(PlainText))
                return "";

            // InitialVector must give 16 ASCII bytes, the cipher's default block size, or
            // CreateEncryptor throws.
            byte[] InitialVectorBytes = System.Text.Encoding.ASCII.GetBytes(InitialVector);

            byte[] SaltValueBytes = System.Text.Encoding.ASCII.GetBytes(Salt);

            byte[] PlainTextBytes = System.Text.Encoding.UTF8.GetBytes(PlainText);

            PasswordDeriveBytes DerivedPassword = new PasswordDeriveBytes(Password, SaltValueBytes, HashAlgorithm, PasswordIterations);

            // The key must be 16, 24 or 32 bytes. For example, the default 256 / 8 gives 32 bytes.
            byte[] KeyBytes = DerivedPassword.GetBytes(KeySize / 8);

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Mode = CipherMode.CBC;

            byte[] CipherTextBytes = null;

            using (ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(KeyBytes, InitialVectorBytes))
            {
                using (MemoryStream CipherTextStream = new MemoryStream())
                {
                    using (CryptoStream EncryptingStream = new CryptoStream(CipherTextStream, Encryptor, CryptoStreamMode.Write))
                    {
                        EncryptingStream.Write(PlainTextBytes, 0, PlainTextBytes.Length);
                        // This must come before ToArray: it pads and writes the last block. With
                        // PKCS7 padding, a 20-byte text becomes 32 bytes and 44 Base64 characters.
                        EncryptingStream.FlushFinalBlock();
                        CipherTextBytes = CipherTextStream.ToArray();
                        CipherTextStream.Close();
                        EncryptingStream.Close();
                    }
                }
            }

            RijndaelCipher.Clear();

            return Convert.ToBase64String(CipherTextBytes);
        }

        /// <summary>
        /// Decrypt an encrypted message
        /// </summary>
        /// <param name="CipherText">String to be decrypted</param>
        /// <param name="Password">Password to use to create the key</param>
        /// <param name="Salt">Extra entropy</param>
        /// <param name="HashAlgorithm">SHA1 (default) or MD5</param>
        /// <param name="PasswordIterations">Number of hash iterations (default = 2)</param>
        /// <param name="InitialVector">Initial (first) vector value</param>
        /// <param name="KeySize">(128 / 256) - Defaults to 256</param>
        /// <returns>Decrypted string</returns>
        public static string Decrypt(string CipherText,
                     string Password,
                     string Salt = "SALT_PLACEHOLDER",
                     string HashAlgorithm = "SHA1",
                     int PasswordIterations = 2,
                     string InitialVector = "IV_PLACEHOLDER16",
                     int KeySize = 256)
        {

            if (String.IsNullOrEmpty(CipherText))
                return "";

            // Salt, HashAlgorithm, PasswordIterations, InitialVector and KeySize must match the
            // values used in Encrypt, or the key or first block will differ.
            byte[] InitialVectorBytes = System.Text.Encoding.ASCII.GetBytes(InitialVector);

            byte[] SaltValueBytes = System.Text.Encoding.ASCII.GetBytes(Salt);

            // Text that is not valid Base64 throws FormatException here.
            byte[] CipherTextBytes = Convert.FromBase64String(CipherText);

            PasswordDeriveBytes DerivedPassword = new PasswordDeriveBytes(Password, SaltValueBytes, HashAlgorithm, PasswordIterations);

            byte[] KeyBytes = DerivedPassword.GetBytes(KeySize / 8);

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Mode = CipherMode.CBC;

            // Padding only adds bytes, so the plain text always fits in a buffer the length of the
            // cipher text.
            byte[] PlainTextBytes = new byte[CipherTextBytes.Length];

            int ByteCount = 0;

            using (ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(KeyBytes, InitialVectorBytes))
            {
                using (MemoryStream CipherTextStream = new MemoryStream(CipherTextBytes))
                {
                    using (CryptoStream DecryptingStream = new CryptoStream(CipherTextStream, Decryptor, CryptoStreamMode.Read))
                    {
                        // A CryptoStream may give fewer bytes a read than asked for: read until it ends.
                        int Read;
                        // A wrong key or damaged input usually throws CryptographicException when
                        // the final padded block is read.
                        while ((Read = DecryptingStream.Read(PlainTextBytes, ByteCount, PlainTextBytes.Length - ByteCount)) > 0)
                            ByteCount += Read;
                        CipherTextStream.Close();
                        DecryptingStream.Close();
                    }
                }
            }

            RijndaelCipher.Clear();

            // Only ByteCount bytes hold the text. The rest of the buffer is unused padding space.
            return Encoding.UTF8.GetString(PlainTextBytes, 0, ByteCount);
        }

    }
}
