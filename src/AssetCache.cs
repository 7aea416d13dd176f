/*
 * Holds Unity objects for lookup by name or by position. An AssetCache asset wraps one serialized
 * DataInfo. AssetsCacheManager maps string keys, set in the Inspector, to ScriptableObject assets.
 * Lookups are linear scans that return the first match.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetCache : ScriptableObject
{
    public DataInfo myDataInfo;
}

[System.Serializable]
public class DataInfo
{
    public Object[] objs;
    public List<Object>lists=new List<Object>();

    /// <summary>
    /// Returns the first non-null entry of objs whose object name equals name. It returns null when
    /// name is empty, objs is unset or nothing matches.
    /// </summary>
    public Object GetObj(string name) {
        if (string.IsNullOrEmpty(name) == false && objs!=null) {
            for (int i = 0; i < objs.Length; i++) {
                if (objs[i] != null && objs[i].name == name)
                {
                    return objs[i];
                }
            }        
        }
        return null;
    }
    /// <summary>
    /// There is no bounds check, so an index outside objs throws.
    /// </summary>
    public Object GetObj(int index)  {
        return objs[index];
    }
}

[System.Serializable]
public class ScriptableInfo
{

    public ScriptableObject scriptableObject;
    public string name;

}

public class AssetsCacheManager : MonoBehaviour
{
    public ScriptableInfo[] scriptableInfos;

    public ScriptableObject GetScriptableObject(string name) {
        if (string.IsNullOrEmpty(name) == false && scriptableInfos!=null) {
            for (int i = 0; i < scriptableInfos.Length; i++)  {
                // Matches on the entry's name field, not on the asset's own name, and the first
                // match wins.
                if (scriptableInfos[i].name == name) {
                    return scriptableInfos[i].scriptableObject;
                }
            }        
        }
        return null;
    }
}
