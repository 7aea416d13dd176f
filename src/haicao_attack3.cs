/*
 * One-shot platform. A ball landing on it disables the collider, stops the ball's movement and
 * shakes its rotation for 1 s. When the shake ends, the ball's movement and combo jump are
 * restored. The ball is also moved back to its map parent and the platform destroys itself at
 * once.
 */
using DG.Tweening;
using UnityEngine;

public class haicao_attack3 : Ground
{
	public override void LandImpact(Collision2D collision)
	{
		base.LandImpact(collision);
		base.je = collision.gameObject.GetComponent<ball>();
		if (base.je)
		{
			GetComponent<Collider2D>().enabled = false;
			base.je.StopSports();
			base.je.transform.DOShakeRotation(1f, 45f, 10, 90f, fadeOut: true).OnComplete(delegate
			{
				base.je.StartSport();
				base.je.ResetComboJump();
			});
			// Detaches the ball before this object is destroyed, so the ball is not destroyed
			// along with it.
			SingletonMono<Map>.Instance.ResetBallParent();
			Object.Destroy(base.gameObject);
		}
	}
}
