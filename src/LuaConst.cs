/*
 * Holds static Lua settings and chooses the Lua script folder by platform: LuaRoot/LuaScript
 * beside the project's data folder by default, or LuaScript under the persistent data path on
 * Android and iPhone.
 */
using UnityEngine;
using LuaInterface;
public class LuaConst
{
	public static bool openZbsDebugger = false;
	public static string GetLuaScriptPath()
	{
		string luaPath = Application.dataPath + "/../LuaRoot/LuaScript";
		LogUtil.debug("36:---------"+luaPath);
        if (Application.platform == RuntimePlatform.Android)
        {
           luaPath = Application.persistentDataPath + "/LuaScript";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			LogUtil.debug("37:---------" + luaPath);
			luaPath = Application.persistentDataPath + "/LuaScript";
        }
		LogUtil.debug("38:---------" + luaPath);
		return luaPath;
	}
	public static bool openLuaSocket = true;
}
