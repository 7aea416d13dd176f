/*
 * Plays a three-coin fly-to-target animation with DOTween. Each coin's placed position is
 * recorded, all three collapse to the parent origin, then each one tweens out to its placed spot
 * and on to target. gold3 finishes last (0.2 + 0.37 = 0.57 s, against 0.5 s for gold1 and 0.45 s
 * for gold2). Its final callback destroys the effect object and asks Lua to refresh the counter.
 */
using DG.Tweening;
using UnityEngine;

public class goldEffect : MonoBehaviour
{
	public Transform target;

	public Transform gold1;

	public Transform gold2;

	public Transform gold3;

	private Vector3 gold1Pos;

	private Vector3 gold2Pos;

	private Vector3 gold3Pos;

	private void Start()
	{
		// World positions are captured before the coins are moved to the origin, so they serve as
		// the burst destinations.
		gold1Pos = gold1.position;
		gold2Pos = gold2.position;
		gold3Pos = gold3.position;
		gold3.transform.localPosition = (gold2.transform.localPosition = (gold1.transform.localPosition = Vector3.zero));
		gold3.gameObject.SetActive(value: true);
		gold2.gameObject.SetActive(value: true);
		gold1.gameObject.SetActive(value: true);
		gold1.DOMove(gold1Pos, 0.15f).OnComplete(delegate
		{
			gold1.DOMove(target.position, 0.35f);
		});
		gold2.DOMove(gold2Pos, 0.1f).OnComplete(delegate
		{
			gold2.DOMove(target.position, 0.35f);
		});
		gold3.DOMove(gold3Pos, 0.2f).OnComplete(delegate
		{
			gold3.DOMove(target.position, 0.37f).OnComplete(delegate
			{
				Object.Destroy(base.gameObject);
				LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon6_1", 1.5f);
			});
		});
	}
}
