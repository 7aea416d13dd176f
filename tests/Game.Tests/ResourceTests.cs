using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void CachePoolRefusesWhenFullHitsOnceAndReleasesTheRest()
        {
            var released = new List<object>();
            var releaser = new ObjectCachePool.CacheReleaser();
            releaser.RegisterRelease(released.Add);
            var pool = new ObjectCachePool(releaser, 2, 3);
            object a1 = new object(), a2 = new object(), b = new object();
            Assert.True(pool.AddCache("a", a1));
            Assert.True(pool.AddCache("a", a2));
            Assert.False(pool.AddCache("a", new object()));   // full for one key
            Assert.True(pool.AddCache("b", b));
            Assert.False(pool.AddCache("c", new object()));   // full in all
            Assert.Same(b, pool.TryHitCache("b"));
            Assert.Null(pool.TryHitCache("b"));
            pool.ClearAllCache();
            Assert.Equal(new[] { a2, a1 }, released);
            Assert.Null(pool.TryHitCache("a"));
        }

        [Fact]
        public void CallerSkipsNullCallbacksAndForgetsRemovedKeys()
        {
            var caller = new Caller();
            var got = new List<ResourceInfo>();
            var info = new ResourceInfo { id = "x" };
            caller.addCall("x", null);
            caller.addCall("x", got.Add);
            caller.call("x", info);
            caller.removeAllCall("x");
            caller.call("x", info);
            Assert.Equal(new[] { info }, got);
        }
    }
}
