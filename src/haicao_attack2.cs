/*
 * Platform that waits 0.25 s, then slides its parent linearly to local x -20 over 3 s and destroys
 * its grandparent. It switches off its own collider when the ball lands, so the ball falls through
 * it.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class haicao_attack2 : Ground
{
	private IEnumerator Start()
	{
		yield return new WaitForSeconds(0.25f);
		base.transform.parent.DOLocalMoveX(-20f, 3f).SetEase(Ease.Linear).OnComplete(delegate
		{
			Object.Destroy(base.transform.parent.parent.gameObject);
		});
	}

	public override void LandImpact(Collision2D collision)
	{
		base.LandImpact(collision);
		// Only landings by an object that carries a ball component disable the collider.
		if (collision.gameObject.GetComponent<ball>())
		{
			GetComponent<Collider2D>().enabled = false;
		}
	}
}
