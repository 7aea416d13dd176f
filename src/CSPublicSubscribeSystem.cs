/*
 * Runs an in-process publish/subscribe hub keyed by event name, alongside a registry of named hub
 * instances kept in the inherited publishSubscribeSystems map. Subscribe wraps each typed callback
 * into an Action<object[]> and stores it in a ReceiptInfo, which is also the receipt returned to
 * the caller. Publish passes its parameters array to every receipt under the name. RemoveLitener
 * finds the list through the receipt's own name and drops the list once it is empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// C# 层发布订阅系统（LuaPublicSubscribeSystem 的 C# 版本）
/// </summary>
public class CSPublicSubscribeSystem : PublicSubscribeSystem
{
    private Dictionary<string, List<ReceiptInfo>> listeners_ = new Dictionary<string, List<ReceiptInfo>>();

    private class ReceiptInfo
    {
        public string name_;
        public Action<object[]> delegate_;

        public ReceiptInfo(string n, Action<object[]> d)
        {
            name_ = n;
            delegate_ = d;
        }
    }

    public override PublicSubscribeSystem Get(string publishSubscribeSystemName)
    {
        PublicSubscribeSystem publicSubscribeSystem = null;
        // A missing name leaves the out value null, so Get returns null instead of throwing.
        publishSubscribeSystems.TryGetValue(publishSubscribeSystemName, out publicSubscribeSystem);
        return publicSubscribeSystem;
    }

    public override PublicSubscribeSystem Crteate()
    {
        return new CSPublicSubscribeSystem();
    }

    public override bool Add(string publishSubscribeSystemName, PublicSubscribeSystem publishSubscribeSystem)
    {
        // Registration is refused if either the name or the same instance is already present, so
        // one instance cannot sit under two names; true means it was added.
        bool keyIsAdd = publishSubscribeSystems.ContainsKey(publishSubscribeSystemName);
        bool valueIsAdd = publishSubscribeSystems.ContainsValue(publishSubscribeSystem);
        if (!keyIsAdd && !valueIsAdd)
        {
            publishSubscribeSystems.Add(publishSubscribeSystemName, publishSubscribeSystem);
        }
        return !(keyIsAdd || valueIsAdd);
    }

    public override bool Remove(string publishSubscribeSystemName)
    {
        return publishSubscribeSystems.Remove(publishSubscribeSystemName);
    }

    public override void Remove(PublicSubscribeSystem publishSubscribeSystem)
    {
        foreach (var kv in publishSubscribeSystems)
        {
            if (kv.Value.Equals(publishSubscribeSystem))
            {
                // Breaking right after the removal keeps the loop from advancing an enumerator
                // over a changed dictionary, which would throw.
                publishSubscribeSystems.Remove(kv.Key);
                break;
            }
        }
    }

    /// <summary>
    /// 订阅，返回回执（取消订阅时交给 RemoveLitener）
    /// </summary>
    public object Subscribe(string ev_name, MyAction subscriber)
    {
        // This wrapper ignores the parameters, so it accepts any Publish argument list.
        return AddListeners(ev_name, p => subscriber());
    }

    public object Subscribe<T>(string ev_name, MyAction<T> subscriber)
    {
        // Publishers of this event must pass a first parameter castable to T, since the wrapper
        // reads parameters[0] only when it is called.
        return AddListeners(ev_name, p => subscriber((T)p[0]));
    }

    object AddListeners(string ev_name, Action<object[]> subscriber)
    {
        List<ReceiptInfo> receipts;
        if (!listeners_.TryGetValue(ev_name, out receipts))
        {
            receipts = new List<ReceiptInfo>();
            listeners_.Add(ev_name, receipts);
        }
        // A new receipt per call means subscribing the same delegate twice gives two entries, each
        // removed separately.
        ReceiptInfo receipt = new ReceiptInfo(ev_name, subscriber);
        receipts.Add(receipt);
        return receipt;
    }

    public void RemoveLitener(object receipt)
    {
        // Anything that is not a receipt from AddListeners, including null, is ignored.
        ReceiptInfo info = receipt as ReceiptInfo;
        List<ReceiptInfo> receipts;
        if (info == null || !listeners_.TryGetValue(info.name_, out receipts))
            return;
        receipts.Remove(info);
        // Dropping the empty list lets Publish return early for that name and keeps the map from
        // growing.
        if (receipts.Count == 0)
        {
            listeners_.Remove(info.name_);
        }
    }

    public void Publish(string ev_name, params object[] parameters)
    {
        List<ReceiptInfo> receipts;
        if (!listeners_.TryGetValue(ev_name, out receipts))
            return;
        // 回调里可能取消订阅，所以遍历副本
        foreach (ReceiptInfo receipt in receipts.ToArray())
        {
            receipt.delegate_(parameters);
        }
    }
}
