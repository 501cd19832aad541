using System;
using System.Security.Cryptography;
using System.Text;

namespace Falcon_Profiler
{
    /// <summary>
    /// Encrypts each value sent to the web services: AES-256-CBC with the key and IV the services
    /// share, PKCS7 padding, UTF-8 text, Base64 out.
    /// </summary>
    class AES : IDisposable
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("F4lc0n-Pr0f1l3r-S3rv1c3-K3y-2011");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("F4lc0n-IV-2011-X");

        private Aes aes = Aes.Create();

        public string EncryptToString(string text)
        {
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public void Dispose()
        {
            aes.Dispose();
        }
    }
}
