/*
 * Coin pickup built on Ground. When a Player-layer ball enters the trigger, the saved gold total
 * under "getGoldKey", the same key goldManager uses, goes up by one. The coin's grandparent object
 * is destroyed. The ball's screen position is mapped from the main camera onto the UI camera so
 * the gold effect appears over it.
 */
using UnityEngine;

public class gold : Ground
{
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision == null || !collision.gameObject || collision.gameObject.layer != LayerMask.NameToLayer("Player"))
		{
			return;
		}
		base.je = collision.gameObject.GetComponent<ball>();
		if (base.je)
		{
			int num = PlayerPrefs.GetInt("getGoldKey", 0);
			num++;
			PlayerPrefs.SetInt("getGoldKey", num);
			Object.Destroy(base.transform.parent.parent.gameObject);
			// Converts to viewport space first so the point is independent of either camera's
			// position and size.
			Vector3 position = Camera.main.WorldToViewportPoint(SingletonMono<ball>.Instance.transform.position);
			Vector3 arg = Singleton<UIManager>.Instance.UICamera.ViewportToWorldPoint(position);
			LuaManager.Instance.CallFunction("CommonUIModule.ShowGoldEffect", arg);
		}
	}
}
