using System;
using System.Security.Cryptography;
using System.Text;
using BelnoRio.Enums;
using BelnoRio.Exceptions;

namespace BelnoRio.Utility.Security
{
    /// <summary>
    /// Symmetric encryption and hashing with the algorithm that an ESymmProv names.
    /// </summary>
    public class SymmCrypto
    {
        private readonly ESymmProv symmProv;

        /// <summary>
        /// Uses the algorithm that symmProv names.
        /// </summary>
        public SymmCrypto(ESymmProv symmProv)
        {
            this.symmProv = symmProv;
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of source and gives the cipher text as Base64.
        /// </summary>
        public string Encrypting(string source, string key, string iv)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(source), key, iv, true));
        }

        /// <summary>
        /// Decrypts Base64 cipher text made by Encrypting with the same key and iv.
        /// </summary>
        public string Decrypting(string source, string key, string iv)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(source), key, iv, false));
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of source with MD5 or SHA1 and gives upper-case hex, two digits a
        /// byte.
        /// </summary>
        public string HashAsX(string source)
        {
            using (HashAlgorithm algorithm = symmProv == ESymmProv.MD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create())
            {
                var result = new StringBuilder();
                foreach (byte b in algorithm.ComputeHash(Encoding.UTF8.GetBytes(source)))
                {
                    result.Append(b.ToStringFomart(EFormatString.X, 2));
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// Encrypts or decrypts data with key and iv made into bytes of the sizes the algorithm takes.
        /// </summary>
        private byte[] Transform(byte[] data, string key, string iv, bool encrypt)
        {
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            {
                byte[] keyBytes = ToBytes(key, algorithm.Key.Length);
                byte[] ivBytes = ToBytes(iv, algorithm.IV.Length);
                using (ICryptoTransform transform = encrypt ? algorithm.CreateEncryptor(keyBytes, ivBytes) : algorithm.CreateDecryptor(keyBytes, ivBytes))
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        private SymmetricAlgorithm CreateAlgorithm()
        {
            switch (symmProv)
            {
                case ESymmProv.DES:
                    return new DESCryptoServiceProvider();
                case ESymmProv.RC2:
                    return new RC2CryptoServiceProvider();
                case ESymmProv.Rijndael:
                    return new RijndaelManaged();
                case ESymmProv.TripleDES:
                    return new TripleDESCryptoServiceProvider();
                default:
                    throw new SecurityException(String.Format("找不到对称加密方法 ESymmProv={0}", symmProv));
            }
        }

        /// <summary>
        /// The UTF-8 bytes of text, repeated or cut to size bytes.
        /// </summary>
        private static byte[] ToBytes(string text, int size)
        {
            byte[] source = Encoding.UTF8.GetBytes(text);
            var result = new byte[size];
            for (int i = 0; i < size && source.Length > 0; i++)
            {
                result[i] = source[i % source.Length];
            }
            return result;
        }
    }
}
