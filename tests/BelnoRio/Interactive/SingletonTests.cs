/*
 * Checks that Singleton<T>.Instance hands back the same object on every read for a type, and
 * yields null rather than raising when T's constructor throws, as Broken's always does.
 */
using System;
using Interactive.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Interactive
{
    public class SingletonTests
    {
        public class Service
        {
        }

        public class Broken
        {
            public Broken()
            {
                throw new InvalidOperationException("broken");
            }
        }

        [Fact]
        public void OneInstancePerTypeAndNoneWhenItCannotBeMade()
        {
            Assert.NotNull(Singleton<Service>.Instance);
            Assert.Same(Singleton<Service>.Instance, Singleton<Service>.Instance);
            Assert.Null(Singleton<Broken>.Instance);
        }
    }
}
