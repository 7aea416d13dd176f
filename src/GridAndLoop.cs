/*
 * Lays out the children of a ScrollRect's content as a grid of numbered items and keeps moving,
 * renumbering or cloning them as the content scrolls. Children outside the viewport are parked at
 * local (10000, 10000, 0). Awake caches the viewport's world edges, and Start clones child 0 into
 * grid slots; RePosition and ResetPosition also run Start. Update calls Refresh whenever the
 * content's anchoredPosition changes, and Refresh first parks off-screen children through Init.
 * Then, while target lies past a viewport edge, Refresh calls RepositionUp or RepositionDown (or
 * RepositionRight and RepositionLeft for horizontal edges), and the first two place items through
 * HorizontalDeal or VerticalDeal. Each child's name holds its 1-based data index and is parsed
 * back as an integer, minIndex, maxIndex and cell_index are counters these methods share, and
 * onInitializeItem receives each item whenever it is created or given a new index.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 列表优化
/// 添加子物体在进行排序列表
/// </summary>
public partial class GridAndLoop : MonoBehaviour {

	/// <summary>
	/// Used as a divisor and modulus in TurnSum, VerticalDeal and the Move helpers, so 0 here makes
	/// the integer paths throw DivideByZeroException.
	/// </summary>
	public int cell_x = 1;  //列数
	/// <summary>
	/// Modulus in HorizontalDeal and the horizontal Move helpers; Refresh also adds it straight
	/// onto world-space y thresholds.
	/// </summary>
	public int cell_y = 1;  //行数
	/// <summary>
	/// When false, Init still parks off-screen items but leaves them active.
	/// </summary>
	public bool cullContent = false;   //关闭不可见item
	/// <summary>
	/// Lowest loaded index counter, which RepositionUp lowers. Start also uses it as the number of
	/// clones to make, so the default -1 makes none. HorizontalDeal and VerticalDeal subtract it,
	/// so the same index lands elsewhere when minIndex changes.
	/// </summary>
	public int minIndex = -1;
	/// <summary>
	/// Highest loaded index counter; RepositionDown raises it when it reaches the item named with
	/// this value, and the Move helpers build new names from it.
	/// </summary>
	public int maxIndex = 0;
	/// <summary>
	/// Chooses the placement formula; its numeric value also serves as a sign in the position
	/// arithmetic.
	/// </summary>
	public ArrangeType arrangeType = ArrangeType.Vertical;
	/// <summary>
	/// Column count for ConstraintDeal. Only Start reads it, and when it is not positive Start logs
	/// an error and leaves the clone on child 0's position.
	/// </summary>
	public int ConstraintCount;

	/// <summary>
	/// The ScrollRect content, polled every frame by Update.
	/// </summary>
	RectTransform rt;
	/// <summary>
	/// World-space viewport corners, captured once in Awake. Init and Refresh use only vtop.y,
	/// vbottom.y, vleft.x and vright.x, so moving or resizing the viewport later is not picked up.
	/// </summary>
	Vector2 vtop;
	Vector2 vbottom;
	Vector2 vleft;
	Vector2 vright;

	/// <summary>
	/// Last anchoredPosition seen by Update; clearing it to zero makes the next non-zero position
	/// trigger Refresh.
	/// </summary>
	Vector2 oldPosition = Vector3.zero;
    /// <summary>
    /// Gets the item and its 1-based index each time an item is cloned or renumbered, so the caller
    /// can fill its content for that index.
    /// </summary>
    public delegate void OnInitializeItem(GameObject go, int Index);
    public OnInitializeItem onInitializeItem;
	/// <summary>
	/// Refresh compares its world position with the viewport edges. The vertical branches of
	/// RepositionUp and RepositionDown also read a ScrollRect from it, and GetComponent returns
	/// null without one, so reading the result there throws.
	/// </summary>
	public Transform target;

	public ScrollRect mScroll;

	// Use this for initialization
	void Awake () 
	{
		// mScroll must already be assigned when Awake runs, or this line throws.
		rt = mScroll.content;
		// Unrestricted keeps the ScrollRect from clamping the content or springing it back to its
		// own bounds.
		mScroll.movementType = ScrollRect.MovementType.Unrestricted;
		// Content starts at zero, the same as oldPosition, so Update does not refresh until the
		// content actually moves.
		mScroll.content.anchoredPosition = new Vector2 (0f , 0f);
		Vector3[] fourCornersArray = new Vector3[4];
		// GetWorldCorners fills bottom-left, top-left, top-right, bottom-right in that order,
		// hence indices 1, 3, 0, 2 for top, bottom, left and right.
		mScroll.viewport.GetWorldCorners (fourCornersArray);
		vtop = fourCornersArray[1];
		vbottom = fourCornersArray[3];
		vleft = fourCornersArray[0];
		vright = fourCornersArray[2];
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Refresh runs only on frames where the content has moved.
		if (rt.anchoredPosition != oldPosition) 
		{
			oldPosition = rt.anchoredPosition;
			Refresh ();
		}
	}

    public void RePosition()
    {
        // Jumps to the top and clears oldPosition so the following Update re-checks. Start then
        // adds its clones alongside the children that already exist.
        mScroll.verticalNormalizedPosition = 1;
        oldPosition = Vector3.zero;

        Start();
    }

	void Start()
	{
		// Init runs first so children outside the viewport are parked before any clones are added.
		Init();
		// With Vertical, cell_x 3 and minIndex 4, the pass i = 3 calls VerticalDeal(4): (4 / 3 -
		// 4) = -3 times (int)Vertical gives +3 rows of TexHeight, and (4 - 1) % 3 = 0 gives no
		// column offset.
		for (int i = 0; i < minIndex; i++)
        {
            // Child 0 is the template: every clone copies it, and its scale and local position
            // anchor the grid.
            GameObject go = Instantiate(transform.GetChild(0).gameObject) as GameObject;
			go.transform.SetParent (transform);
			// Removes the copied GridAndLoop so only the original drives the list; Destroy waits
			// until the end of the frame, unlike the DestroyImmediate used by the other cloning
			// paths.
			Destroy (go.GetComponent<GridAndLoop> ());
			go.transform.localScale = transform.GetChild(0).localScale;
			go.transform.localPosition = transform.GetChild(0).localPosition;
			Vector2 originVec = new Vector2 (go.transform.localPosition.x, go.transform.localPosition.y);
			Vector3 posVec = originVec;
			switch (arrangeType)
			{
				case ArrangeType.Horizontal:
					posVec = HorizontalDeal (i + 1, originVec);
					break;
				case ArrangeType.Vertical:
					posVec = VerticalDeal (i + 1, originVec);
					break;
				// Start is the only caller of ConstraintDeal; RepositionUp and RepositionDown have
				// no Constraint branch.
				case ArrangeType.Constraint:
					if (ConstraintCount > 0)
					{
						posVec = ConstraintDeal (i + 1, originVec, ConstraintCount);
					}
					else 
					{
						Debug.LogError ("Constraint count invalid!");
					}
					break;
			}
			go.transform.localPosition = posVec;
			// RepositionUp, RepositionDown and the Move helpers parse this name back with
			// Convert.ToInt32, so it must stay numeric.
			go.name = (i + 1).ToString ();

            // 回调初始化节点
            if (onInitializeItem != null)
            {
                onInitializeItem(go,i + 1);
            }

			// Switching off and on makes the item's components run OnDisable and OnEnable after
			// the callback has filled it.
			go.SetActive (false);
			go.SetActive (true);
		}
	}

	void OnDestroy()
	{
	}

	public ArrangeType GetArrangeType()
	{
		return this.arrangeType;
	}

	/// <summary>
	/// 0-based slot, within a line, of the latest parked child met by the Reposition renumber
	/// loops. The Move helpers wrap it into range and place an item only when it is 0, parking the
	/// item otherwise.
	/// </summary>
	int cell_index = 0;

	//计算列表应该呈现的行数
	int TurnSum (int number, int co) 
	{
		// Ceiling division: 7 over 3 gives 3 and 6 over 3 gives 2; co of 0 throws.
		return (number % co == 0) ? (number / co) : (number / co + 1);
	}

	//把列表里以前的元素移动到后面去
	void Init()
	{
		int count = transform.childCount;
		// Walks children from last to first and compares each world position with the cached
		// viewport edges, allowing 0.1 units of slack on every side.
		for (int i = count-1; i >= 0; i--)
		{
			Transform item = transform.GetChild (i);
			// Every other method tests against this parking position to tell an unused item from a
			// placed one.
			Vector3 VecNoAction = new Vector3 (10000, 10000, 0);
            if (item.position.x < vleft.x - 0.1f || item.position.x > vright.x + 0.1f || item.position.y > vtop.y + 0.1f || item.position.y < vbottom.y - 0.1f)
            {
                item.localPosition = VecNoAction;
                if (cullContent)
                {
                    item.gameObject.SetActive(false);
                }
            }
            else
            {
                // Reactivates an item that is back inside the viewport only if cullContent had
                // switched it off.
                if (cullContent && !item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }
            }
		}
	}

	//刷新列表
	void Refresh()
	{
		// Init runs first so the Originpos checks below see the freshly parked items.
		Init ();

		//在向上刷新时
		while (target.position.y > vtop.y + cell_y)  
		{
			// While target is more than cell_y world units above the top edge: a child 0 that is
			// not at Originpos is repositioned and the loop ends. Otherwise the first later child
			// not at Originpos is repositioned, and the condition is tested again.
			Transform item = transform.GetChild(0);
			if(item.localPosition != Originpos)
			{
                RepositionUp(item, 1);
                break;
			}

			for(int i = 1; i < transform.childCount; i++)
			{
				if(transform.GetChild(i).localPosition != Originpos)
				{
					item = transform.GetChild(i);
					break;
				}
			}
            RepositionUp(item, 1);
        }

		// Same pattern toward the bottom, scanning from the last child backwards, with half a
		// cell_y of slack below the bottom edge.
		while (target.position.y < vbottom.y - 0.5f * cell_y)  
		{
			Transform item = transform.GetChild(transform.childCount - 1);
            if (item.localPosition != Originpos)
            {
                RepositionDown(item, 1);
                break;
            }
            for (int i = transform.childCount - 2; i >= 0; i--)
            {
                if (transform.GetChild(i).localPosition != Originpos)
                {
                    item = transform.GetChild(i);
                    break;
                }
            }
            RepositionDown(item, 1);
        }

		// The horizontal checks mirror the vertical ones. The right threshold is half a cell_x
		// beyond the right edge, and the left threshold is 0.1 units inside the left edge.
		while (target.position.x > vright.x + 0.5f * cell_x)  
		{
			Transform item = transform.GetChild(0);
			if(item.localPosition != Originpos)
			{
				RepositionRight(item,1);
                break;
			}
			for (int i = 1; i < transform.childCount; i++) 
			{
				if (transform.GetChild (i).localPosition != Originpos) 
				{
					item = transform.GetChild (i);
					break;
				}
			}
			RepositionRight(item, 1);
		}

		while (target.position.x < vleft.x + 0.1f)  
		{
			// Scans from the last child backwards, as in the bottom case.
			Transform item = transform.GetChild(transform.childCount - 1);
            if (item.localPosition != Originpos)
            {
                RepositionLeft(item, 1);
                break;
            }
            for (int i = transform.childCount - 2; i >= 0; i--)
            {
                if (transform.GetChild(i).localPosition != Originpos)
                {
                    item = transform.GetChild(i);
                    break;
                }
            }
            RepositionLeft(item, 1);
        }
	}

    /// <summary>
    /// Returns this transform to the origin and restores the default counters. Init runs here and
    /// again inside Start, which clones nothing because minIndex is now -1.
    /// </summary>
    public void ResetPosition()
	{
		transform.localPosition = Vector3.zero;
		maxIndex = 0;
		minIndex = -1;
		Init ();
		Start ();
	}

	void RepositionUp(Transform go,int flag)
	{
		int count = transform.childCount;
		// A name that is not an integer makes Convert.ToInt32 throw FormatException.
		int index = System.Convert.ToInt32 (go.name);
		if (arrangeType == ArrangeType.Horizontal)
		{
            // 向上新增子物体
            if (1 == flag)
			{
                // 当添加的子物体索引和列表现有最小索引一致时，索引右滚一整行，新增一整行子物体
                if (index == minIndex)
					{
						// Example: minIndex 2 and cell_y 3 give minIndex 1 and three clones named
						// 4, 5 and 6.
						minIndex --;
						for (int i = 0; i < cell_y; i++)
						{
							GameObject items = Instantiate(transform.GetChild(0).gameObject) as GameObject;
                            // 添加Item在列表上
                            items.transform.SetParent (transform);
							int tmp = minIndex * cell_y + 1 + i;
                            // 删除重复脚本
                            DestroyImmediate (items.GetComponent<GridAndLoop> ());
                            // 把子物体的缩放设置为和第一个子物体一致
                            items.transform.localScale = transform.GetChild(0).localScale;
                            // 把子物体的位置设置为和第一个子物体一致
                            items.transform.localPosition = transform.GetChild(0).localPosition;
                            // 子物体初始位置
                            Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
                            // 根据子物体的索引排列子物体位置
                            Vector2 posVec = HorizontalDeal (tmp, originVec);
							items.transform.localPosition = posVec;
                            // 把子物体的名字命名为其索引
                            items.name = tmp.ToString ();
                            // 激活新增的子物体
                            items.SetActive (false);
							items.SetActive (true);
                            if (onInitializeItem != null)
                            {
                                onInitializeItem(items, tmp);
                            }
                        }
					}

				// Renumbers children 0 to cell_y - 1 to the current line and moves each one by
				// HorizontalDeal from where it now stands; a parked child stays parked, and its
				// slot goes into cell_index. Continuing the example gives indices 4 to 6 on
				// children 0 to 2, after which minIndex falls to 0.
				for (int i = minIndex * cell_y + 1; i < minIndex * cell_y + cell_y + 1; i++)
				{
					Transform item = transform.GetChild(i - minIndex * cell_y - 1);
					if(item.localPosition != new Vector3(10000, 10000, 0))
					{
						item.localPosition = HorizontalDeal(i, item.localPosition);
						item.name = i.ToString();
						if (onInitializeItem != null) onInitializeItem(item.gameObject, i);
					}
					else
					{
						cell_index = i - minIndex * cell_y - 1;
					}
				}
				minIndex --;

			}
			else if (0 == flag)
			{
				// With flag 0 nothing is cloned. MoveLeftToRight repeats while the last child, by
				// the count read at entry, lies left of the right edge, and then runs once more.
				if(index == minIndex)
				{
					minIndex --;
					while(vright.x - transform.GetChild(count - 1).position.x >0)
					{
						MoveLeftToRight();
					}
				}
				MoveLeftToRight();
			}
		}
		
		else if (arrangeType == ArrangeType.Vertical)
		{
			if(1 == flag)
			{

				// Skips the whole step when the horizontal scroll is past 0.65 and fewer lines
				// exist than maxIndex needs; e.g. 7 children, cell_x 3 and maxIndex 9 give
				// TurnSum(6, 3) = 2 < TurnSum(9, 3) = 3.
				bool outBounds = false;
				if (target.GetComponent<ScrollRect>().horizontalNormalizedPosition > 0.65) {
					if (TurnSum (transform.childCount - 1, cell_x) < TurnSum (maxIndex, cell_x)) {
						outBounds = true;
					}
				}

				if (!outBounds) {
					// Vertical counterpart of the clone step, making one clone per column (cell_x)
					// and placing it with VerticalDeal.
					if (index == minIndex) {
						minIndex--;
						for (int i = 0; i < cell_x; i++) {
							GameObject items = Instantiate (transform.GetChild (0).gameObject) as GameObject;
							items.transform.SetParent (transform);
							int tmp = minIndex * cell_x + 1 + i;

							items.name = tmp.ToString ();
							DestroyImmediate (items.GetComponent<GridAndLoop> ());
							items.transform.localScale = transform.GetChild(0).localScale;
							items.transform.localPosition = transform.GetChild(0).localPosition;
							Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
							Vector2 posVec = VerticalDeal (tmp, originVec);
							items.transform.localPosition = posVec;
                            items.SetActive(false);
							items.SetActive (true);
                            if (onInitializeItem != null)
                            {
                                onInitializeItem(items, tmp);
                            }
						}
					}

					// Same renumbering as the horizontal branch, applied to the first cell_x
					// children with VerticalDeal.
					for (int i = minIndex * cell_x + 1; i < minIndex * cell_x + cell_x + 1; i++) {

                        Transform item = transform.GetChild(i - minIndex * cell_x - 1);
						if (item.localPosition != new Vector3 (10000, 10000, 0)) {
							item.localPosition = VerticalDeal (i, item.localPosition);
							item.name = i.ToString ();
							if (onInitializeItem != null) onInitializeItem (item.gameObject, i);
						} else {
							cell_index = i - minIndex * cell_x - 1;
						}
					}
					minIndex--;
				}
			}
			else if (0 == flag)
			{
				if(index == minIndex)
				{
					minIndex --;
					// refreshSum is the whole number of child-0-to-last-child spans between
					// Originpos and target; MoveBottomToTop repeats while the exact ratio is above
					// that truncated value.
					int refreshSum = (int) ((target.position.y - Originpos.y) / (transform.GetChild (0).position.y - transform.GetChild (transform.childCount - 1).position.y));
					while((target.position.y - Originpos.y) / (transform.GetChild (0).position.y - transform.GetChild (transform.childCount - 1).position.y) > refreshSum)
					{
						MoveBottomToTop();
					}
				}
				MoveBottomToTop();
			}
		}
	}

	void RepositionDown(Transform go,int flag)
	{
		int index = System.Convert.ToInt32 (go.name);
		if (arrangeType == ArrangeType.Horizontal)
		{
			if(1 == flag)
			{
				if( index == maxIndex)
				{
					// Mirror of RepositionUp: maxIndex 2 and cell_y 3 give maxIndex 3 and clones
					// named 7, 8 and 9.
					maxIndex ++;
					for(int i = 0; i < cell_y; i++)
					{
						GameObject items = Instantiate (transform.GetChild (0).gameObject) as GameObject;
						items.transform.SetParent (transform);
						int tmp = (maxIndex - 1)*cell_y + 1 + i;

						items.name = tmp.ToString ();
						DestroyImmediate (items.GetComponent<GridAndLoop> ());
						items.transform.localScale = transform.GetChild(0).localScale;
						items.transform.localPosition = transform.GetChild(0).localPosition;
						Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
						Vector2 posVec = HorizontalDeal (tmp, originVec);
						items.transform.localPosition = posVec;
						items.SetActive (false);
						items.SetActive (true);
						if(onInitializeItem != null)
                        {
							onInitializeItem (items,tmp);
						}
					}
				}

                // Renumbers children 0 to cell_y - 1 to the line below; with maxIndex 3 and cell_y
                // 3 that is 7 to 9, then maxIndex becomes 4.
                for (int i = (maxIndex - 1) * cell_y + 1; i < (maxIndex - 1) * cell_y + 1 + cell_y; i++)
                {
                    Transform item = transform.GetChild(i - (maxIndex - 1) * cell_y - 1);
                    if (item.localPosition != new Vector3(10000, 10000, 0))
                    {
                        item.localPosition = HorizontalDeal(i, item.localPosition);
                        item.name = i.ToString();
                        if (onInitializeItem != null) onInitializeItem(item.gameObject, i);
                    }
                    else
                    {
                        cell_index = i - (maxIndex - 1) * cell_y - 1;
                    }
                }
                maxIndex ++;
			}
			else if(0 == flag)
			{
				if(index == maxIndex)
				{
					maxIndex++;

					// MoveRightToLeft repeats while child 0 still lies right of the left edge,
					// then runs once more.
					while(transform.GetChild(0).position.x - vleft.x >0)
					{
						MoveRightToLeft();
					}
				}
				MoveRightToLeft();
			}
		}
		else if (arrangeType == ArrangeType.Vertical)
		{
			if(1 == flag)
			{

                // 判断滚动条是否在限定内滚动，适用于宽度文字长度不一样的情况。
                bool outBounds = false;
				if (target.GetComponent<ScrollRect>().horizontalNormalizedPosition > 0.65)
                {
					if (TurnSum(transform.childCount - 1, cell_x) < TurnSum(maxIndex, cell_x))
                    {
						outBounds = true;
					}
				}

				if (!outBounds)
                {

                    // 新增一个元素，并回调出来

                    if (index == maxIndex)
                    {
                        Debug.Log("index == maxIndex :" + index);
                        maxIndex++;
                        for (int i = 0; i < cell_x; i++)
                        {
                            GameObject items = Instantiate(transform.GetChild(0).gameObject) as GameObject;
                            items.transform.SetParent(transform);
                            // Example: maxIndex 4 after the increment and cell_x 2 give clones 7
                            // and 8.
                            int tmp = (maxIndex - 1) * cell_x + 1 + i;


                            items.name = tmp.ToString();
                            DestroyImmediate(items.GetComponent<GridAndLoop>());

                            Debug.Log("items.localScale:" + items.transform.localScale + "  items.localPosition:" + items.transform.localPosition);

                            items.transform.localScale = transform.GetChild(0).localScale;
							items.transform.localPosition = transform.GetChild(0).localPosition;
						    Vector2 originVec = new Vector2(items.transform.localPosition.x, items.transform.localPosition.y);
							Vector2 posVec = VerticalDeal(tmp, originVec);
							items.transform.localPosition = posVec;
							items.SetActive (false);
							items.SetActive (true);
                            if (onInitializeItem != null)
                            {
                                onInitializeItem(items, tmp);
                            }
						}
					}

                    // 重置元素位置

                    for (int i = (maxIndex - 1) * cell_x + 1; i < (maxIndex - 1) * cell_x + 1 + cell_x; i++)
                    {
                        Debug.Log("重置顺序：" + ((maxIndex - 1) * cell_x + 1).ToString());
                        Transform item = transform.GetChild(i - (maxIndex - 1) * cell_x - 1);
                        if (item.localPosition != new Vector3(10000, 10000, 0))
                        {
                            item.localPosition = VerticalDeal(i, item.localPosition);
                            item.name = i.ToString();

                            Debug.Log("回调 i:" + i);

                            if (onInitializeItem != null) onInitializeItem(item.gameObject, i);

                            Debug.Log("放入队尾结束 i:" + i);
                        }
                        else
                        {
                            cell_index = i - (maxIndex - 1) * cell_x - 1;
                        }
                    }
                    maxIndex++;
				}
			}
			else if(0 == flag)
			{
				if(index == maxIndex)
				{
					maxIndex ++;

                    // Mirror of the upward ratio, measured from target up to Originpos.
                    int refreshSum = (int) ((Originpos.y - target.position.y)/(transform.GetChild (0).position.y - transform.GetChild (transform.childCount - 1).position.y));
					while((Originpos.y - target.position.y) / (transform.GetChild (0).position.y - transform.GetChild (transform.childCount - 1).position.y) > refreshSum)
					{
						MoveTopToBottom();
					}
				}
				MoveTopToBottom();
			}
		}
    }
		

	void MoveLeftToRight()
	{
		// Number of cell_x-sized lines that maxIndex fills, rounded up.
		int count = Mathf.CeilToInt (maxIndex / (float)cell_x);
		// One add or subtract of cell_y pulls cell_index into 0..cell_y - 1, so only values within
		// one line of that range are corrected: with cell_y 3, -1 becomes 2 and 4 becomes 1.
		cell_index = cell_index < 0 ? cell_index + cell_y : cell_index;
		cell_index = cell_index > cell_y - 1 ? cell_index - cell_y : cell_index;
		Vector3 outScreen = new Vector3 (10000, 10000, 0);
		Transform trans = transform.GetChild (0);
		// A parked child 0 causes cell_y - 1 copies of it to be added after line count - 1; e.g.
		// count 3 and cell_y 2 give one copy named 6.
		if (trans.localPosition.x == outScreen.x && trans.localPosition.y == outScreen.y) 
		{
			for(int i = 1; i < cell_y; i++)
			{
				GameObject items = Instantiate (trans.gameObject) as GameObject;
				items.transform.SetParent (transform);
				int tmp = (count - 1) * cell_y + i + 1;
				items.name = tmp.ToString ();
				DestroyImmediate (items.GetComponent<GridAndLoop> ());
				items.transform.localScale = trans.localScale;
				items.transform.localPosition = trans.localPosition;
				Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
				Vector2 posVec = HorizontalDeal (tmp, originVec);
				items.transform.localPosition = posVec;
                items.SetActive(false);
                items.SetActive(true);
                if (onInitializeItem != null)
                {
                    onInitializeItem(items, tmp);
                }
            }
		}
		// preIndex is the last child when child 0 sits left of the local origin, and otherwise
		// child 0's name minus 2; it must fall within 0..childCount - 1 or GetChild throws.
		int preIndex = trans.localPosition.x < 0 ? transform.childCount - 1 : (System.Convert.ToInt32 (trans.name) - 2);
		int nowIndex = (preIndex + 1) % cell_y;
		Transform pretrans = transform.GetChild(preIndex);
		Transform nowtrans = transform.GetChild(nowIndex);
		// Child 0 takes the index preIndex + maxIndex + 1, the same value the callback receives.
		trans.name = (preIndex + maxIndex + 1).ToString();
        if (onInitializeItem != null)
        {
            onInitializeItem(trans.gameObject, preIndex + maxIndex + 1);
        }

		// Only slot 0 gets a position: one GetSize() step from pretrans, or cell_y - 1 steps from
		// nowtrans when pretrans is parked, signed by -(int)arrangeType. Any other slot is parked.
		if(cell_index == 0)
		{
			if(pretrans.localPosition.x == outScreen.x || pretrans.localPosition.y == outScreen.y)
			{
				trans.localPosition = nowtrans.localPosition + new Vector3(-1, 0, 0)*(-(int)arrangeType)*(cell_y - 1) * arrangeType.GetSize();
			}
			else
			{
				trans.localPosition = pretrans.localPosition + new Vector3(-1, 0, 0)*(-(int)arrangeType) * arrangeType.GetSize();
			}
		}
        else
        {
            trans.localPosition = outScreen;
        }
	}

	void MoveRightToLeft()
	{
		cell_index = cell_index < 0 ? cell_index + cell_y : cell_index;
		cell_index = cell_index > cell_y - 1 ? cell_index - cell_y : cell_index;
		Vector3 outScreen = new Vector3 (10000, 10000, 0);

		// A parked last child causes copies of children 1..cell_y - 1 to be added, numbered
		// (maxIndex - 1) * cell_y + i.
		if (transform.GetChild (transform.childCount - 1).localPosition.x == outScreen.x && transform.GetChild (transform.childCount - 1).localPosition.y == outScreen.y) 
		{
			for(int i = 1; i < cell_y; i++)
			{
				Transform transs = transform.GetChild (i);
				GameObject items = Instantiate (transs.gameObject) as GameObject;
				items.transform.SetParent (transform);
				int tmp = (maxIndex - 1) * cell_y + i;
				items.name = tmp.ToString ();
				DestroyImmediate (items.GetComponent<GridAndLoop> ());
                items.transform.localScale = transs.localScale;
				items.transform.localPosition = transs.localPosition;
				Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
				Vector2 posVec = HorizontalDeal (tmp, originVec);
				items.transform.localPosition = posVec;
                items.SetActive(false);
                items.SetActive(true);
                if (onInitializeItem != null)
                {
                    onInitializeItem(items, tmp);
                }
            }
		}

		Transform trans = transform.GetChild (transform.childCount - 1);
		int preIndex = trans.localPosition.x < 0 ? transform.childCount - 1 : (System.Convert.ToInt32 (trans.name) - 2);
		// C#'s % keeps the sign of the left operand, so preIndex 0 gives nowIndex -1, which
		// GetChild rejects.
		int nowIndex = (preIndex - 1) % cell_y;
		Transform pretrans = transform.GetChild(preIndex);
		Transform nowtrans = transform.GetChild(nowIndex);
		// The name is preIndex - maxIndex but the callback is passed one more: preIndex 5 and
		// maxIndex 3 name the item 2 and pass 3.
		trans.name = (preIndex - maxIndex).ToString();
        if (onInitializeItem != null)
        {
            onInitializeItem(trans.gameObject, preIndex - maxIndex + 1);
        }
        if (cell_index == 0)
        {
            if (pretrans.localPosition.x == outScreen.x || pretrans.localPosition.y == outScreen.y)
            {
                trans.localPosition = nowtrans.localPosition + new Vector3(1, 0, 0) * ((int)arrangeType) * (cell_y - 1) * arrangeType.GetSize();
            }
            else
            {
                trans.localPosition = pretrans.localPosition + new Vector3(1, 0, 0) * ((int)arrangeType) * arrangeType.GetSize();
            }
        } 
        else
        {
            trans.localPosition = outScreen;
        }
	}

	void MoveBottomToTop()
	{
		int count = Mathf.CeilToInt (maxIndex / (float)cell_x);
		// Same one-step wrap as the horizontal helpers, but over cell_x.
		cell_index = cell_index < 0 ? cell_index + cell_x : cell_index;
		cell_index = cell_index > cell_x - 1 ? cell_index - cell_x : cell_index;
		Vector3 outScreen = new Vector3 (10000, 10000, 0);
		Transform trans = transform.GetChild (transform.childCount - 1);
		// Copies come only from non-parked children 1..cell_x - 1, numbered i + (count - 2) *
		// cell_x; e.g. count 3 and cell_x 3 give 4 and 5.
		if (trans.localPosition == outScreen) 
		{
			for(int i = 1; i < cell_x; i++)
			{
				Transform transs = transform.GetChild (i);
				if(transs.localPosition != outScreen)
				{
					GameObject items = Instantiate (transs.gameObject) as GameObject;
					items.transform.SetParent (transform);
					int tmp = i + (count - 2) * cell_x;

					items.name = tmp.ToString ();

					DestroyImmediate (items.GetComponent<GridAndLoop> ());
					items.transform.localScale = transs.localScale;
					items.transform.localPosition = transs.localPosition;
					Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
					Vector2 posVec = VerticalDeal (tmp, originVec);
					items.transform.localPosition = posVec;
                    items.SetActive(false);
                    items.SetActive(true);
                    if (onInitializeItem != null)
                    {
                        onInitializeItem(items, tmp);
                    }
                }
			}
		}
		// Trace with cell_x 3 and the last child named 7: preIndex is (7 - 3) / 3 = 1 and, with
		// child 0 placed, nowIndex is 2. The name then becomes 6 if nowtrans is named 1 and 5
		// otherwise, while the callback gets 6.
		int preIndex = (System.Convert.ToInt32 (trans.name) - cell_x)/cell_x;
		int nowIndex = transform.GetChild(0).localPosition != new Vector3(10000, 10000, 0)?(preIndex + 1) % cell_x:(preIndex + 2) % cell_x;
		Transform pretrans = transform.GetChild(preIndex);
		Transform nowtrans = transform.GetChild(nowIndex);
		trans.name = (nowtrans.name == "1" ? preIndex * cell_x + nowIndex + 1 : (preIndex * cell_x + nowIndex)).ToString();
        if (onInitializeItem != null)
        {
            onInitializeItem(trans.gameObject, preIndex * cell_x + nowIndex + 1);
        }
        if (cell_index == 0)
		{
			if(pretrans.localPosition.x == outScreen.x || pretrans.localPosition.y == outScreen.y)
			{
				// (0, 1, 0) * (int)arrangeType works along y and points down for Vertical, which
				// is -1.
				trans.localPosition = nowtrans.localPosition + new Vector3(0, 1, 0)*((int)arrangeType) * (cell_x - 1) * arrangeType.GetSize();
			}
			else
			{
				trans.localPosition = pretrans.localPosition + new Vector3(0, 1, 0)*((int)arrangeType) * arrangeType.GetSize();
			}
		} 
        else
        {
            trans.localPosition = outScreen;
        }
	}

	void MoveTopToBottom()
	{
		cell_index = cell_index < 0 ? cell_index + cell_x : cell_index;
		cell_index = cell_index > cell_x - 1 ? cell_index - cell_x : cell_index;
		Vector3 outScreen = new Vector3 (10000, 10000, 0);
		Transform trans = transform.GetChild (0);

		if (transform.GetChild (transform.childCount - 1).localPosition == outScreen) 
		{
            for (int i = 1; i < cell_x; i++)
			{
				GameObject items = Instantiate (transform.GetChild (0).gameObject) as GameObject;
				items.transform.SetParent (transform);
				// With n = name of child 0 + i + cell_x - 1, child 0 named 4 and cell_x 3: i = 1
				// gives n = 7, 7 % 3 = 1, so tmp is 6 + 2 = 8; i = 2 gives n = 8, so tmp is 6 + 3
				// = 9.
				int tmp = (System.Convert.ToInt32 (transform.GetChild(0).name) + i + cell_x - 1) % cell_x == 0?(System.Convert.ToInt32 (transform.GetChild(0).name) + i + cell_x - 1) / cell_x * cell_x :(System.Convert.ToInt32 (transform.GetChild(0).name) + i + cell_x - 1) / cell_x * cell_x +i +1;

				items.name = tmp.ToString ();

				DestroyImmediate (items.GetComponent<GridAndLoop> ());
				items.transform.localScale = transform.GetChild(0).localScale;
				items.transform.localPosition = transform.GetChild(0).localPosition;
				Vector2 originVec = new Vector2 (items.transform.localPosition.x, items.transform.localPosition.y);
				Vector2 posVec = VerticalDeal (tmp, originVec);
                items.transform.localPosition = posVec;
                items.SetActive(false);
                items.SetActive(true);
                if (onInitializeItem != null)
                {
                    onInitializeItem(items, tmp);
                }
            }
		}
		// The last child is the one that moves; child 0 only fixes preIndex.
		Transform trans1 = transform.GetChild (transform.childCount - 1);
		// Here the name is divided by cell_x; e.g. child 0 named 8 and cell_x 3 give (8 - 2) / 3 =
		// 2.
		int preIndex = trans.localPosition.x < 0 ? transform.childCount - 1 : (System.Convert.ToInt32 (trans.name) - 2)/cell_x;
		int nowIndex = (preIndex - 1) % cell_x;
		Transform pretrans = transform.GetChild(preIndex);
		Transform nowtrans = transform.GetChild(nowIndex);
        // Uses the moving child's current name: old name 5, cell_x 3 and preIndex 2 give (5 + 2) %
        // 3 = 1, so the new name is 6 - (3 - 1 - 1) = 5.
        trans1.name = (preIndex * cell_x - (cell_x - (System.Convert.ToInt32(trans1.name) + cell_x - 1) % cell_x - 1)).ToString();
        if (onInitializeItem != null)
        {
            // This is recomputed from the name written on the line above, not from the old one.
            onInitializeItem(trans1.gameObject, preIndex * cell_x - (cell_x - (System.Convert.ToInt32(trans1.name) + cell_x - 1) % cell_x - 1));
        }
        if (cell_index == 0)
        {
            if (pretrans.localPosition.x == outScreen.x || pretrans.localPosition.y == outScreen.y)
            {
                trans1.localPosition = nowtrans.localPosition + new Vector3(0, 1, 0) * ((int)arrangeType) * (cell_x - 1) * arrangeType.GetSize();
            }
            else
            {
                trans1.localPosition = pretrans.localPosition + new Vector3(0, 1, 0) * ((int)arrangeType) * arrangeType.GetSize();
            }
        } 
        else
        {
            trans1.localPosition = outScreen;
        }
	}

	/// <summary>
	/// Adds a grid offset for the 1-based index tmp to originVec. The line, ceil(tmp / cell_y) -
	/// minIndex, is scaled by -(int)arrangeType * TexWidth, and the slot (tmp - 1) % cell_y by
	/// -(int)arrangeType * TexHeight. Example: Horizontal, cell_y 3, minIndex 0 and tmp 5 give X =
	/// -2 TexWidth and Y = -TexHeight. Passing an item's current position adds the offset to
	/// wherever the item already is.
	/// </summary>
	Vector2 HorizontalDeal(int tmp, Vector2 originVec)
	{
        // 子物体轴向
        int X = tmp % cell_y == 0 ? (int)(tmp / cell_y - minIndex) * (-(int)arrangeType) * TexWidth: (int)(tmp / cell_y + 1 - minIndex) * (-(int)arrangeType)* TexWidth;
        // 子物体副轴向
        int Y = (tmp - 1) % cell_y * (-1) * (int)arrangeType * TexHeight;
        Vector2 posVec = originVec + new Vector2(X, Y);
        return posVec;
    }
	/// <summary>
	/// Row is ceil(tmp / cell_x) - 1 - minIndex and column is (tmp - 1) % cell_x; Vertical, cell_x
	/// 3, minIndex -1 and tmp 5 give row 2, so Y = -2 TexHeight, and column 1, so X = +TexWidth.
	/// </summary>
	Vector2 VerticalDeal(int tmp, Vector2 originVec)
	{
		int Y = tmp % cell_x == 0 ? (int)(tmp / cell_x - minIndex - 1) * (int)arrangeType * TexHeight: (int)(tmp / cell_x - minIndex) * (int)arrangeType* TexHeight;
		int X = (tmp - 1) % cell_x * (-1) * (int)arrangeType * TexWidth;
        Vector2 posVec = originVec + new Vector2 (X, Y);
        return posVec;
    }

    /// <summary>
    /// VerticalDeal with pivot columns (raised to at least 1) and the Vertical sign fixed, because
    /// Constraint's own value is 0 and would zero every offset.
    /// </summary>
    Vector2 ConstraintDeal(int tmp, Vector2 originVec, int pivot)
    {
        pivot = Mathf.Max(1, pivot);
        int Y = tmp % pivot == 0 ? (int)(tmp / pivot - minIndex - 1) * (int)ArrangeType.Vertical * TexHeight : (int)(tmp / pivot - minIndex) * (int)ArrangeType.Vertical * TexHeight;
        int X = (tmp - 1) % pivot * (-1) * (int)ArrangeType.Vertical * TexWidth;
        Vector2 posVec = originVec + new Vector2(X, Y);
        return posVec;
    }

    /// <summary>
    /// 列表排序方式
    /// </summary>
    public enum ArrangeType
	{
		/// <summary>
		/// These values act as signs in the position formulas; Constraint has no initializer,
		/// follows -1 and so equals 0.
		/// </summary>
		Horizontal = 1,
		Vertical = -1,
		Constraint
	}

}
