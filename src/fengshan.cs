/*
 * Fan area. A ball entering the trigger is stored and the sibling fengshan Animator is enabled;
 * leaving clears both. While a ball is stored, LateUpdate calls its AddResistance once per frame.
 */
using UnityEngine;

public class fengshan : Ground
{
    private ball tirggerBall;

    private Animator animator;


    public override void Awake()
    {
        base.Awake();

        animator = DisplayUtil.GetChildComponent<Animator>(transform.parent.gameObject, "fengshan");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // There is no layer check here, so any collider whose object has a ball component counts.
        ball enteredBall = collision.gameObject.GetComponent<ball>();
        if (enteredBall)
        {
            tirggerBall = enteredBall;
            animator.enabled = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        ball exitedBall = collision.gameObject.GetComponent<ball>();
        if (exitedBall)
        {
            animator.enabled = false;
            tirggerBall = null;
        }
    }

    private void LateUpdate()
    {
        if (tirggerBall)
        {
            tirggerBall.AddResistance();
        }
    }
}
