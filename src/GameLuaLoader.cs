/*
 * Loads a bundled Lua script archive and serves script bytes from an in-memory cache.
 * LoadLuaScript looks up a resource and hands it to the loader. The loader calls
 * onLoaderCompleteHandler, which reads a TextAsset from the asset bundle and passes its bytes to
 * addLuaBin. addLuaBin unpacks the entries into mLuaCaches and records the script names in
 * LuaFileUtils. ReadFile and luaLoader then resolve require-style names through getFromCache. The
 * constructor always overwrites the static instance, so Instance returns the most recently
 * constructed loader.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
using LuaInterface;

public class GameLuaLoader
{
    protected static GameLuaLoader instance;
    //lua代码缓存(在下载或加载ab包中添加缓存)
    Dictionary<string, byte[]> mLuaCaches = new Dictionary<string, byte[]>();
    /// <summary>
    /// Raised after the archive's bytes are cached; it is null-checked, so having no subscriber is
    /// allowed.
    /// </summary>
    public Action LoadLuaScriptComplete;

    public GameLuaLoader()
    {
        instance = this;
    }
    
    /// <summary>
    /// 单例
    /// </summary>
    public static GameLuaLoader Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameLuaLoader();
            }
            return instance;
        }
        protected set
        {
            instance = value;
        }
    }
    public void LoadLuaScript()
    {
        ResourceInfo info = ResourceManager.getInfoById("numentabc");
        if (info != null)
        {

            LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }
    public void onLoaderCompleteHandler(ResourceInfo info)
    {
        AssetBundleInfo abinfo = info as AssetBundleInfo;
        // The asset inside the bundle is looked up under the same id as the resource info.
        TextAsset textAsset = abinfo.assetBundle.LoadAsset<TextAsset>(info.id);
        addLuaBin(textAsset.bytes);
        if(LoadLuaScriptComplete != null)
        {
            LoadLuaScriptComplete();
        }
    }
    /// <summary>
    /// 所有的lua脚本添加到缓存中
    /// </summary>
    /// <param name="data"></param> 
    public void addLuaBin(byte[] data)
    {
        if (data == null)
        {
            return;
        }
        // Layout read below: an Int32 entry count, then for each entry a BinaryReader
        // length-prefixed string key, an Int32 byte length and that many bytes. For example, a
        // count of 2 reads two key/length/bytes triples in order.
        MemoryStream tempMs = new MemoryStream(data);
        BinaryReader br = new BinaryReader(tempMs);
        int count = br.ReadInt32();
        for (int i = 0; i < count; i++)
        {
            string key = br.ReadString();
            int length = br.ReadInt32();
            byte[] buffer = br.ReadBytes(length);

            // A repeated key, in one archive or across calls, overwrites the earlier bytes, so the
            // last one read wins.
            if (!mLuaCaches.ContainsKey(key))
            {
                mLuaCaches.Add(key, buffer);
            }
			else
			{
				mLuaCaches[key] = buffer;
			}

            if (key != null)
            {
                // Only the last dot-separated segment is recorded, so "ui.login.main" adds "main";
                // no check is made here for a name already present.
                string[] vec = key.Split('.');
                string value = vec[vec.Length - 1];
                LuaFileUtils.Instance.LuaScriptList.Add(value);
            }
        }
        br.Close();
        tempMs.Close();
        tempMs.Dispose();
    }

    /// <summary>
    /// 加载lua使用的Loader,从缓存中把数据取出来(前提是lua在logic类,而且调用了require)
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public byte[] luaLoader(string filename)
    {
        byte[] tempbytes = null;
        //先判断缓存
        tempbytes = getFromCache(filename);
        if (tempbytes != null)
        {
            return tempbytes;
        }
        
        LogUtil.error("你的lua脚本 ："+filename+"为空");
        
        return  tempbytes;
    }

	private byte[] getFromCache(string filename)
	{
        if (string.IsNullOrEmpty(filename))
        {
            return null;
        }
        // Turns a require-style name into a cache key. For example, "ui/login/main.lua" becomes
        // "ui/login/main" and then "ui.login.main"; backslashes are left as they are.
        if (filename.EndsWith(".lua"))
        {
            int dotPos = filename.LastIndexOf('.');
            filename = filename.Substring(0,dotPos);
        }
        filename = filename.Replace("/", ".");
		byte[] tempbytes = null;
		// On a miss, TryGetValue leaves tempbytes null.
		mLuaCaches.TryGetValue(filename, out tempbytes);
		return tempbytes;
	}

    /// <summary>
    /// 通过文件名获取字节
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public virtual byte[] ReadFile(string fileName)
    {
        // This is the virtual hook; the base version only delegates to the cache lookup.
        byte[] readData = this.luaLoader(fileName);
        return readData;
    }
}
