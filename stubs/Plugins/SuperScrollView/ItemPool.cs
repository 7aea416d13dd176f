// Stand-in for SuperScrollView's ItemPool and ItemPrefabConfData: the items made from one prefab, kept for reuse.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ItemPrefabConfData
{
    public GameObject mItemPrefab;
}

public class ItemPool
{
    readonly GameObject prefab;
    readonly Transform parent;
    readonly List<LoopListViewItem2> free = new List<LoopListViewItem2>();

    internal ItemPool(GameObject prefab, Transform parent)
    {
        this.prefab = prefab;
        this.parent = parent;
    }

    internal LoopListViewItem2 GetItem()
    {
        LoopListViewItem2 item;
        if (free.Count > 0)
        {
            item = free[free.Count - 1];
            free.RemoveAt(free.Count - 1);
        }
        else
        {
            GameObject go = UnityEngine.Object.Instantiate(prefab, parent);
            item = go.GetComponent<LoopListViewItem2>();
            if (!item) item = go.AddComponent<LoopListViewItem2>();
            item.itemPrefabName = prefab.name;
        }
        item.gameObject.SetActive(true);
        return item;
    }

    internal void RecycleItem(LoopListViewItem2 item)
    {
        item.gameObject.SetActive(false);
        free.Add(item);
    }
}
