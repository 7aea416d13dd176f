/*
 * Calls the ball singleton's dyeing with grey and 3 when an object on the Player layer that has a
 * ball component enters this trigger.
 */
using UnityEngine;

public class xianglu : Ground
{
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (null != collision)
        {
            if (null != collision.gameObject)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    ball temball = collision.gameObject.GetComponent<ball>();
                    if (temball)
                    {
                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (null != collision)
        {
            if (null != collision.gameObject)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    ball temball = collision.gameObject.GetComponent<ball>();
                    if (temball)
                    {
                        // The collider's own ball component only decides whether the call is made.
                        // The call itself goes to SingletonMono<ball>.Instance.
                        SingletonMono<ball>.Instance.dyeing(Color.grey, 3f);
                    }
                }
            }
        }
    }
}
