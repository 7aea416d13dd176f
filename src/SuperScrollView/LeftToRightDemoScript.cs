/*
 * Drives a horizontal loop list and a pair of left/right arrows that step through it one item at a
 * time. Awake sets the list up with the data source's item count and OnGetItemByIndex as its item
 * builder, and finds the arrow objects. The index field holds the current position. The click
 * handlers step index, clamp it, pass it to a Lua function, scroll the list when it changed and
 * then call setLeftRightButton, whose arrow visibility decides whether the next click is acted on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


namespace SuperScrollView
{

	public class LeftToRightDemoScript : MonoBehaviour
	{

		public SLoopListView2 mLoopListView;
		Button mScrollToButton;
		Button mAddItemButton;
		Button mSetCountButton;
		InputField mScrollToInput;
		InputField mAddItemInput;
		InputField mSetCountInput;

		Button mBackButton;

		GameObject left;
		GameObject right;

		int index = 0;

		void Awake()
		{
			mLoopListView.InitListView(DataSourceMgr.Get.TotalItemCount, OnGetItemByIndex);
			left = DisplayUtil.GetChild(gameObject, "left", true);
			right = DisplayUtil.GetChild(gameObject, "right", true);
		}

		void OnBackBtnClicked()
		{
			SceneManager.LoadScene("Menu");
		}


		/// <summary>
		/// The list calls this for each index it needs. It returns null outside the data count or
		/// when there is no data, and otherwise returns an item from "ItemPrefab1" with the data
		/// bound to it.
		/// </summary>
		LoopListViewItem2 OnGetItemByIndex(SLoopListView2 listView, int index)
		{
			if (index < 0 || index >= DataSourceMgr.Get.TotalItemCount)
			{
				return null;
			}
			ItemData itemData = DataSourceMgr.Get.GetItemDataByIndex(index);
			if (itemData == null)
			{
				return null;
			}
			LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab1");
			ListItem5 itemScript = item.GetComponent<ListItem5>();

			// Reused items keep the flag set, so Init runs once per item object, while SetItemData
			// runs on every fetch.
			if (item.IsInitHandlerCalled == false)
			{
				item.IsInitHandlerCalled = true;
				itemScript.Init();
			}

			itemScript.SetItemData(itemData, index);
			return item;
		}

		public void onLeftClick()
		{
			if (left.activeSelf) {

				// The list only scrolls when the clamp actually changed index, but the Lua call
				// and the PageOne activation still run every time.
				int oldIndex = index;
				index--;

				// Keeps index between the lowest ready item and mTotalDataCount, the last index. At 0
				// with a minimum of 0, a left click gives -1, which clamps back to 0, so the panel
				// stays put.
				index = Mathf.Clamp(index, mLoopListView.mCurReadyMinItemIndex, DataSourceMgr.Get.mTotalDataCount);
				LuaManager.Instance.CallFunction("CollectionUIModule.SetDiary_image", index);


				if (oldIndex != index) {
					mLoopListView.MovePanelToItemIndex(index, 0);
				}

				GameObject canvasWindow = GameObject.Find("CollectionUIModule");
				GameObject targetCollection = canvasWindow.transform.Find("collectionUI/ScrollViewRoot/PageOne").gameObject;
				targetCollection.SetActive(true);

				setLeftRightButton();
			} 
		}

		public void onRightClick()
		{
			if (right.activeSelf) {

				int oldIndex = index;
				index++;

				// The upper bound is mTotalDataCount itself, so at that index a right click gives
				// one past it, which clamps back.
				index = Mathf.Clamp(index, mLoopListView.mCurReadyMinItemIndex, DataSourceMgr.Get.mTotalDataCount);
				LuaManager.Instance.CallFunction("CollectionUIModule.SetDiary_image", index);

				if (oldIndex != index) {
					mLoopListView.MovePanelToItemIndex(index, 0);
				}

				GameObject canvasWindow = GameObject.Find("CollectionUIModule");
				GameObject targetCollection = canvasWindow.transform.Find("collectionUI/ScrollViewRoot/PageOne").gameObject;
				targetCollection.SetActive(true);

				setLeftRightButton();
			} 
		}

		/// <summary>
		/// Non-numeric text is ignored, and the parsed value goes to MovePanelToItemIndex without a
		/// range check.
		/// </summary>
		void OnJumpBtnClicked()
		{
			int index = 0;
			if (int.TryParse(mScrollToInput.text, out index) == false)
			{
				return;
			}
			mLoopListView.MovePanelToItemIndex(index, 0);
		}


		/// <summary>
		/// Adds the parsed amount, which may be negative, to the current count; for example, 10
		/// plus -3 gives 7, and any result outside 0 to TotalItemCount is dropped.
		/// </summary>
		void OnAddItemBtnClicked()
		{
			if (mLoopListView.ItemTotalCount < 0)
			{
				return;
			}
			int addCount = 0;
			if (int.TryParse(mAddItemInput.text, out addCount) == false)
			{
				return;
			}
			addCount = mLoopListView.ItemTotalCount + addCount;
			if (addCount < 0 || addCount > DataSourceMgr.Get.TotalItemCount)
			{
				return;
			}

			mLoopListView.SetListItemCount(addCount, false);
		}

		void OnSetItemCountBtnClicked()
		{
			int count = 0;
			if (int.TryParse(mSetCountInput.text, out count) == false)
			{
				return;
			}
			if (count < 0 || count > DataSourceMgr.Get.TotalItemCount)
			{
				return;
			}
			mLoopListView.SetListItemCount(count, false);
		}

		/// <summary>
		/// Uses the same bounds as the clamp, so an arrow is hidden exactly when a click on it
		/// could no longer move index.
		/// </summary>
		public void setLeftRightButton() {
			if(index <= mLoopListView.mCurReadyMinItemIndex) {
				left.SetActive(false);
			} else {
				left.SetActive(true);
			}

			if(index >= DataSourceMgr.Get.mTotalDataCount) {
				right.SetActive(false);
			} else {
				right.SetActive(true);
			}
		}

		/// <summary>
		/// Only index is reset; the list position and the arrows are left as they are.
		/// </summary>
		public void reset() {
			index = 0;
		}
	}
}
