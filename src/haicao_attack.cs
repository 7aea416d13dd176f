/*
 * Tentacle platform that grabs the ball. Landing blocks jumping, starts the attack animation and a
 * countdown of clickTime seconds. Each "FishJumpGetMouseButtonDown0" input from InputManager
 * counts a click, shakes the camera and sends progress to Lua. Reaching needClickCount frees the
 * ball and stops the countdown. If the countdown finishes instead, the game is set to Lose unless
 * the ball is invulnerable.
 */
using System.Collections;
using UnityEngine;

public class haicao_attack : Ground
{
	private CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;

	private object GetMouseButtonDown0Fun;

	private ball ball;

	private Animator anim;

	private bool controller;

	private int ClickCount;

	private float clickTime = 5f;

	public float needClickCount = 20f;

	private void Start()
	{
		anim = GetComponent<Animator>();
		inputManagerCSPublicSubscribeSystem = (AdapterPublicSubscribeSystem.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem);
		if (inputManagerCSPublicSubscribeSystem != null)
		{
			GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", ContinuousClick);
		}
	}

	public void ContinuousClick()
	{
		if (controller)
		{
			// The shake uses the click count before the increment.
			SingletonMono<camera>.Instance.cameraShake(0.05f, ClickCount);
			// Progress is reported before counting. The call made on landing reports 0 and already
			// counts as one click, so with needClickCount 20 the player needs 19 more taps.
			LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", (float)ClickCount / needClickCount);
			ClickCount++;
			if (needClickCount <= (float)ClickCount)
			{
				// Stops coodDown, so a freed ball never reaches the Lose check at the end of that
				// coroutine.
				StopAllCoroutines();
				ball.CanJump = true;
				controller = false;
				ClickCount = 0;
				anim.CrossFade("tentacles_repel", 0f);
				SingletonMono<ZhenDong>.Instance.SmallZhenDong();
				LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
			}
		}
	}

	public override void LandImpact(Collision2D collision)
	{
		base.LandImpact(collision);
		// The controller flag makes a second contact during a grab do nothing.
		if (!controller && collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
		{
			ball = collision.gameObject.GetComponent<ball>();
			if (ball)
			{
				ball.CanJump = false;
				controller = true;
				ContinuousClick();
				StartCoroutine(coodDown());
				anim.CrossFade("tentacles_attack", 0f);
			}
		}
	}

	private IEnumerator coodDown()
	{
		controller = true;
		float tempTime = clickTime;
		// Counts down in whole seconds, so the default 5 gives about five seconds. It stops early
		// once the game is already lost.
		while (tempTime > 0f && SingletonMono<gameResult>.Instance.GameState != EGameState.Lose)
		{
			tempTime--;
			yield return new WaitForSeconds(1f);
		}
		// The count is cleared here, so with a positive needClickCount the check below always
		// holds. A successful release never gets here because StopAllCoroutines ends this
		// coroutine first.
		ClickCount = 0;
		if (needClickCount > (float)ClickCount && !ball.isInvulnerable())
		{
			SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
		}
		LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
	}

	protected void OnDestroy()
	{
		// Stops the countdown so it cannot set Lose after the platform is gone. It also closes the
		// Lua panel and detaches the input handler.
		StopAllCoroutines();
		LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
		if (inputManagerCSPublicSubscribeSystem != null)
		{
			inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
		}
	}
}
