/*
 * Checks a pool built from an initial count, a limit and a factory: Get takes a pooled object or
 * makes one, and Set keeps returned objects up to the limit, handing back the last one kept first.
 */
using System;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class ObjectPoolTests
    {
        [Fact]
        public void GetReusesUpToMaxPoolSizeObjects()
        {
            int created = 0;
            var pool = new ObjectPool<object>(1, 2, () => { created++; return new object(); });
            // The initial count of 1 runs the factory once during construction.
            Assert.Equal(1, created);

            object first = pool.Get();
            Assert.Equal(1, created);
            object second = pool.Get();
            object third = pool.Get();
            // The first Get emptied the pool, so the next two each call the factory.
            Assert.Equal(3, created);

            Assert.True(pool.Set(first));
            Assert.True(pool.Set(second));
            // The pool already holds two, its limit, so the third is refused.
            Assert.False(pool.Set(third));
            // The most recently set object comes out first.
            Assert.Same(second, pool.Get());
            Assert.Same(first, pool.Get());
            Assert.Equal(3, created);
        }

        private sealed class Resource : IDisposable
        {
            public bool Disposed;

            public void Dispose()
            {
                Disposed = true;
            }
        }

        [Fact]
        public void DisposeDisposesPooledObjectsOnly()
        {
            var pool = new ObjectPool<Resource>(1, 2, () => new Resource());
            Resource taken = pool.Get();
            Resource pooled = new Resource();
            pool.Set(pooled);

            // Only pooled is still in the pool, so only it is disposed.
            pool.Dispose();

            Assert.True(pooled.Disposed);
            Assert.False(taken.Disposed);
        }
    }
}
