/*
 * Drives the in-level progress bar. Init reads the level's start and end positions from Map, finds
 * the bar image and label among this object's children, and subscribes to gameResult's
 * "GameState_Win" notice. Each frame, Update turns the ball's x position into a fill fraction and
 * passes it to gameResult as a whole percentage. On a win the bar is filled, the subscription is
 * dropped and updating stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUI : SingletonMono<GameUI>
{
	/// <summary>
	/// Handle returned by Subscribe. GameState_Win passes it back to RemoveLitener so the win
	/// handler is detached.
	/// </summary>
	private object GameState_WinFun;

	private Image progressBar_image;

	private Text progressBar_text;

	public Vector3 startPos;

	public Vector3 endPos;

	/// <summary>
	/// Update does nothing until Init sets this, so Init must run first, and only when a Map
	/// exists.
	/// </summary>
	private bool init;

	private int levelCount;

	private CSPublicSubscribeSystem gameResultCSPublicSubscribeSystem;

	public ball _ball => SingletonMono<ball>.Instance;

	protected override void Awake()
	{
		base.Awake();
	}

	private void Start()
	{
	}

	public void Init()
	{
		gameResultCSPublicSubscribeSystem = SingletonMono<gameResult>.Instance.getPublicSubscribeSystem;
		GameState_WinFun = gameResultCSPublicSubscribeSystem.Subscribe("GameState_Win", GameState_Win);
		if (SingletonMono<Map>.Instance)
		{
			startPos = SingletonMono<Map>.Instance.startPos;
			endPos = SingletonMono<Map>.Instance.endPos;
			progressBar_image = DisplayUtil.GetChild(base.gameObject, "progressBar_image", true).GetComponent<Image>();
			progressBar_text = DisplayUtil.GetChild(base.gameObject, "progressBar_text", true).GetComponent<Text>();
			int num = SingletonMono<LoadLevel>.Instance.currentIndex - 1;
			progressBar_text.text = LoadLevel.getLevelName(SingletonMono<LoadLevel>.Instance.currentIndex);
			// num is the current index minus one, so index 1 or lower gets the smaller 37 font and
			// later levels get 57.
			progressBar_text.fontSize = ((num > 0) ? 57 : 37);
			progressBar_image.fillAmount = 0f;
			init = true;
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	public void GameState_Win()
	{
		progressBar_image.fillAmount = 1f;
		gameResultCSPublicSubscribeSystem.RemoveLitener(GameState_WinFun);
		init = false;
	}

	private void Update()
	{
		// Equal start and end positions are skipped so the fraction below never divides by a zero
		// span.
		if (init && !startPos.Equals(endPos) && _ball)
		{
			float num = endPos.x - startPos.x;
			float num2 = endPos.x - _ball.transform.position.x;
			// The fraction covered along x. With start x 0, end x 40 and the ball at 10: (40 - 30)
			// / 40 = 0.25.
			float num3 = (num - num2) / num;
			progressBar_image.fillAmount = num3;
			if (SingletonMono<gameResult>.Instance)
			{
				// 0.25 becomes 25. setSlider clamps the value to 0–100, so a ball before the start
				// or past the end still gives a bounded value.
				SingletonMono<gameResult>.Instance.setSlider(Mathf.Floor(num3 * 100f));
			}
		}
	}
}
