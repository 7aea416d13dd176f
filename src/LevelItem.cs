/*
 * A level button on a map screen. On start it shows its unlock or lock child, depending on whether
 * the level is unlocked, and labels itself with the level name. While enabled it handles press,
 * exit and click: a press shrinks it to 0.75 and an exit restores full size, each over 0.1 s. A
 * click opens the level through Lua only when its index is within the loaded maximum. Serialize
 * writes its placement and hidden flag as JSON through LevelItemConfig.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using UnityEngine.UI;

public class LevelItem : MonoBehaviour
{
    public bool hideLevel = false;
    public int levelIndex;
    private GameObject unlockGo;
    private GameObject lockGo;
    private Text text;
    private GameObject Obj;

    private void Awake()
    {
        // A fully transparent Image gives the object a graphic that pointer raycasts can hit, so
        // the touch events below fire without anything being drawn.
        Image _image = gameObject.AddComponent<Image>();
        _image.color = new Color(0,0,0,0);
        unlockGo = DisplayUtil.GetChild(gameObject, "unlock", true);
        lockGo = DisplayUtil.GetChild(gameObject, "lock", true);
        text = DisplayUtil.GetChild(gameObject, "Text", true).GetComponent<Text>();
    }

    private void Start()
    {
        setLockState();
        setLevelNum();
    }

    public string Serialize()
    {
        // Saves world position and rotation but local scale.
        RectTransform _rectTransform = this.transform as RectTransform;
        LevelItemConfig _levelItemConfig = new LevelItemConfig(
            levelIndex,
            _rectTransform.position,
            _rectTransform.eulerAngles,
            _rectTransform.localScale,
            hideLevel);
        
        return JsonUtility.ToJson(_levelItemConfig);
    }

    /// <summary>
    /// Handlers are added here and removed in OnDisable, so a disabled item gets no events and is
    /// registered again each time it is enabled.
    /// </summary>
    private void OnEnable()
    {
        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnClick, LevelItemClick);

        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnDown, LevelItemClick1);
        EventTriggerListener.Get(gameObject).SetEventHandle(EnumTouchEventType.OnExit, LevelItemClick2);
    }


    private void LevelItemClick2(GameObject _listener, object _args, params object[] _params)
    {
        Obj = _listener;
        _listener.transform.transform.DOScale(new Vector3(1, 1, 1), 0.1f).OnComplete(LevelItemDOScale);
    }

    private void LevelItemClick(GameObject _listener, object _args, params object[] _params)
    {
        // Indexes above LoadLevel.Instance.maxIndex show a message instead of opening. An index
        // equal to the maximum still opens.
        if (levelIndex <= LoadLevel.Instance.maxIndex)
        {
            LuaManager.Instance.CallFunction("LevelModule.LevelItemClick", levelIndex);
        }
        else
        {
            GameController.msg.showMsg("后续尽请期待！");
        }
    }


    private void LevelItemClick1(GameObject _listener, object _args, params object[] _params)
    {
        Obj = _listener;
        _listener.transform.transform.DOScale(new Vector3(0.75f, 0.75f, 0.75f), 0.1f).OnComplete(LevelItemDOScale);


    }

    void LevelItemDOScale()
    {
    }

    private void OnDisable()
    {
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnDown);
        EventTriggerListener.Get(gameObject).RemoveEventHandle(EnumTouchEventType.OnExit);
    }

    private void setLockState()
    {
        if (UIGameScene.Instance.curLevelIsUnLock(levelIndex))
        {
            unlockGo.gameObject.SetActive(true);
            lockGo.gameObject.SetActive(false);
        }
        else
        {
            unlockGo.gameObject.SetActive(false);
            lockGo.gameObject.SetActive(true);
        }
    }

    private void setLevelNum()
    {
        text.text = LoadLevel.getLevelName(levelIndex);
    }
}
