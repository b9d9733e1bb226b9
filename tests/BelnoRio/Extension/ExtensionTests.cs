/*
 * Round-trips bytes through Compress and Decompress, using a repeating pattern that must shrink,
 * and checks FormatBytesStr and GetICollectionCount.
 */
using System.Collections.Generic;
using System.Linq;
using BelnoRio.Extension;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Extension
{
    public class ExtensionTests
    {
        [Fact]
        public void CompressedBytesDecompressToTheSource()
        {
            byte[] source = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();
            byte[] compressed = source.Compress();
            Assert.True(compressed.Length < source.Length);
            Assert.Equal(source, compressed.Decompress());
        }

        [Fact]
        public void NumbersAreFormattedAndCollectionsCounted()
        {
            // Values are cut down, not rounded, so 1536 gives 1K and one byte short of 3M gives
            // 2M, while exactly 1024 still prints in bytes.
            Assert.Equal("1024Bytes", 1024.FormatBytesStr());
            Assert.Equal("1K", 1536.FormatBytesStr());
            Assert.Equal("2M", (3 * 1024 * 1024 - 1).FormatBytesStr());
            Assert.Equal("1G", (1024 * 1024 * 1024 + 1).FormatBytesStr());

            // A null collection counts as 0 rather than throwing.
            Assert.Equal(0, ((ICollection<int>)null).GetICollectionCount());
            Assert.Equal(2, new List<int> { 1, 2 }.GetICollectionCount());
        }
    }
}
