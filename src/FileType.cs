/*
 * Maps a registry entry's numeric type to the ResourceInfo subclass that holds its payload; any
 * other number yields a plain ResourceInfo with only the shared fields.
 */
using System.Collections.Generic;

/// <summary>
/// 按注册表的 type 生成资源信息: 1 json, 2 AssetBundle, 3 二进制
/// </summary>
public static class FileType
{
    public static ResourceInfo getInfoByType(int type, Dictionary<string, object> data)
    {
        switch (type)
        {
            case 1:
                return new JSONInfo(data);
            case 2:
                return new AssetBundleInfo(data);
            case 3:
                return new BytesInfo(data);
            default:
                return new ResourceInfo(data);
        }
    }
}
