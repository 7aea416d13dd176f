/*
 * Ground piece that opens and closes after a 2.5 s delay, switching its layer and animation. It
 * rebuilds its polygon collider while the player is inside its trigger. OnEnable schedules an
 * opening, and openend and closeend cancel any pending change and schedule the opposite state. A
 * player landing resets the ball's combo jump only while the piece is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class zheyangsan : Ground
{
    public bool open;
    private Animator Animator;
    private bool canUpdateBoxCollider = false;
    Coroutine coroutine;
    Coroutine openCoroutine;
    Coroutine closeendCoroutine;
    /// <summary>
    /// Trigger mode chosen by setTrigger or setCollision, and reapplied to the rebuilt collider.
    /// </summary>
    bool istriggers = false;
    public float changleTime = 7;

    public override void Awake()
    {
        base.Awake();
        Animator = GetComponent<Animator>();
	}

	public void OnEnable()
    {
        // Each enable schedules an opening 2.5 s later; disabling stops all pending coroutines.
        StartCoroutine(IEOpen());
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The flag is set true only when a Player-layer collider enters, and it is checked again
        // inside the rebuild coroutine.
        canUpdateBoxCollider = collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player");
        if (canUpdateBoxCollider)
        {
            upateBox();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        canUpdateBoxCollider = !(collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"));
    }

    public void upateBox()
    {
        // Stops any pending rebuild first, so only one runs at a time.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }
        coroutine = StartCoroutine(IEupateBox());
    }

    IEnumerator IEupateBox()
    {
        if (canUpdateBoxCollider)
        {
            // Destroy takes effect at the end of the frame, so the coroutine waits a frame before
            // adding the new collider. The new collider replaces slot 0 of collider2Ds and gets
            // the current trigger mode.
            Destroy(gameObject.GetComponent<PolygonCollider2D>());
            yield return null;
            collider = gameObject.AddComponent<PolygonCollider2D>();
            collider2Ds[0] = collider;
            foreach (var item in collider2Ds)
            {
                item.isTrigger = istriggers;
            }
        }
    }

    /// <summary>
    /// Cancels both pending transitions and closes after 2.5 s; closeend does the same but opens
    /// instead.
    /// </summary>
    public void openend()
    {
        if (openCoroutine != null)
        {
            StopCoroutine(openCoroutine);
            openCoroutine = null;
        }
        if (closeendCoroutine != null)
        {
            StopCoroutine(closeendCoroutine);
            closeendCoroutine = null;
        }
        closeendCoroutine = StartCoroutine(IEClose());
    }

    IEnumerator IEOpen()
    {
        yield return new WaitForSeconds(2.5f);
        // The open state uses the "element" layer; closing moves the object to "Default".
        gameObject.layer = LayerMask.NameToLayer("element");
        Debug.LogError("IEOpen");
        open = true;
        Animator.CrossFade("zheyangsan_open", 0);
    }

    IEnumerator IEClose()
    {
        yield return new WaitForSeconds(2.5f);
        gameObject.layer = LayerMask.NameToLayer("Default");
        Debug.LogError("IEClose");
        open = false;
        Animator.CrossFade("zheyangsan_close", 0);
    }

    public void closeend()
    {
        if (openCoroutine != null)
        {
            StopCoroutine(openCoroutine);
            openCoroutine = null;
        }
        if (closeendCoroutine != null)
        {
            StopCoroutine(closeendCoroutine);
            closeendCoroutine = null;
        }
        openCoroutine = StartCoroutine(IEOpen());
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            ball ne = collision.gameObject.GetComponent<ball>();
            if (open)
            {
                ne.ResetComboJump();
            }
        }
    }


    public override void setTrigger()
    {
        base.setTrigger();
        istriggers = true;
        foreach (var item in collider2Ds)
        {
            item.isTrigger = istriggers;
        }
    }

    public override void setCollision()
    {
        base.setCollision();
        istriggers = false;
        foreach (var item in collider2Ds)
        {
            item.isTrigger = istriggers;
        }
    }
}
