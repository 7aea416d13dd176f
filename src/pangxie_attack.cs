/*
 * After 0.25 seconds, slides its parent to local x 20 over one second at constant speed, then
 * destroys its grandparent.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class pangxie_attack : Ground
{
    private IEnumerator Start()
    {
        yield return new WaitForSeconds(0.25f);
        transform.parent.DOLocalMoveX(20, 1).SetEase(Ease.Linear).OnComplete(delegate {
            Destroy(transform.parent.parent.gameObject);
        });
    }
}
