/*
 * Builds one chapter entry per JSON text asset. In Awake it finds the hidden ChapterItem template
 * and the backGround container. In Start it parses each asset into a ChapterItemConfig, clones the
 * template under that container, fills it and shows it. Each config is mapped to its clone, and
 * the clouds child is moved last once all clones exist.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChapterGeneration : SingletonMono<ChapterGeneration>
{
    public TextAsset[] textAssets;
    private ChapterItem chapterItem;
    public Sprite[] sprites;

    private Dictionary<ChapterItemConfig, ChapterItem> ChapterItemDic = new Dictionary<ChapterItemConfig, ChapterItem>();

    private Transform ChapterItemRoot;

    protected override void Awake()
    {
        base.Awake();

        chapterItem = transform.Find("ChapterItem").gameObject.GetComponent<ChapterItem>();
        ChapterItemRoot = DisplayUtil.GetChild(gameObject, "backGround").transform;
    }

    public void Start()
    {
        foreach (var textAsset in textAssets)
        {
            ChapterItemConfig chapterItemConfig = JsonUtility.FromJson<ChapterItemConfig>(textAsset.text);

            ChapterItem chapterItem = Instantiate<ChapterItem>(this.chapterItem, ChapterItemRoot);

            chapterItem.Deserialization(chapterItemConfig);
            chapterItem.gameObject.SetActive(true);

            // Dictionary.Add throws if an equal config key is already present.
            ChapterItemDic.Add(chapterItemConfig, chapterItem);
        }
        setClouds();
    }

    public void setClouds()
    {
        // Runs after the loop, so clouds ends up after every new chapter item in sibling order.
        DisplayUtil.GetChild(gameObject, "clouds").transform.SetAsLastSibling();
    }

    /// <summary>
    /// Linear search by exact name; returns the first match, or null when no sprite has that name.
    /// </summary>
    public Sprite GetSprite(string spritePath)
    {
        foreach (var sprite in sprites)
        {
            if (spritePath == sprite.name)
            {
                return sprite;
            }
        }
        return null;
    }
}
