using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
    public class LuaRuntimeTests
    {
        [Fact]
        public void LuaReachesClassesByReflection()
        {
            TestEngine.Reset();
            using (LuaEnv env = new LuaEnv())
            {
                object[] r = env.DoString(@"
                    local go = CS.UnityEngine.GameObject('probe')
                    go.name = go.name .. '!'
                    local found = CS.UnityEngine.GameObject.Find('probe!')
                    local tr = found:GetComponent(typeof(CS.UnityEngine.Transform))
                    return found == go, tr == go.transform, found");
                Assert.Equal(true, r[0]);
                Assert.Equal(true, r[1]);
                Assert.Equal("probe!", ((GameObject)r[2]).name);
            }
        }

        [Fact]
        public void WrappedEnumReachesLuaThroughItsWrapper()
        {
            using (LuaEnv env = new LuaEnv())
            {
                object[] r = env.DoString("return CS.EGameState.Win, CS.EGameState.__CastFrom('Win') == CS.EGameState.Win, CS.EGameState.__CastFrom(4)");
                Assert.Equal(EGameState.Win, r[0]);
                Assert.Equal(true, r[1]);
                Assert.Equal(EGameState.Lose, r[2]);
            }
        }

        [Fact]
        public void LuaFunctionBecomesDelegate()
        {
            using (LuaEnv env = new LuaEnv())
            {
                LuaFunction f = (LuaFunction)env.DoString("return function(a, b) return a * 2 .. b end")[0];
                Func<int, string, string> d = f.Cast<Func<int, string, string>>();
                Assert.Equal("42x", d(21, "x"));
                Action<object> act = env.DoString("return function(t) seen = t end")[0] is LuaFunction g ? g.Cast<Action<object>>() : null;
                act(new object[] { 1 });
                Assert.IsType<object[]>(env.Global.Get<object>("seen"));
            }
        }

        [Fact]
        public void ErrorsRaiseLuaException()
        {
            using (LuaEnv env = new LuaEnv())
            {
                Assert.Contains("boom", Assert.Throws<LuaException>(() => env.DoString("error('boom')")).Message);
                Assert.Contains("FormatException", Assert.Throws<LuaException>(() => env.DoString("CS.System.Int32.Parse('x')")).Message);
                Assert.Throws<LuaException>(() => env.DoString("syntax error here"));
            }
        }

        [Fact]
        public void RequireFindsLoadersAndRapidJson()
        {
            using (LuaEnv env = new LuaEnv())
            {
                env.AddLoader((ref string path) => path == "mod" ? Encoding.UTF8.GetBytes("return {v = 5}") : null);
                env.AddBuildin("rapidjson", XLua.LuaDLL.Lua.LoadRapidJson);
                object[] r = env.DoString(@"
                    local json = require('rapidjson')
                    local t = json.decode(json.encode({a = {1, 2, 'x'}, b = true, n = require('mod').v}))
                    return t.a[3], t.b, t.n, json.encode({})");
                Assert.Equal(new object[] { "x", true, 5, "{}" }, r);
            }
        }

        [Fact]
        public void LuaTablesEqualByLuaIdentity()
        {
            using (LuaEnv env = new LuaEnv())
            {
                env.DoString("a = {} b = {}");
                List<object> subscribers = new List<object> { env.Global.Get<LuaTable>("a") };
                Assert.Contains(env.Global.Get<LuaTable>("a"), subscribers);
                Assert.DoesNotContain(env.Global.Get<LuaTable>("b"), subscribers);
                Assert.True(subscribers.Remove(env.Global.Get<LuaTable>("a")));
            }
        }
    }
}
