/*
 * A star pickup that reacts when the player touches its trigger. On contact it plays a star sound,
 * destroys the object two levels up from itself, and then reports the hit to StarPropManage. It
 * reports only while the game state is Start or Playing, so a star touched in any other state just
 * vanishes.
 */
using UnityEngine;

public class starProp : MonoBehaviour,IProp
{
    public Collider2D mcollider;
    void Awake()
    {
        mcollider = GetComponent<Collider2D>();
    }
    public void DeviateImpact(Collider2D collider2D)
    {
        // Outside the Start and Playing states the star gives no gold and adds nothing to the
        // count.
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start ||
            SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
        {
            if (collider2D)
            {
                GameObject gameObject = collider2D.gameObject;
                // Only objects on the "Player" layer count, so other bodies passing through the
                // trigger have no effect.
                if (gameObject && gameObject.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    SingletonMono<StarPropManage>.Instance.Collision(collider2D, mcollider);
                }

            }
        }
    }

    public void LandImpact(Collider2D collider2D)
    {
        if (collider2D)
        {
            GameObject gameObject = collider2D.gameObject;
            if (gameObject && gameObject.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                SoundManager.Instance.PlaySound("starsound");
                // Unity carries out Destroy at the end of the frame, so the call below still runs
                // with this component and its collider in place.
                Destroy(this.gameObject.transform.parent.parent.gameObject);
                DeviateImpact(collider2D);
            }

        }
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        LandImpact(collision);
    }
}
