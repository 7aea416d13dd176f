/*
 * Ground used as a trigger zone that resets the ball's combo jump.
 */
using UnityEngine;

public class music : Ground {

    private void OnEnable()
    {
        // Set on every enable so the ball passes through and fires OnTriggerEnter2D.
        collider.isTrigger = true;

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        ball ball = collision.gameObject.GetComponent<ball>();
        if (ball)
        {
            ball.ResetComboJump();
        }
    }

}
