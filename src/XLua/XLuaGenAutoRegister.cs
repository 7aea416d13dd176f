/*
 * Moves value types between Lua and C#, and exposes printText methods to Lua. CopyByValue reads a
 * struct out of a Lua table one named field at a time through the ObjectTranslator. It also writes
 * and reads structs at fixed byte offsets in a native buffer through the xlua_pack/xlua_unpack
 * calls, with composite structs calling the overloads for their members. printTextWrap.__Register
 * fills the method table and class table for one Lua state. Each _m_ function then looks up that
 * state's translator, takes the printText in stack slot 1, forwards the call and turns any
 * exception into a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>
    /// Each supported type has up to three overloads: UnPack from a Lua table at stack index idx,
    /// Pack into a buffer, and UnPack from a buffer. Overload resolution on each member's type
    /// picks the matching helper, so struct overloads chain down to the primitive and vector ones.
    /// Every buffer method stops at the first failed step and returns false.
    /// </summary>
    public static class CopyByValue
    {
        
        
        /// <summary>
        /// Reads the table's c entry into val.c. When the entry is absent, val.c keeps its default
        /// value.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out XLuaTest.Pedding val)
        {
            // An out parameter must be assigned before return, and defaulting it first also gives
            // every absent field its zero value.
            val = default(XLuaTest.Pedding);
            // top is read before anything is pushed, so top + 1 is the slot the loaded field value
            // occupies. Reusing that slot for each field needs the stack back at top after every
            // pop.
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            // The conversion runs only when LoadField reports the field; otherwise the member
            // keeps the default set above.
            if (Utils.LoadField(L, idx, "c"))
            {
                translator.Get(L, top + 1, out val.c);
                
            }
            // The pop is outside the if, so one slot is removed whether or not the field was
            // found. The stack stays level only if LoadField leaves one value on the stack in both
            // cases.
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// Pedding's only member c is written at offset + 0, and the bool from the overload for c's
        /// type is passed through unchanged.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, XLuaTest.Pedding field)
        {
            
            if (!Pack(buff, offset  + 0, field.c))
            {
                return false;
            }
            
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out XLuaTest.Pedding field)
        {
            // The out value is zeroed first so it is assigned even when the method returns false
            // early.
            field = default(XLuaTest.Pedding);
            
            if (!UnPack(buff, offset  + 0, out field.c))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Same table pattern with the keys a, b, c and e. For example, a table holding only a = 1
        /// yields a = 1 and b, c, e at their defaults.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out XLuaTest.MyStruct val)
        {
            val = default(XLuaTest.MyStruct);
            // top stays fixed for all four fields, which works because each field step pops the
            // one slot it used.
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "a"))
            {
                translator.Get(L, top + 1, out val.a);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "b"))
            {
                translator.Get(L, top + 1, out val.b);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "c"))
            {
                translator.Get(L, top + 1, out val.c);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "e"))
            {
                translator.Get(L, top + 1, out val.e);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// Fixed byte layout: a at 0, b at 4, c at 8 and e at 24, which leaves 16 bytes for c. With
        /// offset 100, the writes land at 100, 104, 108 and 124. The matching UnPack below must use
        /// the same offsets.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, XLuaTest.MyStruct field)
        {
            
            // If a later write fails, the members before it are already in the buffer; the caller
            // only sees false.
            if (!Pack(buff, offset  + 0, field.a))
            {
                return false;
            }
            
            if (!Pack(buff, offset  + 4, field.b))
            {
                return false;
            }
            
            if (!Pack(buff, offset  + 8, field.c))
            {
                return false;
            }
            
            if (!Pack(buff, offset  + 24, field.e))
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Reads with the same offsets as Pack. On a failed step it returns false, with the members
        /// read so far set and the rest still at default.
        /// </summary>
        public static bool UnPack(System.IntPtr buff, int offset, out XLuaTest.MyStruct field)
        {
            field = default(XLuaTest.MyStruct);
            
            // The field is passed directly as out, so on failure it holds whatever the member
            // overload assigned.
            if (!UnPack(buff, offset  + 0, out field.a))
            {
                return false;
            }
            
            if (!UnPack(buff, offset  + 4, out field.b))
            {
                return false;
            }
            
            if (!UnPack(buff, offset  + 8, out field.c))
            {
                return false;
            }
            
            if (!UnPack(buff, offset  + 24, out field.e))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Reads x and y from the table; either key missing leaves that member at its default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out PushAsTableStruct val)
        {
            val = default(PushAsTableStruct);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// x goes at offset + 0 and y at offset + 4. For example, offset 16 writes at 16 and 20.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, PushAsTableStruct field)
        {
            
            if (!Pack(buff, offset  + 0, field.x))
            {
                return false;
            }
            
            if (!Pack(buff, offset  + 4, field.y))
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Mirrors Pack's offsets, so bytes written by Pack at an offset read back from the same
        /// offset.
        /// </summary>
        public static bool UnPack(System.IntPtr buff, int offset, out PushAsTableStruct field)
        {
            field = default(PushAsTableStruct);
            
            if (!UnPack(buff, offset  + 0, out field.x))
            {
                return false;
            }
            
            if (!UnPack(buff, offset  + 4, out field.y))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Reads x and y from the table, so a Lua table without y yields y = 0.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Vector2 val)
        {
            val = default(UnityEngine.Vector2);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// Both components go in one native call, filling eight bytes starting at offset.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Vector2 field)
        {
            if (!LuaDLL.Lua.xlua_pack_float2(buff, offset  + 0, field.x, field.y)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Vector2 field)
        {
            field = default(UnityEngine.Vector2);
            float field_x = 0;
            float field_y = 0;
            // The components land in locals and are copied into field only after the call
            // succeeds. A failure therefore returns false with field still all zeros.
            if (!LuaDLL.Lua.xlua_unpack_float2(buff, offset  + 0, out field_x, out field_y)) { return false; }
            field.x = field_x;
            field.y = field_y;
            return true;
        }
        
        /// <summary>
        /// Same as the Vector2 read with a third key z.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Vector3 val)
        {
            val = default(UnityEngine.Vector3);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// x, y and z are written as three 4-byte floats from offset. Ray and Bounds below depend
        /// on this taking 12 bytes.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Vector3 field)
        {
            if (!LuaDLL.Lua.xlua_pack_float3(buff, offset  + 0, field.x, field.y, field.z)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Vector3 field)
        {
            field = default(UnityEngine.Vector3);
            float field_x = 0;
            float field_y = 0;
            float field_z = 0;
            // As with Vector2, field is filled only once the whole three-float read has succeeded.
            if (!LuaDLL.Lua.xlua_unpack_float3(buff, offset  + 0, out field_x, out field_y, out field_z)) { return false; }
            field.x = field_x;
            field.y = field_y;
            field.z = field_z;
            return true;
        }
        
        /// <summary>
        /// Reads x, y, z and w; any missing key leaves that component at zero.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Vector4 val)
        {
            val = default(UnityEngine.Vector4);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Vector4 field)
        {
            // Four floats, sixteen bytes, in x, y, z, w order.
            if (!LuaDLL.Lua.xlua_pack_float4(buff, offset  + 0, field.x, field.y, field.z, field.w)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Vector4 field)
        {
            field = default(UnityEngine.Vector4);
            float field_x = 0;
            float field_y = 0;
            float field_z = 0;
            float field_w = 0;
            if (!LuaDLL.Lua.xlua_unpack_float4(buff, offset  + 0, out field_x, out field_y, out field_z, out field_w)) { return false; }
            field.x = field_x;
            field.y = field_y;
            field.z = field_z;
            field.w = field_w;
            return true;
        }
        
        /// <summary>
        /// Color's table keys are r, g, b and a rather than x to w.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Color val)
        {
            val = default(UnityEngine.Color);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "r"))
            {
                translator.Get(L, top + 1, out val.r);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "g"))
            {
                translator.Get(L, top + 1, out val.g);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "b"))
            {
                translator.Get(L, top + 1, out val.b);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "a"))
            {
                translator.Get(L, top + 1, out val.a);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Color field)
        {
            // Color reuses the four-float call in r, g, b, a order. UnPack must read in that same
            // order, or channels would swap.
            if (!LuaDLL.Lua.xlua_pack_float4(buff, offset  + 0, field.r, field.g, field.b, field.a)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Color field)
        {
            field = default(UnityEngine.Color);
            float field_r = 0;
            float field_g = 0;
            float field_b = 0;
            float field_a = 0;
            if (!LuaDLL.Lua.xlua_unpack_float4(buff, offset  + 0, out field_r, out field_g, out field_b, out field_a)) { return false; }
            field.r = field_r;
            field.g = field_g;
            field.b = field_b;
            field.a = field_a;
            return true;
        }
        
        /// <summary>
        /// Same four keys as Vector4.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Quaternion val)
        {
            val = default(UnityEngine.Quaternion);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Quaternion field)
        {
            // Quaternion uses exactly the Vector4 layout, so the bytes alone do not tell the two
            // types apart.
            if (!LuaDLL.Lua.xlua_pack_float4(buff, offset  + 0, field.x, field.y, field.z, field.w)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Quaternion field)
        {
            field = default(UnityEngine.Quaternion);
            float field_x = 0;
            float field_y = 0;
            float field_z = 0;
            float field_w = 0;
            if (!LuaDLL.Lua.xlua_unpack_float4(buff, offset  + 0, out field_x, out field_y, out field_z, out field_w)) { return false; }
            field.x = field_x;
            field.y = field_y;
            field.z = field_z;
            field.w = field_w;
            return true;
        }
        
        /// <summary>
        /// origin and direction are nested structs. Each is read through the Vector3 overload of
        /// translator.Get into a local, then assigned.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Ray val)
        {
            val = default(UnityEngine.Ray);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "origin"))
            {
                UnityEngine.Vector3 csstruct;
                // The local gives translator.Get a variable to write through out; the member is
                // then set by plain assignment.
                translator.Get(L, top + 1, out csstruct);
                val.origin = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "direction"))
            {
                UnityEngine.Vector3 csstruct;
                translator.Get(L, top + 1, out csstruct);
                val.direction = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        /// <summary>
        /// Each Vector3 packs to three 4-byte floats, so origin fills offset to offset + 12 and
        /// direction starts at + 12. The whole Ray spans 24 bytes.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Ray field)
        {
            if (!Pack(buff, offset  + 0, field.origin)) { return false; }
            if (!Pack(buff, offset  + 12, field.direction)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Ray field)
        {
            field = default(UnityEngine.Ray);
            // The members go through locals, which can be passed as out, and each is assigned only
            // after its own read succeeds.
            UnityEngine.Vector3 field_origin = field.origin;
            if (!UnPack(buff, offset  + 0, out field_origin)) { return false; }
            field.origin = field_origin;
            UnityEngine.Vector3 field_direction = field.direction;
            if (!UnPack(buff, offset  + 12, out field_direction)) { return false; }
            field.direction = field_direction;
            return true;
        }
        
        /// <summary>
        /// center and extents are read as Vector3 tables, the same way as Ray's members.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Bounds val)
        {
            val = default(UnityEngine.Bounds);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "center"))
            {
                UnityEngine.Vector3 csstruct;
                translator.Get(L, top + 1, out csstruct);
                val.center = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "extents"))
            {
                UnityEngine.Vector3 csstruct;
                translator.Get(L, top + 1, out csstruct);
                val.extents = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Bounds field)
        {
            // The same 12-byte step as Ray: center at + 0, extents at + 12.
            if (!Pack(buff, offset  + 0, field.center)) { return false; }
            if (!Pack(buff, offset  + 12, field.extents)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Bounds field)
        {
            field = default(UnityEngine.Bounds);
            UnityEngine.Vector3 field_center = field.center;
            if (!UnPack(buff, offset  + 0, out field_center)) { return false; }
            field.center = field_center;
            UnityEngine.Vector3 field_extents = field.extents;
            if (!UnPack(buff, offset  + 12, out field_extents)) { return false; }
            field.extents = field_extents;
            return true;
        }
        
        /// <summary>
        /// Ray2D's members are Vector2, so they go through the Vector2 overload of translator.Get.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, System.IntPtr L, int idx, out UnityEngine.Ray2D val)
        {
            val = default(UnityEngine.Ray2D);
            int top = XLua.LuaDLL.Lua.lua_gettop(L);
            
            if (Utils.LoadField(L, idx, "origin"))
            {
                UnityEngine.Vector2 csstruct;
                translator.Get(L, top + 1, out csstruct);
                val.origin = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
            
            if (Utils.LoadField(L, idx, "direction"))
            {
                UnityEngine.Vector2 csstruct;
                translator.Get(L, top + 1, out csstruct);
                val.direction = csstruct;
                
            }
            LuaDLL.Lua.lua_pop(L, 1);
        }
        public static bool Pack(System.IntPtr buff, int offset, UnityEngine.Ray2D field)
        {
            // Vector2 packs to 8 bytes, so direction starts at + 8 here rather than + 12 as in
            // Ray.
            if (!Pack(buff, offset  + 0, field.origin)) { return false; }
            if (!Pack(buff, offset  + 8, field.direction)) { return false; }
            return true;
        }
        public static bool UnPack(System.IntPtr buff, int offset, out UnityEngine.Ray2D field)
        {
            field = default(UnityEngine.Ray2D);
            UnityEngine.Vector2 field_origin = field.origin;
            if (!UnPack(buff, offset  + 0, out field_origin)) { return false; }
            field.origin = field_origin;
            UnityEngine.Vector2 field_direction = field.direction;
            if (!UnPack(buff, offset  + 8, out field_direction)) { return false; }
            field.direction = field_direction;
            return true;
        }
        
        /// <summary>
        /// byte and sbyte share the same 8-bit native call.
        /// </summary>
        public static bool Pack(System.IntPtr buff, int offset, byte field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_int8_t(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out byte field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_int8_t(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, sbyte field)
        {
            // In the default unchecked context the cast keeps the bit pattern: -1 is stored as
            // 255, and the matching UnPack casts 255 back to -1.
            return XLua.LuaDLL.Lua.xlua_pack_int8_t(buff, offset, (byte)field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out sbyte field)
        {
            byte out_field;
            bool ret = XLua.LuaDLL.Lua.xlua_unpack_int8_t(buff, offset, out out_field);
            // field is set from out_field whether or not ret is true, so the value is only
            // meaningful when true is returned.
            field = (sbyte)out_field;
            return ret;
        }
        
        public static bool Pack(System.IntPtr buff, int offset, short field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_int16_t(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out short field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_int16_t(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, ushort field)
        {
            // The cast keeps the bits: 65535 is stored as short -1 and cast back to 65535 on read.
            return XLua.LuaDLL.Lua.xlua_pack_int16_t(buff, offset, (short)field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out ushort field)
        {
            short out_field;
            bool ret = XLua.LuaDLL.Lua.xlua_unpack_int16_t(buff, offset, out out_field);
            field = (ushort)out_field;
            return ret;
        }
        
        public static bool Pack(System.IntPtr buff, int offset, int field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_int32_t(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out int field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_int32_t(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, uint field)
        {
            // Values above int.MaxValue wrap through the cast: 4294967295 is stored as -1 and read
            // back as 4294967295.
            return XLua.LuaDLL.Lua.xlua_pack_int32_t(buff, offset, (int)field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out uint field)
        {
            int out_field;
            bool ret = XLua.LuaDLL.Lua.xlua_unpack_int32_t(buff, offset, out out_field);
            field = (uint)out_field;
            return ret;
        }
        
        public static bool Pack(System.IntPtr buff, int offset, long field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_int64_t(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out long field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_int64_t(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, ulong field)
        {
            // ulong values above long.MaxValue are stored as negative longs and restored by the
            // reverse cast in UnPack.
            return XLua.LuaDLL.Lua.xlua_pack_int64_t(buff, offset, (long)field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out ulong field)
        {
            long out_field;
            bool ret = XLua.LuaDLL.Lua.xlua_unpack_int64_t(buff, offset, out out_field);
            field = (ulong)out_field;
            return ret;
        }
        
        public static bool Pack(System.IntPtr buff, int offset, float field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_float(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out float field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_float(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, double field)
        {
            return XLua.LuaDLL.Lua.xlua_pack_double(buff, offset, field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out double field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_double(buff, offset, out field);
        }
        
        public static bool Pack(System.IntPtr buff, int offset, decimal field)
        {
            // decimal is handed to the native call by ref. The reference is to this method's own
            // parameter copy, not to the caller's variable.
            return XLua.LuaDLL.Lua.xlua_pack_decimal(buff, offset, ref field);
        }
        public static bool UnPack(System.IntPtr buff, int offset, out decimal field)
        {
            return XLua.LuaDLL.Lua.xlua_unpack_decimal(buff, offset, out field);
        }
        
        
        /// <summary>
        /// 判断是否值类型集合体，基础类型，枚举为false, 				其它true
        /// </summary>
        public static bool IsStruct(System.Type type)
        {
            // All three tests must hold. Vector3 passes, int fails as a primitive, and any enum
            // fails even though enums are value types.
            return type.IsValueType() && !type.IsEnum() && !type.IsPrimitive();
        }
    }
    
    namespace CSObjectWrap
    {
        /// <summary>
        /// Makes printText usable from Lua. __Register builds the tables for one Lua state,
        /// __CreateInstance is passed to the class registration, and each _m_ function is the
        /// Lua-callable body of one instance method.
        /// </summary>
        public class printTextWrap 
        {
            
            
            /// <summary>
            /// The delegates are created on first registration and kept in static fields. Later
            /// registrations, such as for another Lua state, reuse the same instances, and those
            /// instances stay referenced.
            /// </summary>
            private static XLua.LuaDLL.lua_CSFunction hideFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction showAllFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction showAllIMMFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction addPrintDataFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction getRandomFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction printTextFinishFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction updateFunc = null;
			
			private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
			
		
			public static void __Register(System.IntPtr L)
			{
				// The translator is looked up from L, so registration works for whichever Lua
				// state is passed in.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				System.Type type = typeof(printText);
				// The 7 equals the number of methods registered between this call and
				// EndObjectRegister.
				Utils.BeginObjectRegister(type, L, translator, 0, 7, 0, 0, -1);
				
				
				
				
				
				if (hideFunc == null) hideFunc = new XLua.LuaDLL.lua_CSFunction(_m_hide);
				// -3 is counted from the stack top, so the stack must look the same as
				// BeginObjectRegister left it for every one of these calls.
				Utils.RegisterFunc(L, -3, "hide", hideFunc);
				
				if (showAllFunc == null) showAllFunc = new XLua.LuaDLL.lua_CSFunction(_m_showAll);
				Utils.RegisterFunc(L, -3, "showAll", showAllFunc);
				
				if (showAllIMMFunc == null) showAllIMMFunc = new XLua.LuaDLL.lua_CSFunction(_m_showAllIMM);
				Utils.RegisterFunc(L, -3, "showAllIMM", showAllIMMFunc);
				
				if (addPrintDataFunc == null) addPrintDataFunc = new XLua.LuaDLL.lua_CSFunction(_m_addPrintData);
				Utils.RegisterFunc(L, -3, "addPrintData", addPrintDataFunc);
				
				if (getRandomFunc == null) getRandomFunc = new XLua.LuaDLL.lua_CSFunction(_m_getRandom);
				Utils.RegisterFunc(L, -3, "getRandom", getRandomFunc);
				
				if (printTextFinishFunc == null) printTextFinishFunc = new XLua.LuaDLL.lua_CSFunction(_m_printTextFinish);
				Utils.RegisterFunc(L, -3, "printTextFinish", printTextFinishFunc);
				
				if (updateFunc == null) updateFunc = new XLua.LuaDLL.lua_CSFunction(_m_Update);
				Utils.RegisterFunc(L, -3, "Update", updateFunc);
				
				
				
				Utils.EndObjectRegister(type, L, translator, null, null,
				    null, null, null);

				if (createInstanceFunc == null) createInstanceFunc = new XLua.LuaDLL.lua_CSFunction(__CreateInstance);
				// __CreateInstance is passed to the class registration here, after the object side
				// has been closed by EndObjectRegister.
				Utils.BeginClassRegister(type, L, createInstanceFunc, 1, 0, 0);
				
				
				Utils.EndClassRegister(type, L, translator);
			}
			
			
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
			static int __CreateInstance(System.IntPtr L)
			{
				try {
                	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                	int __gen_param_count = LuaAPI.lua_gettop(L);
                
					// Exactly one value must be on the stack. A call with an extra argument gives
					// a count of 2 and falls through to the invalid-arguments error below.
					if(__gen_param_count == 1) 
					{
						printText gen_ret = new printText();
						// The new object is pushed and 1 is returned, telling Lua that one result
						// is on the stack.
						translator.Push(L, gen_ret);
                        
						return 1;
					}
					
				} catch(System.Exception gen_e) {
					// An exception is turned into a Lua error carrying its text, rather than being
					// propagated out of the callback.
					return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
				}
				return LuaAPI.luaL_error(L, "invalid arguments to printText constructor!");
            }
            
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_hide(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		// Slot 1 holds the receiver, as in a Lua colon call obj:hide(). A
            		// non-printText there makes the cast throw, and a null makes the call below
            		// throw; both end in the catch.
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		gen_to_be_invoked.hide(  );
            
					
                    
                    // 0 tells Lua that no results were pushed.
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_showAll(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		gen_to_be_invoked.showAll(  );
            
					
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_showAllIMM(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		// Same receiver rule as _m_hide: a wrong type or null in slot 1 ends up as a
            		// Lua error through the catch.
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		gen_to_be_invoked.showAllIMM(  );
            
					
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_addPrintData(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		{
            			 // Arguments are read by position with no count or type check: content
            			 // from slot 2 and name from slot 3, as in obj:addPrintData("hi", "npc").
            			 string _content = LuaAPI.lua_tostring(L, 2);
            			 string _name = LuaAPI.lua_tostring(L, 3);
            			
            			gen_to_be_invoked.addPrintData( _content, _name );
            			
            			
            			
            			return 0;
            		}
            
					
                    
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_getRandom(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		{
            			
            			// The printdata result is pushed through the translator, and 1 is returned
            			// for that one result.
            			printdata gen_ret = gen_to_be_invoked.getRandom(  );
            			translator.Push(L, gen_ret);
            			
            			
            			
            			return 1;
            		}
            
					
                    
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_printTextFinish(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		// Called with no arguments after the receiver; nothing is pushed, so 0 is
            		// returned.
            		gen_to_be_invoked.printTextFinish(  );
            
					
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
			[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		    static int _m_Update(System.IntPtr L)
		    {
            
                try {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		printText gen_to_be_invoked = (printText)translator.FastGetCSObj(L, 1);
            		
            		
                        
            		// Update is callable from Lua like the other methods here. Nothing in this
            		// wrapper calls it on its own.
            		gen_to_be_invoked.Update(  );
            
					
                    
                    return 0;
                } catch (System.Exception gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
                }
                
        } 
		}
    }
}
