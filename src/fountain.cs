/*
 * Fountain ground that forces jumps. A ball on the Player layer landing on it or entering its
 * trigger gets compelJump2, while a deviating contact or leaving the trigger calls ResetComboJump.
 * jumpState is set false in Awake and changed only by openJumpState and closeJumpState.
 */
using UnityEngine;

public class fountain : Ground
{
    private bool jumpState;
    private ball ball;
    private void Awake()
    {
        base.Awake();
        jumpState = false;
    }

    public void openJumpState()
    {
        jumpState = true;
    }

    public void closeJumpState()
    {
        jumpState = false;
    }

    /// <summary>
    /// The solid landing path; it matches the trigger-enter path below, so either kind of contact
    /// forces the jump.
    /// </summary>
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                // The ball field is overwritten on every contact, so it holds the last ball seen.
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                    this.ball.compelJump2();
                }
            }
        }
    }

    /// <summary>
    /// A contact that Ground classes as deviating, rather than a landing, resets the ball's combo
    /// jump instead of forcing one.
    /// </summary>
    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                     this.ball.ResetComboJump();
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                    this.ball.compelJump2();
                }
            }
        }
    }

    /// <summary>
    /// Leaving the trigger has the same effect as a deviating contact.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                    this.ball.ResetComboJump();
                }
            }
        }
    }
}
