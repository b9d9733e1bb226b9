/*
 * Checks a buffer whose adds sum into a hidden table. Switch makes that table the visible one and
 * starts a fresh hidden one.
 */
using System.Collections.Generic;
using System.Linq;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class DuoHashTableBufferTests
    {
        [Fact]
        public void CountsAreSeenAfterSwitchOnly()
        {
            var buffer = new DuoHashTableBuffer<string>(4);
            buffer.Add("a", 2);
            buffer.Add("a", 3);
            buffer.Add("b", 1);
            Assert.Equal(0, buffer.Count);
            // Three adds were made, yet nothing is visible before the first Switch.
            Assert.Empty((IEnumerable<KeyValuePair<string, int>>)buffer);

            buffer.Switch();
            Assert.Equal(2, buffer.Count);
            Assert.Equal(5, ((IEnumerable<KeyValuePair<string, int>>)buffer).Single(p => p.Key == "a").Value);

            buffer.Add("a", 1);
            buffer.Switch();
            // "a" shows 1, not 6: Switch replaces the visible table rather than merging into it.
            Assert.Equal(new[] { new KeyValuePair<string, int>("a", 1) }, (IEnumerable<KeyValuePair<string, int>>)buffer);
        }
    }
}
