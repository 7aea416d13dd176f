/*
 * Ground piece that runs once, when a ball on the Player layer first enters its trigger. It shows
 * the sibling mask object for one second, hides it and enables the Animator. After 0.75 s more it
 * makes the Rigidbody2D dynamic so physics moves it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class chuanmao : Ground
{
    private bool failed;
    private Animator animator;
    private GameObject mask;
    private Rigidbody2D rigidbody2;

    public override void Awake()
    {
        base.Awake();

        animator = GetComponent<Animator>();
        mask = DisplayUtil.GetChild(transform.parent.gameObject, "mask");
        rigidbody2 = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (!failed)
        {
            if (collision != null && collision.gameObject)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    je = collision.gameObject.GetComponent<ball>();
                    if (je)
                    {
                        // Set before the coroutine starts, so later trigger entries cannot restart
                        // the sequence.
                        failed = true;
                        StartCoroutine(starWarning());
                    }
                }
            }
        }
    }

    private IEnumerator starWarning()
    {
        mask.SetActive(true);
        yield return new WaitForSeconds(1);
        mask.SetActive(false);
        animator.enabled = true;
        yield return new WaitForSeconds(0.75f);
        // Physics takes over only after the 1 s warning and the 0.75 s animation lead-in.
        rigidbody2.bodyType = RigidbodyType2D.Dynamic;
    }
}
