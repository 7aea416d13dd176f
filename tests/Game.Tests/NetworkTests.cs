using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void ConversionSwapsTheFishColliderShape()
        {
            TestEngine.Reset();
            GameObject ball = new GameObject("ball");
            PolygonCollider2D poly = ball.AddComponent<PolygonCollider2D>();
            Conversion c = ball.AddComponent<Conversion>();
            c.enterFloor = new[] { Vector2.zero, Vector2.up, Vector2.right };
            c.exitFloor = new[] { Vector2.zero, Vector2.one, Vector2.right, Vector2.up };
            c.EnterFloor();
            Assert.Equal(c.enterFloor, poly.points);
            c.ExitFloor();
            Assert.Equal(c.exitFloor, poly.points);
        }
    }
}
