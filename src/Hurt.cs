/*
 * A Ground piece that plays hurt animations on impact. When a Player-layer ball lands on it while
 * MapGeneration has a boss, the outcome depends on the boss type. pangxie_Boss sends the ball back
 * to its start, and tree takes a hit and resets the combo jump. Any other boss takes a hit and
 * stops the ball, and the game is set to Win after a delay.
 */
using System.Collections;
using UnityEngine;

public class Hurt : Ground
{


    private Animator anim;

    public override void Awake()
    {
        base.Awake();
        // The Animator sits on the sibling child "finish" under the parent, not on this object.
        anim = DisplayUtil.GetChildComponent<Animator>(transform.parent.gameObject,"finish");
    }


    public override void DeviateImpact(Collision2D collision)
    {
        anim.CrossFade("hurt_Deviate", 0);
        base.DeviateImpact(collision);
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        anim.CrossFade("hurt_land", 0);
        
        IBoss boss = SingletonMono<MapGeneration>.Instance.getBoss();
        if (boss!=null && collision != null && collision.gameObject != null && collision.gameObject.layer == LayerMask.NameToLayer("Player")) {
            Debug.LogError("hurt_land");
            var ball = collision.gameObject.GetComponent<ball>();

            if ( ball != null) {
                if (boss  is pangxie_Boss)
                {
                    ball.ResetInitPosition();  
                    return;
                }else if (boss is tree)
                {
                    boss.hit();
                    ball.ResetComboJump();
                    return;
                }
                else
                {
                    boss.hit();
                    ball.StopSports();//让鱼弹住   
                }
                
                // Only the last branch reaches this line, because the pangxie_Boss and tree
                // branches return first.
                StartCoroutine(IDealy());
            }
        }
    }

    IEnumerator IDealy()
    {
        // WaitForSeconds uses scaled time, so pausing the time scale also holds back the Win.
        yield return new WaitForSeconds(2);
        SingletonMono<gameResult>.Instance.setGameState(EGameState.Win);
    }

}
