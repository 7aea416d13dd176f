/*
 * Builds a paged grid of skin entries with a row of page toggles. readyContentLoad clears the
 * previous build, addContents creates one entry per call, and loadContentFinish makes one
 * container per twelve entries, moves each entry into its page and creates the toggles. show then
 * sets each entry's state from the unlocked ids. A horizontal drag longer than 100 pixels steps
 * the page through ScrollViewPage and syncs the toggles. Entries are also handed to
 * FishSkipLuckyDraw, which StartLucky runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SkinScrollView : SingletonMono<SkinScrollView>, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// Number of entries per page; lineCount is the row width used for each entry's grid index.
    /// </summary>
    private int pageCount = 12;
    private int lineCount =  4;
    public Transform contentPrefab;
    public Transform contentParent;
    private List<SkipData> contexts;
    /// <summary>
    /// Page containers keyed by page index, starting at 0.
    /// </summary>
    private Dictionary<int,Transform> contentParents;

    //皮肤总数
    private int contextCount;
    private ScrollRect scrollRect;

    private List<ToggleData> toggles;
    public Toggle toggle;
    public ToggleGroup toggleGroup;


    private Transform content;
    private Image headIcon;
    private Text fishName;
    private IPage page;

    private Vector2 beginDragPointer;
    private Vector2 endDragPointer;

    protected override void Awake()
    {
        base.Awake();
        contexts = new List<SkipData>();
        contentParents = new Dictionary<int, Transform>();
        toggles = new List<ToggleData>();
        scrollRect = GetComponent<ScrollRect>();
        // Adds FishSkipLuckyDraw when no instance exists, because the load and draw steps reach it
        // through Instance.
        if (FishSkipLuckyDraw.Instance == null) gameObject.AddComponent<FishSkipLuckyDraw>();

        content = DisplayUtil.GetChild(gameObject, "Content", true).transform;

        // The header image and name sit beside this view under its parent, and the selected entry
        // writes into them.
        headIcon = DisplayUtil.GetChild(transform.parent.gameObject, "headIcon", true).GetComponent<Image>();
        fishName = DisplayUtil.GetChild(transform.parent.gameObject, "fishName", true).GetComponent<Text>();

    }

    private void Start()
    {
    }

    /// <summary>
    /// 重新添加
    /// </summary>
    public void readyContentLoad()
    {
        foreach (var item in contexts)
        {
            item.release();
        }

        // Entries are released before the lists are cleared. Destroying a container also destroys
        // any entries still parented to it.
        foreach (var item in contentParents)
        {
            Destroy(item.Value.gameObject);
        }

        foreach (var item in toggles)
        {
            item.release();
        }

        contextCount = 0;
        contexts.Clear();
        toggles.Clear();
        contentParents.Clear();
        FishSkipLuckyDraw.Instance.BeforAddeLuckyObject();
    }

    /// <summary>
    /// 加载页
    /// </summary>
    public void addContents(int id, string fishName, string jumpPath, string failPath, float gravityScale, float upForce,float rightForce, string jumpSound, string landSound, bool videoAcquisition)
    {
        contextCount++;
        // The count is raised first, so the first entry gets (1, 0) and the fourth gets (0, 1).
        int x = contextCount % lineCount;
        int y = contextCount / lineCount;

        Vector2 index = new Vector2(x, y);
        
        //生成皮肤
        Transform contextTrans = GameObject.Instantiate(contentPrefab);
        float pageIndex = (float)contextCount / pageCount;

        // Gives this entry's page: entries 1 to 12 give ceil(n/12) - 1 = 0, and entry 13 gives 1.
        pageIndex = Mathf.Ceil(pageIndex) - 1;

        contextTrans.name = contextCount.ToString();
        SkipData data = new SkipData(id, fishName, jumpPath, failPath, gravityScale, upForce,rightForce, jumpSound, landSound, videoAcquisition,  contextTrans , index, (int)pageIndex);
        contexts.Add(data);

        // The entry is not parented yet; loadContentFinish places it in its page container.
        FishSkipLuckyDraw.Instance.AddLuckyObjectData(data);
    }

    public void loadContentFinish()
    {
        FishSkipLuckyDraw.Instance.AfterAddLuckyObject();

        float pageIndex = (float)contextCount / pageCount;
        // Page count: 25 entries give ceil(25/12) = 3 pages, and no entries give 0 pages, no
        // containers and no toggles.
        pageIndex =  Mathf.Ceil(pageIndex);

        page = new ScrollViewPage(scrollRect, (int)pageIndex);

        // Containers are created from the highest index down. The next loop then moves each to the
        // end in ascending order, leaving sibling order 0, 1, 2.
        for (int i = ((int)pageIndex) - 1; i > -1; i--)
        {
            Transform parent = GameObject.Instantiate<Transform>(contentParent, content);
            parent.transform.localScale = Vector3.one;
            // Dictionary.Add throws on an existing key, so readyContentLoad must empty
            // contentParents before another finish.
            contentParents.Add(i, parent);
            parent.gameObject.SetActive(true);
        }

        for (int i = 0; i < contentParents.Count; i++)
        {
            contentParents[i].SetAsLastSibling();
        }

        foreach (SkipData context in contexts)
        {
            Transform contentParent = contentParents[context.pageIndex];

            context.mtrnasform.SetParent(contentParent);
        }

       
        // Creates one toggle per page; the first moves the view to page 0 and is switched on.
        for (int i = 0; i < (int)pageIndex; i++)
        {
            Toggle tmp = GameObject.Instantiate<Toggle>(toggle, toggleGroup.transform);
            toggles.Add(new ToggleData(tmp, i, page));
            if (i == 0)
            {
                toggles[0].toTargetPage();
                tmp.isOn = true;
            }
        }

    }

    /// <param name="usingID">当前data是否被使用</param>
    /// <param name="selectID">当前查看data</param>
    /// <param name="unLockIDs">所有解锁皮肤数据 | 分割开</param>
    public void show(int usingID, int selectID, string unLockIDs)
    {
        // Ids that fail to parse, including an empty string, count as 0.
        string[] _ids = unLockIDs.Split('|');
        List<int> ids = new List<int>();

        foreach (string _id in _ids)
        {
            int intId = 0;
            int.TryParse(_id, out intId);
            ids.Add(intId);
        }

        foreach (SkipData item in contexts)
        {
            if (!ids.Contains(item.id))
            {
                item.changeState(EFishSkipState.not.ToString());
            }
            else
            {
                // An unlocked entry becomes select when its id matches selectID, which also fills
                // the header; otherwise it becomes nornal. Locked entries become not.
                if (selectID != item.id)
                {
                    item.changeState(EFishSkipState.nornal.ToString());
                }
                else
                {
                    item.changeState(EFishSkipState.select.ToString());
                    item.UpdateData(headIcon, fishName);
                }
            }
            item.show();
        }
    }

    void Update()
    {
    }

    public void StartLucky(bool enableADS = false)
    {
        foreach (SkipData item in contexts)
        {
            // Entries that cannot be drawn are shown as nornal before the draw starts.
            if (!item.canDraw())
            {
                item.changeState(EFishSkipState.nornal.ToString());
            }
        }
        FishSkipLuckyDraw.Instance.StartLucky(enableADS);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        beginDragPointer = eventData.position;   
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        endDragPointer = eventData.position;

        // The value is positive when the pointer moved left. A start at x 500 and an end at 350
        // give 150, which opens the next page; moves of 100 pixels or less change nothing.
        float space = beginDragPointer.x - endDragPointer.x;
        int indexRes = -1;
        if (space > 100)
        {
            Debug.LogError("向右");
            indexRes = page.RightPage();
        }
        else if(space < -100)
        {
            Debug.LogError("向左");
            indexRes = page.LeftPage();
        }

        // indexRes stays -1 when no page step happened, so the toggles are left alone.
        if (indexRes >= 0)
        {
            setIsOn(indexRes);
        }
    }


    public void setIsOn(int pageIndex)
    {
        for (int index = 0; index < toggles.Count; index++)
        {
            // Turning one toggle on fires its ToggleData listener, which moves to the same page
            // again.
            toggles[index].setIsOn(index == pageIndex);
        }
    }
}
