/*
 * Ground piece launched by a ball on the Player layer landing on it while je is unset and flyed is
 * false. fly waits, enables the second collider, sets the static flying flag that makes the camera
 * snap, turns the body dynamic and pushes it with force (1500, 1000). It then steps feijisheng
 * through sheng2 and sheng3 and clears the flag. Awake and OnDestroy also clear flying, since
 * every instance shares it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class feiji : Ground
{
	private SpriteRenderer feijisheng;
	private SpriteRenderer feijigun;

	private Rigidbody2D rigidbody;

	public Sprite sheng1;
	public Sprite sheng2;
	public Sprite sheng3;
	public Vector3 force;
	public bool flyed;
	public static bool flying;

	public override void Awake()
	{
		base.Awake();

		feijisheng = DisplayUtil.GetChild(transform.parent.gameObject, "feijisheng").GetComponent<SpriteRenderer>();
		feijigun = DisplayUtil.GetChild(transform.parent.gameObject, "feijigun").GetComponent<SpriteRenderer>();
        rigidbody = GetComponent<Rigidbody2D>();

		feijisheng.sprite = sheng1;
		flying = false;
    }

	public override void LandImpact(Collision2D collision)
	{
		base.LandImpact(collision);
		if (collision != null && collision.gameObject)
		{
			if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
			{
				if(!je && !flyed)
				{
					// Set before the 0.7 s wait, so repeated contacts during the wait cannot start
					// a second launch.
					flyed = true;
					StartCoroutine(fly(collision));
				}
            }
        }
    }

	IEnumerator fly(Collision2D collision)
    {
		yield return new WaitForSeconds(0.7f);
		collider2Ds[1].enabled = true;
        yield return new WaitForSeconds(0.05f);
        // The camera snaps only between here and the last step, about 0.2 s.
        flying = true;
        je = collision.gameObject.GetComponent<ball>();
        rigidbody.bodyType = RigidbodyType2D.Dynamic;
		rigidbody.AddForce(new Vector3(1500, 1000));
		yield return new WaitForSeconds(0.1f);
        feijisheng.sprite = sheng2;
        yield return new WaitForSeconds(0.1f);
        feijisheng.sprite = sheng3;
        flying = false;
    }

    private void OnDestroy()
    {
        flying = false;
    }
}
