/*
 * Reading index 5 past the end yields 0 and leaves the length at 2. Writing index 5 with Growth 3
 * makes the length 8, and writing index -1 leaves it at 8.
 */
using System.Linq;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class ResizableArrayTests
    {
        [Fact]
        public void WritesPastTheEndGrowByGrowthSteps()
        {
            var array = new ResizableArray<int>(2);
            array.Growth = 3;
            array[1] = 4;
            Assert.Equal(0, array[5]);
            Assert.Equal(2, array.Count());

            array[5] = 7;
            Assert.Equal(new[] { 0, 4, 0, 0, 0, 7, 0, 0 }, array);

            array[-1] = 9;
            Assert.Equal(8, array.Count());
        }
    }
}
