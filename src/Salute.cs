/*
 * A one-shot firework. The first time the player's ball enters its trigger, it plays an explosion
 * sound, shows the explosion child, swaps the frame sprite and calls hit on the boss from
 * MapGeneration. If hit returns true, the game is set to Win two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Salute : Ground
{
    public Sprite openSprite;
    bool landed;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // landed is never reset, so only the first contact fires, even when the boss survives.
        if (!landed)
        {
            if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                ball ball = collision.gameObject.GetComponent<ball>();
                if (ball)
                {
                    landed = true;
                    SoundManager.Instance.PlaySound("explode_clip");
                    DisplayUtil.GetChild(transform.parent.gameObject, "2D_AirExplode_01", true).SetActive(true);
                    DisplayUtil.GetChild(transform.parent.gameObject, "dajiazi", true).GetComponent<SpriteRenderer>().sprite = openSprite;
                    IBoss iboss = SingletonMono<MapGeneration>.Instance.getBoss();
                    // The win is only scheduled when hit reports a kill; for pangxie_Boss that is
                    // the hit taken at hp 1.
                    if (iboss!=null && iboss.hit())
                    StartCoroutine(IDealy());
                }
            }
        }
        
    }


    IEnumerator IDealy()
    {
        yield return new WaitForSeconds(2);
        SingletonMono<gameResult>.Instance.setGameState(EGameState.Win);
    }
}
