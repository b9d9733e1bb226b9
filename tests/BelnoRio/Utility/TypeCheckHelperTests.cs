/*
 * Pins down what IsEmpty treats as empty: whitespace-only strings, null references and null
 * nullables, numeric zero but not 0.5, empty collections, and an empty string array.
 */
using System.Collections.Generic;
using BelnoRio.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class TypeCheckHelperTests
    {
        [Fact]
        public void EmptyMeansBlankNullOrZero()
        {
            Assert.True(TypeCheckHelper.IsEmpty(" \t"));
            Assert.False(TypeCheckHelper.IsEmpty(" a"));
            Assert.True(TypeCheckHelper.IsEmpty((object)null));
            Assert.False(TypeCheckHelper.IsEmpty(new object()));
            Assert.True(TypeCheckHelper.IsEmpty(0));
            Assert.False(TypeCheckHelper.IsEmpty(0.5));
            Assert.True(TypeCheckHelper.IsEmpty((float?)null));
            Assert.False(TypeCheckHelper.IsEmpty((byte?)3));
            Assert.True(new List<int>().IsEmpty());
            Assert.False(new List<int> { 1 }.IsEmpty());
            // With several strings the result is true as soon as one is blank, not only when all
            // of them are.
            Assert.True(TypeCheckHelper.IsEmpty("a", " "));
            Assert.False(TypeCheckHelper.IsEmpty("a", "b"));
            Assert.True(TypeCheckHelper.IsEmpty(new string[0]));
        }
    }
}
