// Stands in for xLua's code-generation attributes (they only mark types for xLua's generator).
using System;

namespace XLua
{
    public enum GenFlag { No = 0, GCOptimize = 1 }

    public enum HotfixFlag { Stateless = 0, Stateful = 1 }

    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No) { }
    }

    public class HotfixAttribute : Attribute
    {
        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless) { }
    }
}
