using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebLinkCollection
{
    /// <summary>
    /// Password protection of a collection's content: keys derived from the password, and the
    /// serialized content encrypted with them before it is written.
    /// </summary>
    internal static class PayloadCodec
    {
        private static readonly byte[] salt = Encoding.UTF8.GetBytes(typeof(PayloadCodec).FullName);

        /// <summary>
        /// <paramref name="count"/> keys of 32 bytes each, derived from the password with
        /// PBKDF2 (<paramref name="iterations"/> rounds per key).
        /// </summary>
        internal static byte[][] DeriveKeys(string password, int count, int iterations)
        {
            byte[][] keys = new byte[count][];
            using (var derive = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Math.Max(1, iterations)))
            {
                for (int i = 0; i < count; i++)
                    keys[i] = derive.GetBytes(32);
            }
            return keys;
        }

        /// <summary>
        /// Replaces the stream's content (from its start) by the AES encryption of it, with the
        /// first key as the key and the second as the IV source; the stream is left at its start.
        /// </summary>
        internal static void WriteEncryptedArchive(byte[][] keys, MemoryStream stream)
        {
            byte[] plain = stream.ToArray();
            byte[] encrypted;
            using (Aes aes = Aes.Create())
            {
                aes.Key = keys[0];
                byte[] iv = new byte[16];
                Array.Copy(keys.Length > 1 ? keys[1] : keys[0], iv, 16);
                aes.IV = iv;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
            stream.SetLength(0);
            stream.Write(encrypted, 0, encrypted.Length);
            stream.Seek(0, SeekOrigin.Begin);
        }
    }
}
