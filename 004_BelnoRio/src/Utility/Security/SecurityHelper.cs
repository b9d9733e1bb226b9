/*
 * Routes string encryption, decryption and hashing to SymmCrypto, picking the algorithm from an
 * ESymmProv value. Each public static method checks that value with a switch, builds a new
 * SymmCrypto for the chosen algorithm and returns its string result, so calls share no state. A
 * value outside a method's accepted set throws a SecurityException instead of returning null.
 */
using System;

using BelnoRio.Enums;

using BelnoRio.Exceptions;
using System.Security.Cryptography;

namespace BelnoRio.Utility.Security
{
    /// <summary>
    /// 安全保护助手
    /// </summary>
    public class SecurityHelper
    {
        #region Symmetrical Encrypt/Dencrypt/Hash
        /// <summary>
        /// Encrypt for the data with symmetrical algorithms.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="symmProv"></param>
        /// <returns></returns>
        public static string Encrypt(string source, string key, string iv, ESymmProv symmProv)
        {
            // A null or empty source is rejected before the algorithm is checked, so an
            // unsupported symmProv with an empty source reports the empty-source error.
            if (string.IsNullOrEmpty(source))
            {
                throw new SecurityException("encrypt source IsNullOrEmpty");
            }

            string bret = null;
            switch (symmProv)
            {
                // Only these four cipher values reach SymmCrypto; hash values such as MD5 or SHA1
                // fall through to the default branch and throw.
                case ESymmProv.DES:
                case ESymmProv.RC2:
                case ESymmProv.Rijndael:
                case ESymmProv.TripleDES:
                    // A new SymmCrypto is built for each call, bound to the selected algorithm,
                    // and does the encryption with the given key and iv.
                    var symmetricalCrypto = new SymmCrypto(symmProv);
                    bret = symmetricalCrypto.Encrypting(source, key, iv);
                    break;
                default:
                    throw new SecurityException(String.Format("找不到对称加密方法 ESymmProv={0}", symmProv));
            }
            return bret;
        }

        /// <summary>
        /// Dencrypt for the data with symmetrical algorithms.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="symmProv"></param>
        /// <returns></returns>
        public static string Dencrypt(string source, string key, string iv, ESymmProv symmProv)
        {
            // Uses the same guard and message text as Encrypt.
            if (string.IsNullOrEmpty(source))
            {
                throw new SecurityException("encrypt source IsNullOrEmpty");
            }

            string bret = null;
            switch (symmProv)
            {
                case ESymmProv.DES:
                case ESymmProv.RC2:
                case ESymmProv.Rijndael:
                case ESymmProv.TripleDES:
                    var symmetricalCrypto = new SymmCrypto(symmProv);
                    bret = symmetricalCrypto.Decrypting(source, key, iv);
                    break;
                default:
                    throw new SecurityException(String.Format("找不到对称加密代码方法 ESymmProv={0}",symmProv));
            }
            return bret;
        }
        /// <summary>
        /// Hash for the data.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="symmProv"></param>
        /// <returns></returns>
        public static string Hash(string source,ESymmProv symmProv)
        {
            string result=null;
            switch (symmProv)
            {
                // Hash accepts only MD5 and SHA1 from the shared enum, so a cipher value such as
                // DES reaches the default branch and throws. Unlike the other two methods, Hash
                // does not check source and passes it straight to HashAsX.
                case ESymmProv.MD5:
                case ESymmProv.SHA1:
                    {
                        var symmetricalCrypto = new SymmCrypto(symmProv);
                        result = symmetricalCrypto.HashAsX(source);
                        break;
                    }
                default:
                    throw new SecurityException("找不到Hash函数");
            }
            return result;
        }
        #endregion
    }
}
