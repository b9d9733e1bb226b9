/*
 * Checks a static table of named objects, kept apart for each type argument: a name is taken once
 * per type until it is unregistered.
 */
using System.Collections.Generic;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class NamingTableTests
    {
        [Fact]
        public void NameIsRegisteredOncePerType()
        {
            var first = new object();
            Assert.True(NamingTable<object>.Register("NamingTableTests", first));
            Assert.False(NamingTable<object>.Register("NamingTableTests", new object()));
            // The same name is free under List<int>, since each type argument has its own table.
            Assert.True(NamingTable<List<int>>.Register("NamingTableTests", new List<int>()));
            Assert.Same(first, NamingTable<object>.Get("NamingTableTests"));

            Assert.True(NamingTable<object>.UnRegister("NamingTableTests"));
            Assert.Null(NamingTable<object>.Get("NamingTableTests"));
            // Unregistering a name that is gone gives false.
            Assert.False(NamingTable<object>.UnRegister("NamingTableTests"));
            Assert.NotNull(NamingTable<List<int>>.Get("NamingTableTests"));
        }
    }
}
