/*
 * A collectible star. On Start it destroys its root object (two levels up) if
 * CollectionUIScrollView.isCollectionLock reports true for its numeric id. When the player enters
 * its trigger, it plays a sound, calls unCollectionLock with the id and "True", then runs a
 * fade-and-rise effect that ends by destroying the same root.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Prop : MonoBehaviour, IProp
{
    public string id;
    private Animator animator;
    private SpriteRenderer collect;
    CircleCollider2D circleCollider;
    private void Start()
    {
        // id must parse as an integer, or int.Parse throws here and at collection time.
        if(CollectionUIScrollView.isCollectionLock(int.Parse(id)))
        {
            Destroy(transform.parent.parent.gameObject);
        }
        animator = transform.parent.GetComponent<Animator>();
        collect = DisplayUtil.GetChildComponent<SpriteRenderer>(animator.gameObject, "Collection");
        circleCollider = GetComponent<CircleCollider2D>();
    }

    public void DeviateImpact(Collider2D collider2D)
    {
        
    }

    public void LandImpact(Collider2D collider2D)
    {
        if (collider2D)
        {
            GameObject other = collider2D.gameObject;
            if (other && other.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                SoundManager.Instance.PlaySound("starsound");
                DeviateImpact(collider2D);
                CollectionUIScrollView.unCollectionLock(int.Parse(id), true.ToString());

                StartCoroutine(playEffect());
            }
        }

    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        LandImpact(collision);
    }
    IEnumerator playEffect()
    {
        // Disabling the collider first stops further trigger entries from collecting again while
        // the effect plays.
        circleCollider.enabled = false;
        animator.enabled = true;
        yield return new WaitForSeconds(.25f);
        collect.DOFade(0, 0.5f);
        // The sprite rises to local y 5 while fading over 0.5 seconds, and only then is the root
        // destroyed.
        collect.transform.DOLocalMoveY(5, 0.5f).OnComplete(() => {
            Destroy(transform.parent.parent.gameObject);
        });
    }
   
}
