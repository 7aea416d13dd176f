/*
 * Shrinks this object when an OnDown touch event fires and tweens it back on an OnExit event, over
 * 0.1 seconds each. Start registers both handlers with the shared listener.
 */
using DG.Tweening;
using UnityEngine;

public class OnExit : MonoBehaviour
{
	GameObject Obj;
	public Vector3 ItemClick2Scale = Vector3.one;
	/// <summary>
	/// Default pressed scale is 0.75 on each axis.
	/// </summary>
	public Vector3 ItemClick1Scale = Vector3.one*0.75f;
	// Use this for initialization
	void Start ()
	{
		EventTriggerListener.Get(this.gameObject).SetEventHandle(EnumTouchEventType.OnDown, ItemClick1);
		EventTriggerListener.Get(this.gameObject).SetEventHandle(EnumTouchEventType.OnExit, ItemClick2);
	}

	void ItemClick2(GameObject _listener, object _args, params object[] _params)
	{
		_listener.transform.transform.DOScale(ItemClick2Scale,0.1f);
	}
	
	
	
	void ItemClick1(GameObject _listener, object _args, params object[] _params)
	{
		_listener.transform.transform.DOScale(ItemClick1Scale,0.1f);
	}
	
	private void OnEnable()
	{
		// A near-instant tween restores the rest scale, so an object disabled while shrunk
		// reappears at full size.
		transform.gameObject.transform.DOScale(ItemClick2Scale,0.01f);

	}

	private void OnDisable()
	{
		
	}
	
	
	
	
	
	
}
