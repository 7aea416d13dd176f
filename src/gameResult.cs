/*
 * Holds the level's game state and carries out each transition. setGameState ignores repeats, runs
 * the handler for the new state, and then stores it. Every handler reports the state to Lua
 * through sendStateToLua. Win and Lose also stop the ball, send analytics events, fire the
 * vibration, level-save and revive notices, and run isLuckFishSkip before their final callback.
 * Collisions of the target ball with colliders on the "Lose" or "Win" layers trigger those two
 * states. GameUI feeds the progress percentage in through setSlider.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class gameResult : SingletonMono<gameResult>
{
	public string jumpSound;

	public string landSound;

	private EGameState eGameState;

	private CSPublicSubscribeSystem reviveManagerCSPublicSubscribeSystem;

	private CSPublicSubscribeSystem zhendongCSPublicSubscribeSystem;

	private CSPublicSubscribeSystem LoadLevelCSPublicSubscribeSystem;

	private float progress;

	public Slider slider;

	public Text text;

	public ball target;

	private float length;

	private float curLength;

	public float starX = 0.439f;

	public float endX = 41f;

	public EGameState GameState => eGameState;

	/// <summary>
	/// The channel GameUI subscribes to for the "GameState_Win" notice published in GameState_Win.
	/// </summary>
	public CSPublicSubscribeSystem getPublicSubscribeSystem => cSPublicSubscribeSystem;

	public float Progress
	{
		get
		{
			return progress;
		}
		set
		{
			if (value != progress)
			{
				progress = value;
			}
		}
	}

	protected override void Awake()
	{
		base.Awake();
	}

	private void Start()
	{
		LoadLevelCSPublicSubscribeSystem = ((AdapterPublicSubscribeSystem.Instance.Get("LoadLevel", "CS") as CSPublicSubscribeSystem) ?? null);
		reviveManagerCSPublicSubscribeSystem = ((AdapterPublicSubscribeSystem.Instance.Get("ReviveManager", "CS") as CSPublicSubscribeSystem) ?? null);
		length = endX - starX;
		// Ball collision events are wired here, so target must be assigned before Start runs.
		target.collisionEnter2DEvent += OnTargetCollisionEnter2D;
		target.collisionExit2DEvent += OnTargetCollisionExit2D;
		setGameState(EGameState.Start);
		zhendongCSPublicSubscribeSystem = ((AdapterPublicSubscribeSystem.Instance.Get("ZhenDong", "CS") as CSPublicSubscribeSystem) ?? null);
	}

	protected override void OnDestroy()
	{
		AdapterPublicSubscribeSystem.Instance.Remove("gameResult".ToString(), "CS");
		AdapterPublicSubscribeSystem.Instance.Remove("gameResult".ToString(), "Lua");
		base.OnDestroy();
	}

	private void Update()
	{
	}

	public void setSlider(float progress)
	{
		// Stored as a 0–100 percentage and sent to Lua with every state report.
		Progress = Mathf.Clamp(progress, 0f, 100f);
	}

	public void OnTargetCollisionEnter2D(Collision2D collision, Collider2D foothold)
	{
		if (foothold != null && foothold.gameObject)
		{
			switch (LayerMask.LayerToName(foothold.gameObject.layer))
			{
			case "Lose":
				// A Lose-layer hit is ignored while the ball is invulnerable.
				if (!SingletonMono<ball>.Instance.isInvulnerable())
				{
					setGameState(EGameState.Lose);
				}
				break;
			case "Win":
				setGameState(EGameState.Win);
				break;
			}
		}
	}

	private void OnTargetCollisionExit2D(Collision2D collision, Collider2D foothold)
	{
	}

	public void setGameState(EGameState eGameState)
	{
		// Requests for the current state do nothing, so each handler runs once per change.
		if (this.eGameState == eGameState)
		{
			return;
		}
		switch (eGameState)
		{
		case EGameState.None:
			GameState_None();
			break;
		case EGameState.Start:
			GameState_Start();
			break;
		case EGameState.Playing:
			GameState_Playing();
			if (SingletonMono<Map>.Instance)
			{
				GameObject child = DisplayUtil.GetChild(SingletonMono<Map>.Instance.gameObject, "yujing", true);
				if (child)
				{
					child.SetActive(value: true);
				}
				Debug.LogError("yujing.............");
			}
			break;
		case EGameState.Win:
			GameState_Win();
			break;
		case EGameState.Lose:
			GameState_Lose();
			break;
		case EGameState.End:
			GameState_End();
			break;
		}
		// The field is updated after the handler runs. GameState_Win and GameState_Lose therefore
		// see the previous state in their guards, and they set the field themselves.
		this.eGameState = eGameState;
	}

	public void sendStateToLua(EGameState eGameState)
	{
		int currentIndex = SingletonMono<LoadLevel>.Instance.currentIndex;
		string yeMuName = CollectionUIScrollView.getYeMuName(currentIndex);
		Debug.LogError("mes:" + yeMuName);
		LuaManager.Instance.CallFunction("GameMain.sendStateToLua", eGameState.ToString(), Progress, yeMuName);
	}

	private void GameState_None()
	{
		sendStateToLua(EGameState.None);
	}

	private void GameState_Start()
	{
		sendStateToLua(EGameState.Start);
	}

	private void GameState_Playing()
	{
		sendStateToLua(EGameState.Playing);
	}

	private void GameState_Win()
	{
		// Returns early when the previous state is already Win or any state ordered after it in
		// the enum, which blocks a second win or a win after a loss. It also returns when either
		// singleton is missing.
		if (eGameState >= EGameState.Win || !SingletonMono<StarPropManage>.Instance || !SingletonMono<ball>.Instance)
		{
			return;
		}
		SingletonMono<StarPropManage>.Instance.StopAllCoroutines();
		SingletonMono<ball>.Instance.gameWin();
		string text = SingletonMono<LoadLevel>.Instance.currentIndex.ToString();
		HippoManager.sendEvent("result#win,level#" + text + ",level result#" + text + " win", "LevelResout");
		// Set before the notices below are published, so any listener reading GameState already
		// sees Win.
		eGameState = EGameState.Win;
		zhendongCSPublicSubscribeSystem.Publish("ContinuousZhenDong");
		LoadLevelCSPublicSubscribeSystem.Publish("SaveLevelCache");
		// win runs as the callback of isLuckFishSkip, which is where the Win state reaches Lua.
		CollectionUIScrollView.isLuckFishSkip(2, SingletonMono<UIGameScene>.Instance.getChapterIndex(), win);
		cSPublicSubscribeSystem.Publish("GameState_Win");
		target.enabled = false;
		target.stopRigidbody();
		LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
	}

	private void win()
	{
		SingletonMono<WebPrint>.Instance.getPublicSubscribeSystem.Publish("PrintScreen", EGameState.Win, 3);
		sendStateToLua(EGameState.Win);
	}

	private void GameState_Lose()
	{
		// A loss only counts while the previous state is ordered before Win.
		if (eGameState < EGameState.Win)
		{
			SingletonMono<ball>.Instance.gameLose();
			SingletonMono<StarPropManage>.Instance.StopAllCoroutines();
			string text = SingletonMono<LoadLevel>.Instance.currentIndex.ToString();
			HippoManager.sendEvent("result#lose,level#" + text + ",level result#" + text + " lose", "LevelResout");
			HippoManager.sendEvent("Lose", SingletonMono<LoadLevel>.Instance.currentIndex.ToString(), "GameState");
			SingletonMono<MapGeneration>.Instance.setBossHp();
			eGameState = EGameState.Lose;
			LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
			// The persistent death counter is incremented before it is passed on, so the first
			// death passes 1.
			int num = PlayerPrefs.GetInt(Singleton<DataVar>.Instance.dieCount, 0) + 1;
			PlayerPrefs.SetInt(Singleton<DataVar>.Instance.dieCount, num);
			CollectionUIScrollView.isLuckFishSkip(3, num, lose);
			target.enabled = false;
			target.stopRigidbody();
			sendStateToLua(EGameState.Lose);
			SingletonMono<ball>.Instance.Die();
		}
	}

	private void lose()
	{
		// Range with int bounds excludes the upper one, so num is 1 or 2 and the track is "die" or
		// "die2".
		int num = UnityEngine.Random.Range(1, 3);
		string main = "die";
		if (num > 1)
		{
			main += num;
		}
		SoundManager.Instance.PlayMusic(main);
		SingletonMono<WebPrint>.Instance.getPublicSubscribeSystem.Publish("PrintScreen", EGameState.Lose, num);
		reviveManagerCSPublicSubscribeSystem.Publish("OnEnableRePlay");
	}

	private void GameState_End()
	{
		sendStateToLua(EGameState.End);
	}

	public void reStart()
	{
	}

	public void nextStart()
	{
		SingletonMono<LoadLevel>.Instance.nextStart();
	}
}
