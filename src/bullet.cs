/*
 * On any trigger overlap, sets the bullet collider's trigger flag from whether the other object
 * shares its parent. Touching a ball on the Player layer that is not invulnerable sets the game
 * state to Lose.
 */
using UnityEngine;
public class bullet : MonoBehaviour
{
    private Collider2D collider2;

    private void Awake()
    {
        collider2 = GetComponent<Collider2D>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject)
        {
            Transform parent = collision.transform.parent;
            // True only when both transforms have the same parent, including both having none;
            // otherwise the collider turns solid.
            collider2.isTrigger  = parent == transform.parent;
        }


        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                ball ball = collision.gameObject.GetComponent<ball>();
                if (ball && !ball.isInvulnerable())
                {
                    SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
                }
            }
        }
    }
}
