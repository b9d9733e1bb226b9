/*
 * Joins Bytes values with +, then checks IndexOf, Extract, Left and Right, and a round trip
 * through UTF-16 encoding.
 */
using System.Text;
using BelnoRio.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class BytesTests
    {
        [Fact]
        public void BytesAreJoinedSearchedAndCut()
        {
            Bytes joined = new Bytes("ab") + new Bytes("cd") + Bytes.CRLF;
            Assert.Equal("abcd\r\n", joined.ToString());
            Assert.Equal(2, joined.IndexOf(new Bytes("cd")));
            Assert.Equal(4, joined.IndexOf(Bytes.CRLF));
            Assert.Equal(-1, joined.IndexOf(new Bytes("ca")));
            // Extract takes a start and an exclusive end index, so (1,3) gives "bc". An end past
            // the length is clamped, and a start after the end gives an empty result.
            Assert.Equal("bc", joined.Extract(1, 3).ToString());
            Assert.Equal("cd\r\n", joined.Extract(2, 100).ToString());
            Assert.Equal("", joined.Extract(3, 1).ToString());
            Assert.Equal("ab", joined.Left(2).ToString());
            Assert.Equal("\r\n", joined.Right(2).ToString());
            Assert.Equal("abcd\r\n", joined.Left(100).ToString());
            Assert.Equal("证明", new Bytes(Encoding.Unicode, "证明").ToString(Encoding.Unicode));
        }
    }
}
