/*
 * Checks SecurityHelper's symmetric round trip for each cipher in ESymmProv with a text key and
 * IV, and that its hashes come out as upper-case hex. An empty or null source, a hash algorithm
 * given to Encrypt, or a cipher given to Hash must each raise SecurityException.
 */
using BelnoRio.Enums;
using BelnoRio.Exceptions;
using BelnoRio.Utility.Security;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class SecurityHelperTests
    {
        [Theory]
        [InlineData(ESymmProv.DES)]
        [InlineData(ESymmProv.RC2)]
        [InlineData(ESymmProv.Rijndael)]
        [InlineData(ESymmProv.TripleDES)]
        public void EncryptedTextDecryptsToTheSource(ESymmProv symmProv)
        {
            const string source = "证明与算法 proofs and algorithms";
            string cipher = SecurityHelper.Encrypt(source, "key-of-test", "iv-text", symmProv);
            Assert.NotEqual(source, cipher);
            Assert.Equal(source, SecurityHelper.Dencrypt(cipher, "key-of-test", "iv-text", symmProv));
        }

        [Fact]
        public void HashGivesUpperCaseHex()
        {
            // These are the MD5 and SHA-1 digests of "abc", written as upper-case hexadecimal with
            // no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", SecurityHelper.Hash("abc", ESymmProv.MD5));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", SecurityHelper.Hash("abc", ESymmProv.SHA1));
        }

        [Fact]
        public void EmptySourceOrWrongAlgorithmThrows()
        {
            Assert.Throws<SecurityException>(() => SecurityHelper.Encrypt("", "key", "iv", ESymmProv.DES));
            Assert.Throws<SecurityException>(() => SecurityHelper.Dencrypt(null, "key", "iv", ESymmProv.DES));
            Assert.Throws<SecurityException>(() => SecurityHelper.Encrypt("abc", "key", "iv", ESymmProv.MD5));
            Assert.Throws<SecurityException>(() => SecurityHelper.Hash("abc", ESymmProv.DES));
        }
    }
}
