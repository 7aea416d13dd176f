/*
 * Base behaviour for platforms the ball lands on. Start waits until the Map singleton exists and
 * then registers the platform with it. While a Player-layer ball is in contact, it is reparented
 * under the platform's parent so it travels with it, and on exit it goes back to its previous
 * parent. Landing also publishes this platform's "resetPos" Revive point to ReviveManager when
 * that point is enabled. Subclasses hook in through LandImpact, DeviateImpact, canDestroy and
 * onStart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ground : MonoBehaviour, IFoothold
{
	public Collider2D collider;

	private Transform ballParent;

	private Transform oldBallParent;

	/// <summary>
	/// The ball currently in contact. Subclasses also set it in their own collision handlers.
	/// </summary>
	protected ball je;

	private Vector3 localScale;

	private Revive revive;

	private CSPublicSubscribeSystem reviveManagerCSPublicSubscribeSystem;

	/// <summary>
	/// Colliders switched together by setTrigger and setCollision. Destroyed entries are skipped.
	/// </summary>
	public List<Collider2D> collider2Ds = new List<Collider2D>();

	protected bool canSetParent = true;

	public virtual void Awake()
	{
		collider = GetComponent<Collider2D>();
		// Looks for a sibling named "resetPos" under the same parent. When none exists, revive
		// stays null and landing publishes nothing.
		Transform transform = base.transform.parent.Find("resetPos");
		if (transform)
		{
			revive = transform.GetComponent<Revive>();
		}
	}

	private IEnumerator Start()
	{
		reviveManagerCSPublicSubscribeSystem = (AdapterPublicSubscribeSystem.Instance.Get("ReviveManager", "CS") as CSPublicSubscribeSystem);
		// Polls once per frame because the Map singleton may be created after this platform.
		while (!SingletonMono<Map>.Instance)
		{
			yield return null;
		}
		SingletonMono<Map>.Instance.addGround(this);
		onStart();
	}

	protected virtual void onStart()
	{
	}

	public virtual void DeviateImpact(Collision2D collision)
	{
		if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
		{
			ballOut();
		}
	}

	public virtual void LandImpact(Collision2D collision)
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		// Subclass landing logic runs before the ball is reparented, and it runs for any collider,
		// not only the player.
		LandImpact(collision);
		if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
		{
			je = collision.gameObject.GetComponent<ball>();
			if (je)
			{
				je.CollisionEnter(collision, collider);
				// The previous parent is saved before reparenting so OnCollisionExit2D and
				// ballOut2 can put the ball back.
				oldBallParent = je.transform.parent;
				je.transform.SetParent(base.transform.parent);
				try
				{
					if (revive && revive.isEnable)
					{
						// Sends the revive point's world position so a revive can start from this
						// platform.
						reviveManagerCSPublicSubscribeSystem.Publish("addRevive", revive.transform.position);
					}
				}
				catch (System.Exception exception)
				{
					System.Console.WriteLine(exception);
					throw;
				}
			}
		}
	}

	public virtual void OnCollisionExit2D(Collision2D collision)
	{
		// DeviateImpact runs first. If a subclass's canDestroy returns true, ballOut has already
		// moved the ball to Map's ball parent and cleared je. The lines below then reparent it to
		// the saved parent.
		DeviateImpact(collision);
		if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
		{
			je = collision.gameObject.GetComponent<ball>();
			if (je)
			{
				je.CollisionExit(collision, collider);
				je.transform.SetParent(oldBallParent);
			}
			je = null;
		}
	}

	public void ballOut()
	{
		// In the base class canDestroy is false, so this only acts in subclasses that override it.
		if (je && canDestroy())
		{
			je.transform.SetParent(SingletonMono<Map>.Instance.getBallParent());
			je = null;
		}
	}

	public static void ballJumpResetParent()
	{
		SingletonMono<ball>.Instance.transform.SetParent(SingletonMono<Map>.Instance.getBallParent());
		// Besides detaching, the static call forces the ball's scale to 1.25 on every axis.
		SingletonMono<ball>.Instance.transform.localScale = Vector3.one * 1.25f;
	}

	public void ballOut2()
	{
		if (je)
		{
			je.transform.SetParent(oldBallParent);
			je.transform.localScale = localScale;
			je = null;
		}
	}

	public virtual bool canDestroy()
	{
		return false;
	}

	public virtual void setTrigger()
	{
		foreach (Collider2D collider2D in collider2Ds)
		{
			if (collider2D)
			{
				collider2D.isTrigger = true;
			}
		}
	}

	public virtual void setCollision()
	{
		foreach (Collider2D collider2D in collider2Ds)
		{
			if (collider2D)
			{
				collider2D.isTrigger = false;
			}
		}
	}
}
