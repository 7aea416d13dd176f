/*
 * Base contract for a named registry of publish-subscribe systems: abstract lookup, creation, and
 * removal by name or by instance.
 */
using System.Collections.Generic;

public abstract class PublicSubscribeSystem
{
    /// <summary>
    /// Each instance holds its own dictionary; it is not shared across instances.
    /// </summary>
    protected Dictionary<string, PublicSubscribeSystem> publishSubscribeSystems = new Dictionary<string, PublicSubscribeSystem>();
    public abstract PublicSubscribeSystem Get(string publishSubscribeSystemName);
    public abstract PublicSubscribeSystem Crteate();
    public abstract bool Add(string publishSubscribeSystemName, PublicSubscribeSystem publishSubscribeSystem);
    public abstract bool Remove(string publishSubscribeSystemName);
    public abstract void Remove(PublicSubscribeSystem publishSubscribeSystem);
}
