/*
 * Password-based string encryption: the key and IV are both derived from the password and a fixed
 * salt, plaintext is UTF-8 encoded, transformed and Base64 encoded, and Decrypt reverses each
 * step. Since nothing random is involved, the same text and password always give the same output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Alridor.Classes
{
    internal class Crypto
    {
        public Crypto()
        {
        }

        #region fields

        /// <summary>
        /// Shared by every call; changing it makes all previously encrypted strings impossible to
        /// decrypt with the same password.
        /// </summary>
        private readonly byte[] salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        #endregion

        #region methods

        internal string Encrypt(string textToEncrypt, string encryptionPassword)
        {
            // string to return
            var textToReturn = "";

            // check for empty
            if (string.IsNullOrEmpty(textToEncrypt))
            {
                textToReturn = "";
            }
            else
            {
                // get algorithm
                var algorithm = GetAlgorithm(encryptionPassword);

                // encrypt
                byte[] encrypted;
                using (var encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV))
                {
                    var buffer = Encoding.UTF8.GetBytes(textToEncrypt);
                    encrypted = InMemoryCrypt(buffer, encryptor);
                }

                textToReturn = Convert.ToBase64String(encrypted);
            }

            // return
            return textToReturn;
        }

        internal string Decrypt(string encryptedText, string encryptionPassword)
        {
            // get algorithm
            var algorithm = GetAlgorithm(encryptionPassword);

            // Null or empty input returns an empty string. Input that is not valid Base64 makes
            // FromBase64String throw, and a wrong password usually makes padding removal throw
            // CryptographicException.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return "";
            }

            byte[] decrypted;
            using (var decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV))
            {
                var buffer = Convert.FromBase64String(encryptedText);
                decrypted = InMemoryCrypt(buffer, decryptor);
            }
            return Encoding.UTF8.GetString(decrypted);
        }

        /// <summary>
        /// The final block is written only when the CryptoStream is disposed, so the memory must be
        /// read after the using block ends.
        /// </summary>
        private byte[] InMemoryCrypt(byte[] data, ICryptoTransform transform)
        {
            var memory = new MemoryStream();
            using (Stream stream = new CryptoStream(memory, transform, CryptoStreamMode.Write))
            {
                stream.Write(data, 0, data.Length);
            }
            return memory.ToArray();
        }

        /// <summary>
        /// RijndaelManaged defaults to a 256-bit key and a 128-bit block, so 32 key bytes and then
        /// the next 16 bytes for the IV are taken from the same Rfc2898DeriveBytes stream.
        /// </summary>
        private RijndaelManaged GetAlgorithm(string encryptionPassword)
        {
            // generate key
            var key = new Rfc2898DeriveBytes(encryptionPassword, salt);

            // create algorithm
            var algorithm = new RijndaelManaged();
            int bytesForKey = algorithm.KeySize / 8;
            int bytesForIV = algorithm.BlockSize / 8;
            algorithm.Key = key.GetBytes(bytesForKey);
            algorithm.IV = key.GetBytes(bytesForIV);

            // dispose key
            key.Dispose();

            // return
            return algorithm;
        }

        #endregion
    }
}
