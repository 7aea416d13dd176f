/*
 * Describes one registry entry parsed from a dictionary: strings via ToString, type via
 * JSONUtil.readInt, and the iswww and lazy flags via Convert.ToBoolean, with missing keys giving
 * null, 0 or false. Subclasses add a payload field and extend dispose, which clears the load
 * flags, the reference count and the waiting objects. The reference count never drops below zero.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 资源注册表中的一条资源信息(id 小写),带加载状态与引用计数
/// </summary>
public class ResourceInfo
{
    public string id;
    public string name;
    public string path;
    public int type;
    public bool isLoading;
    public bool isLoaded;
    public bool iswww;
    //加载完成前等待资源的对象(Image、SpriteRenderer、LuaFunction...)
    public List<object> assetParams = new List<object>();

    protected bool lazy;
    protected int reference;

    public ResourceInfo()
    {
    }

    public ResourceInfo(Dictionary<string, object> respData)
    {
        id = readString(respData, "id");
        name = readString(respData, "name");
        path = readString(respData, "path");
        type = JSONUtil.readInt(respData, "type");
        iswww = readBool(respData, "iswww");
        lazy = readBool(respData, "lazy");
    }

    public virtual void dispose()
    {
        isLoaded = false;
        isLoading = false;
        reference = 0;
        // Clearing assetParams drops any objects still waiting for this resource.
        assetParams.Clear();
    }

    public void addReference()
    {
        reference++;
    }

    public void removeReference()
    {
        if (reference > 0)
            reference--;
    }

    public int getReference()
    {
        return reference;
    }

    //延迟加载的资源只登记回调,不马上下载
    public bool isLasyLoader()
    {
        return lazy;
    }

    static string readString(Dictionary<string, object> data, string key)
    {
        object value;
        return data != null && data.TryGetValue(key, out value) && value != null ? value.ToString() : null;
    }

    static bool readBool(Dictionary<string, object> data, string key)
    {
        object value;
        // Convert.ToBoolean turns a nonzero number into true and accepts "true" or "false" in any
        // case; any other string throws.
        return data != null && data.TryGetValue(key, out value) && value != null && Convert.ToBoolean(value);
    }
}
