using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace WingMan.Utilities
{
    /// <summary>
    ///     The key that every peer makes of the shared password, and the encryption of each message with it:
    ///     AES in CBC mode with a random IV, followed by an HMAC-SHA256 of the IV and the cipher text, so that
    ///     a message made with another key fails to authenticate.
    /// </summary>
    public static class Aes
    {
        private const int IvLength = 16;
        private const int MacLength = 32;
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("WingMan Northwind Labs");

        public static string ExpandKey(string password, int length)
        {
            using (var deriveBytes = new Rfc2898DeriveBytes(password, Salt, 10000))
            {
                return Convert.ToBase64String(deriveBytes.GetBytes(length));
            }
        }

        public static byte[] Encrypt(byte[] data, string key)
        {
            using (var aes = Create(key))
            using (var encryptor = aes.CreateEncryptor())
            {
                var message = aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();

                return message.Concat(Mac(message, message.Length, key)).ToArray();
            }
        }

        public static byte[] Decrypt(byte[] message, string key)
        {
            var length = message.Length - MacLength;
            if (length < IvLength || Mac(message, length, key).SequenceEqual(message.Skip(length)) == false)
                throw new CryptographicException("The message failed to authenticate");

            using (var aes = Create(key))
            using (var decryptor = aes.CreateDecryptor(aes.Key, message.Take(IvLength).ToArray()))
            {
                return decryptor.TransformFinalBlock(message, IvLength, length - IvLength);
            }
        }

        private static System.Security.Cryptography.Aes Create(string key)
        {
            var aes = System.Security.Cryptography.Aes.Create();
            aes.Key = Convert.FromBase64String(key);

            return aes;
        }

        private static byte[] Mac(byte[] message, int length, string key)
        {
            using (var sha256 = SHA256.Create())
            using (var hmac = new HMACSHA256(sha256.ComputeHash(Convert.FromBase64String(key))))
            {
                return hmac.ComputeHash(message, 0, length);
            }
        }
    }
}
