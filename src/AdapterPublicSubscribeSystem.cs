/*
 * Routes publish-subscribe registry calls to one of two backend instances, chosen by a type string
 * that defaults to "Lua". Init builds both backends once. Every public method then switches on the
 * type and forwards to the matching instance's registry, so names registered under "Lua" and under
 * "CS" live in separate dictionaries and never see each other.
 */
using System;
using System.Collections.Generic;

public class AdapterPublicSubscribeSystem : Singleton<AdapterPublicSubscribeSystem>
{
    private LuaPublicSubscribeSystem luaPublicSubscribeSystem;
    private CSPublicSubscribeSystem csPublicSubscribeSystem;

    /// <summary>
    /// Runs as the singleton's init hook. Until it has run, both backend fields are null and any
    /// call here throws.
    /// </summary>
    protected override void Init()
    {
        luaPublicSubscribeSystem = new LuaPublicSubscribeSystem();
        csPublicSubscribeSystem = new CSPublicSubscribeSystem();
        base.Init();
    }

    /// <summary>
    /// Returns a fresh instance that is not registered anywhere; call Add with a name to make it
    /// reachable through Get.
    /// </summary>
    public PublicSubscribeSystem Crteate(string type = "Lua")
    {
        switch (type)
        {
            case "Lua":
                return luaPublicSubscribeSystem.Crteate();
            case "CS":
                return csPublicSubscribeSystem.Crteate();
        }
        // Reached for any type other than exactly "Lua" or "CS". The match is case-sensitive, so
        // "lua" throws too.
        throw new Exception("输入有误");
    }

    public PublicSubscribeSystem Get(string publishSubscribeSystemName,string type = "Lua")
    {
        switch (type)
        {
            case "Lua":
                return luaPublicSubscribeSystem.Get(publishSubscribeSystemName);
            case "CS":
                return csPublicSubscribeSystem.Get(publishSubscribeSystemName);
        }
        throw new Exception("输入有误");
    }

    public bool Add(string publishSubscribeSystemName, PublicSubscribeSystem publishSubscribeSystem, string type = "Lua")
    {
        switch (type)
        {
            case "Lua":
                return luaPublicSubscribeSystem.Add(publishSubscribeSystemName, publishSubscribeSystem);
            case "CS":
                return csPublicSubscribeSystem.Add(publishSubscribeSystemName, publishSubscribeSystem);
        }
        throw new Exception("输入有误");
    }

    public bool Remove(string publishSubscribeSystemName, string type = "Lua")
    {
        switch (type)
        {
            case "Lua":
                return luaPublicSubscribeSystem.Remove(publishSubscribeSystemName);
            case "CS":
                return csPublicSubscribeSystem.Remove(publishSubscribeSystemName);
        }
        throw new Exception("输入有误");
    }

    public void Remove(PublicSubscribeSystem publishSubscribeSystem, string type = "Lua")
    {
        switch (type)
        {
            case "Lua":
                luaPublicSubscribeSystem.Remove(publishSubscribeSystem);
                return;
            case "CS":
                csPublicSubscribeSystem.Remove(publishSubscribeSystem);
                return;
        }
        throw new Exception("输入有误");
    }
}
