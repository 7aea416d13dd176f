/*
 * Holds per-key callbacks that wait for a ResourceInfo. call runs every callback for a key without
 * removing them, so removeAllCall is what stops them from firing again on a later call.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按资源 id 登记的回调列表, 空回调不登记
/// </summary>
public class Caller
{
    private Dictionary<string, List<Action<ResourceInfo>>> _calls = new Dictionary<string, List<Action<ResourceInfo>>>();

    public void addCall(string key, Action<ResourceInfo> call)
    {
        if (key == null || call == null)
            return;
        List<Action<ResourceInfo>> list;
        if (!_calls.TryGetValue(key, out list))
        {
            list = new List<Action<ResourceInfo>>();
            _calls.Add(key, list);
        }
        // Duplicates are allowed; the same delegate added twice runs twice.
        list.Add(call);
    }

    public void call(string key, ResourceInfo info)
    {
        List<Action<ResourceInfo>> list;
        if (key == null || !_calls.TryGetValue(key, out list))
            return;
        //回调中可能再登记或移除, 按当时的副本执行
        foreach (Action<ResourceInfo> call in list.ToArray())
        {
            call(info);
        }
    }

    public void removeAllCall(string key)
    {
        if (key != null)
            _calls.Remove(key);
    }
}
