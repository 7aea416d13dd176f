/*
 * Keeps a per-instance registry of other systems by name, plus a table of Lua subscribers for each
 * event name. Published events are delivered by calling one Lua function once for each subscriber.
 * Subscribe adds a subscriber only once and returns a receipt, RemoveLitener undoes that, and
 * Publish walks a snapshot of the event's list.
 */
using System;
using System.Collections.Generic;

public class LuaPublicSubscribeSystem : PublicSubscribeSystem
{
    /// <summary>
    /// Maps an event name to its subscriber list. An entry is dropped once its list empties, so a
    /// missing key means the event has no subscribers.
    /// </summary>
    private Dictionary<string, List<object>> listeners_ = new Dictionary<string, List<object>>();

    /// <summary>
    /// Receipt pairing an event name with its subscriber. The class is private, so outside callers
    /// receive it only as an object.
    /// </summary>
    private class ReceiptInfo
    {
        public string name_;
        public object delegate_;
        public ReceiptInfo() { }

        public ReceiptInfo(string n, object d)
        {
            name_ = n;
            delegate_ = d;
        }
    }
    public override PublicSubscribeSystem Get(string publishSubscribeSystemName)
    {
        PublicSubscribeSystem publicSubscribeSystem = null;
        publishSubscribeSystems.TryGetValue(publishSubscribeSystemName, out publicSubscribeSystem);
        return publicSubscribeSystem;
    }

    public override PublicSubscribeSystem Crteate()
    {
        return new LuaPublicSubscribeSystem();
    }

    public override bool Add(string publishSubscribeSystemName, PublicSubscribeSystem publishSubscribeSystem)
    {
        bool keyIsAdd = publishSubscribeSystems.ContainsKey(publishSubscribeSystemName);
        bool valueIsAdd = publishSubscribeSystems.ContainsValue(publishSubscribeSystem);
        // Adds only when both the name and the instance are new, so one system cannot be
        // registered under two names.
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
        if (publishSubscribeSystems.ContainsValue(publishSubscribeSystem))
        {
            foreach (var kv in publishSubscribeSystems)
            {
                if (kv.Value.Equals(publishSubscribeSystem))
                {
                    string name = kv.Key;
                    publishSubscribeSystems.Remove(name);
                    // Leaving the loop at once is required, because continuing a foreach after
                    // removing from the dictionary would throw.
                    break;
                }
            }
        }
    }


    public object Subscribe(string ev_name, object subscriber)
    {
        return AddListeners(ev_name, subscriber);
    }


    object AddListeners(string ev_name, object subscriber)
    {
        string ev_delegate = ev_name;
        if (!listeners_.ContainsKey(ev_name))
        {
            listeners_.Add(ev_name, new List<object>());
        }

        var delegates = listeners_[ev_name];
        // A duplicate subscribe is ignored, yet it still returns a new receipt.
        if (!delegates.Contains(subscriber))
        {
            delegates.Add(subscriber);
        }

        return new ReceiptInfo(ev_delegate, subscriber);
    }


    public void RemoveLitener(string ev_name, object subscriber)
    {
        if (listeners_.ContainsKey(ev_name))
        {
            List<object> delegates = listeners_[ev_name];
            if (delegates.Contains(subscriber))
            {
                delegates.Remove(subscriber);
            }

            // Dropping the empty list keeps the rule that any key still present has at least one
            // subscriber.
            if (delegates.Count == 0)
            {
                listeners_.Remove(ev_name);
            }
        }
    }

    public void Publish(string ev_name, params object[] parameters)
    {
        if (listeners_.ContainsKey(ev_name))
        {
            List<object> delegates = listeners_[ev_name];
            if (delegates != null)
            {
                // The ToArray snapshot lets a callback subscribe or unsubscribe for this event
                // without breaking the loop. Such changes take effect on the next Publish.
                foreach (var subscriber in delegates.ToArray())
                {
                    LuaManager.Instance.CallFunction("PublicSubscribeSystem.Acceptor", subscriber, parameters);
                }
            }
            else
            {
                listeners_.Remove(ev_name);
            }
        }
    }
}
