/*
 * Drives one chapter button on the chapter map and converts its layout to and from a JSON config.
 * OnEnable registers the press, exit and click handlers and refreshes the lock overlay. OnDisable
 * removes those handlers again. Serialize reads the button's transform, label and sprite name and
 * packs them with the linked Chapter's items and lines into a ChapterItemConfig, returning its
 * JSON. Deserialization applies such a config back onto the transform, label and image.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using DG.Tweening;

public class ChapterItem : MonoBehaviour
{
    public int chapterIndex;
    /// <summary>
    /// Highlight child cached in Awake. setLockState shows it only when LoadLevel.map_buttonClick
    /// is set and LoadLevel's chapterIndex matches this one.
    /// </summary>
    GameObject unlockImage;
    GameObject lockImage;
    public string chapterName;
    public Chapter chapter;
    public string spritePath;
    public string chapterItemConfigStr;
    ChapterItemConfig chapterItemConfig;
    GameObject Obj;
    void Awake()
    {
        unlockImage = DisplayUtil.GetChild(gameObject, "unLock", true);
        lockImage = DisplayUtil.GetChild(gameObject, "lock", true);
    }

    void Start()
    {

    }

    void OnEnable()
    {
        // Handlers are registered again on every enable because OnDisable removes all three.
        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnClick, ChapterItemClick);
        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnDown, ChapterItemClick1);
        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnExit, ChapterItemClick2);
        setLockState();
    }

    /// <summary>
    /// When the pointer leaves the button, its scale tweens back to 1 over 0.1 s, undoing the
    /// shrink applied on press.
    /// </summary>
    void ChapterItemClick2(GameObject _listener, object _args, params object[] _params)
    {
        Obj = _listener;
        _listener.transform.transform.DOScale(new Vector3(1, 1, 1), 0.1f);
    }

    void OnDisable()
    {
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnDown);
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnExit);
    }

    void ChapterItemClick(GameObject _listener, object _args, params object[] _params)
    {
        // A locked chapter only shows a not-open message. An unlocked chapter passes its index to
        // the Lua chapter module and marks its unlock as played.
        int index = chapterIndex;
        if (UIGameScene.Instance.curChapterIsUnLock(index))
        {
            LuaManager.Instance.CallFunction("ChapterUIMoudle.ChapterItemClick", index);
            CourseCollectionItem.SetUnlockLevelPlayed(index);
        }
        else
        {
            GameController.msg.showMsg("章节未开启");
        }
    }
    void ChapterItemDOScale()
    {
    }
    /// <summary>
    /// Pressing down shrinks the button to 0.75 scale over 0.1 s; the OnExit handler restores it.
    /// </summary>
    void ChapterItemClick1(GameObject _listener, object _args, params object[] _params)
    {
        Obj = _listener;
        _listener.transform.transform.DOScale(new Vector3(0.75f,0.75f,0.75f),0.1f).OnComplete(ChapterItemDOScale);
    }

    public string Serialize()
    {
        // The sprite's name is stored as the path that Deserialization later passes to
        // ChapterGeneration.GetSprite.
        spritePath = DisplayUtil.GetChildComponent<Image>(this.gameObject, "unlock").sprite.name;
        chapterName = DisplayUtil.GetChild(this.gameObject, "Text", true).GetComponent<Text>().text;
        RectTransform selfRect = this.transform as RectTransform;

        ChapterItemConfig c = new ChapterItemConfig(
            chapterIndex,
            selfRect.localPosition,
            selfRect.localEulerAngles,
            selfRect.localScale,
            chapter, chapterName, spritePath);

        chapterItemConfigStr = c.Serialize();

        return chapterItemConfigStr;
    }
    /// <summary>
    /// Restores the transform, index, label and image from the config; the linked Chapter and its
    /// level data are not touched here.
    /// </summary>
    public void Deserialization(ChapterItemConfig chapterItemConfig)
    {
        this.chapterItemConfig = chapterItemConfig;
        RectTransform selfRect = this.transform as RectTransform;
        selfRect.localPosition = chapterItemConfig.pos;
        selfRect.localEulerAngles = chapterItemConfig.rot;
        selfRect.localScale = chapterItemConfig.sca;
        chapterIndex = chapterItemConfig.chapterIndex;
        chapterName = chapterItemConfig.chapterName;

        DisplayUtil.GetChild(gameObject, "Text", true).GetComponent<Text>().text = chapterName;


        DisplayUtil.GetChildComponent<Image>(this.gameObject, "unlock").sprite = ChapterGeneration.Instance.GetSprite(chapterItemConfig.spritePath);
    }

    /// <summary>
    /// The lock overlay follows UIGameScene's unlock check. The highlight is hidden first, so it
    /// stays off for every chapter except the selected one.
    /// </summary>
    void setLockState()
    {
        unlockImage.gameObject.SetActive(false);
        if (UIGameScene.Instance.curChapterIsUnLock(chapterIndex))
        {
            lockImage.gameObject.SetActive(false);
        }
        else
        {
            lockImage.gameObject.SetActive(true);
        }

        if (LoadLevel.map_buttonClick && LoadLevel.Instance.chapterIndex == chapterIndex)
        {
            unlockImage.gameObject.SetActive(true);
        }
    }
}

/// <summary>
/// Snapshot of a chapter button: transform, name, sprite name, the highest level index, and the
/// chapter's items and lines flattened into strings.
/// </summary>
public class ChapterItemConfig
{
    public string levelItemConfig;
    public string levelLineConfig;
    public int chapterIndex;
    public int lastLevelIndex;
    public Vector3 pos;
    public Vector3 rot;
    public Vector3 sca;
    /// <summary>
    /// 用于记录存储信息的章节
    /// </summary>
    public Chapter chapter;
    public string chapterName;

    public string spritePath;
    public ChapterItemConfig(
        int chapterIndex,
        Vector3 pos,
        Vector3 rot,
        Vector3 sca,
        Chapter chapter,
        string chapterName, string spritePath
        )

    {

        this.chapterIndex = chapterIndex;
        this.pos = pos;
        this.rot = rot;
        this.sca = sca;
        this.chapter = chapter;
        // getUnLockLevel also sorts the chapter's levelItems in place, so a later Serialize writes
        // them in ascending levelIndex order.
        this.lastLevelIndex = chapter.getUnLockLevel();
        this.chapterName = chapterName;

        this.spritePath = spritePath;
    }

    /// <summary>
    /// Each item and line is serialized and followed by '|', so two items give "a|b|" with a
    /// trailing separator, and an empty list gives an empty string. JsonUtility then emits this
    /// object's public fields.
    /// </summary>
    public string Serialize()
    {
        StringBuilder str = new StringBuilder();
        foreach (LevelItem item in chapter.levelItems)
        {
            str.Append(item.Serialize() + "|");
        }
        levelItemConfig = str.ToString();


        {
            StringBuilder str2 = new StringBuilder();
            foreach (LevelLine item in chapter.levelLines)
            {
                str2.Append(item.Serialize() + "|");
            }
            levelLineConfig = str2.ToString();
        }
        return JsonUtility.ToJson(this);
    }

    public void Deserialization()
    {

    }
}
