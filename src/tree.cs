/*
 * Runs a boss fight in which the player must click a set number of times before a timer runs out.
 * hit arms the fight once: it starts coodDown, enables the collider and moves the fire object onto
 * the ball, and clicks then reach ContinuousClick through the input subscription. A win makes the
 * body dynamic, and its next landing builds the win result. A time-out builds the lose result
 * instead. buildSecondchapters plays the matching animation and then reports the state. Each
 * frame, Move also slides the grandparent across the screen according to gameResult progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tree : Ground, IBoss
{
    private Camera main;

    private CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    private object GetMouseButtonDown0Fun;

    private Rigidbody2D rigidbody2;
    public Sprite onSprite;
    public Sprite downSprite;

    public SpriteRenderer image;

    public CapsuleCollider2D capsuleCollider;
    private SpineUITool spineTool;

    private Transform fire;
    private bool isOwlPlayed = false;

    private bool controller = false;

    private ResourceInfo resInfo;
    private GameObject secondchaptersGo;
    private string animName;
    private EGameState gameState;

    private float treeProgress = 1;
    private Vector3 cachePos = Vector3.zero;
    private int neetClickCount = 30;
    /// <summary>
    /// Seconds allowed. coodDown counts a copy down in 0.5 s steps and sets this to 0 at the
    /// time-out, which makes isLose true.
    /// </summary>
    private int lastTime = 15;

    public int Hp { get; set; }

    void Awake()
    {
        base.Awake();
        main = Camera.main;
        SingletonMono<MapGeneration>.Instance.addBosses(this);
        rigidbody2 = GetComponent<Rigidbody2D>();
        // The tree stays kinematic with its collider off until hit arms it. It becomes dynamic
        // only on a win.
        rigidbody2.bodyType = RigidbodyType2D.Kinematic;
        capsuleCollider = GetComponent<CapsuleCollider2D>();
        capsuleCollider.enabled = false;
        StopAllCoroutines();
        fire = DisplayUtil.GetChild(transform.parent.parent.gameObject, "fire").transform;
    }

    void Start()
    {
        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", ContinuousClick);
        }
    }

    private void OnDestroy()
    {
        if (spineTool) Destroy(spineTool.gameObject);
        if (fire) Destroy(fire.gameObject);
        StopAllCoroutines();
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
        }
    }

    public bool hit()
    {
        if (controller) return false;
        controller = true;
        StartCoroutine(coodDown());
        capsuleCollider.enabled = true;
        // The Lua progress bar receives 1 - remaining/30, which is 0 at the start while 30 clicks
        // remain.
        LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", new object[] { 1 - (float)neetClickCount / (float)30 });
        fire.gameObject.SetActive(true);
        // Once the fire object is reparented onto the ball, destroying the tree's objects no
        // longer removes it. That is why OnDestroy destroys it explicitly.
        fire.SetParent(ball.Instance.transform);
        fire.transform.localScale = Vector3.one;
        fire.transform.localPosition = Vector3.zero;
        return true;
    }

    public bool moveing()
    {
        return true;
    }


    public bool isFishCanJump()
    {
        return !controller;
    }

    // Update is called once per frame
    void Update()
    {
        if (main)
        {
            Move();
            playOwlAnimation();
        }
    }

    public float TreeProgress
    {
        get { return treeProgress; }
    }

    void Move()
    {
        // Progress is scaled by 0.01. For example, a Progress of 40 gives 0.6, which places the
        // target at 60% of the screen width at mid height. With no gameResult the value stays 1,
        // the right edge.
        treeProgress = gameResult.Instance == null ? 1 : 1 - gameResult.Instance.Progress * .01f;
        Vector3 pos = main.ScreenToWorldPoint(new Vector3(Screen.width * TreeProgress, Screen.height * .5f));
        // The cached target is refreshed only when the new target is more than 0.5 world units
        // away horizontally.
        if (Mathf.Abs(pos.x - transform.parent.parent.position.x)>.5f)
        {
            cachePos = pos;
        }
        
        // At progress 1 the object snaps to the target. Otherwise it eases toward it by a factor
        // of twice the frame time.
        if (treeProgress == 1)
        {
            transform.parent.parent.position = pos;
        }
        else if (transform.parent.parent.position != cachePos)
        {
            transform.parent.parent.position = Vector3.Lerp(transform.parent.parent.position, pos, Time.deltaTime * 2);
        }
    }

    void playOwlAnimation()
    {
        if (!isOwlPlayed && TreeProgress < .5f)
        {
            isOwlPlayed = true;
            DisplayUtil.GetChild(transform.parent.gameObject, "owlAwake").SetActive(true);
            DisplayUtil.GetChild(transform.parent.gameObject, "owlSleep").SetActive(false);
        }
    }

    public bool isLose
    {
        get { return lastTime <= 0; }
    }

    public bool isWin
    {
        get { return neetClickCount <= 0 && !isLose; }
    }
    
    public void ContinuousClick()
    {
        // maxClickCount is read before the decrement, so the shake grows as clicks run out. With
        // 30 left it is (1 - 29/30) * 100 ≈ 3.3, and with 2 left it is (1 - 1/2) * 100 = 50.
        float maxClickCount = neetClickCount;
        if (controller)
        {
            neetClickCount--;
            if(neetClickCount>0)
            {
                SingletonMono<camera>.Instance.cameraShake(.1f, (1-(neetClickCount / maxClickCount)) * 100);
                SingletonMono<ZhenDong>.Instance.SmallZhenDong();
                LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", new object[] { 1 - (float)neetClickCount / (float)30 });
            }
                

            // On the final click the body turns dynamic so physics moves it. Its next landing then
            // reports the win through LandImpact.
            if (isWin)
            {
                rigidbody2.bodyType = RigidbodyType2D.Dynamic;
                LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2", new object[0]);
            }
        }
    }

    IEnumerator coodDown()
    {
        // Counting down a copy keeps lastTime at its full value until the time-out. With 15, the
        // loop needs 30 half-second steps before tempTime reaches 0.
        float tempTime = lastTime;
        while (neetClickCount > 0)
        {
            if (tempTime <= 0)
            {
                lastTime = 0;
                animName = "shengli2";
                gameState = EGameState.Lose;
                buildSecondchapters();
                LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2", new object[0]);
                StopAllCoroutines();
            }
            yield return new WaitForSeconds(.5f);
            tempTime -=.5f;
            float progress = tempTime / (float)lastTime;
            if (gameResult.Instance.GameState == EGameState.Lose)
            {
                StopAllCoroutines();
                yield break;
            }
        }
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (controller)
        {
            // A landing while armed is treated as the win. IDelayWin builds the result one frame
            // later.
            StartCoroutine(IDelayWin());
        }
    }

    IEnumerator IDelayWin()
    {
        yield return null;
        animName = "shengli02";
        gameState = EGameState.Win;
        buildSecondchapters();
    }

    private void buildSecondchapters()
    {
        // resInfo is set on the first call, so only the first of the win and lose paths loads the
        // result animation. A later call retries only if the lookup returned null.
        if (resInfo == null)
        {
            resInfo = ResourceManager.getInfoById("secondchapters");
            if (resInfo != null)
            {
                LoaderManager.instance().loadInfo(resInfo, onLoadUIGameScene);
            }
            else
            {
                LogUtil.debug("加载UIGameScene失败");
            }
        }
    }

    private void onLoadUIGameScene(ResourceInfo info)
    {
        AssetBundleInfo bundleInfo = info as AssetBundleInfo;
        if (bundleInfo != null)
        {
            GameObject bundleGo = bundleInfo.assetBundle.LoadAsset<GameObject>(info.id);
            secondchaptersGo = Instantiate(bundleGo);
            Singleton<UIManager>.Instance.LayerChange(secondchaptersGo, EnumLayer.PopWindow);
            secondchaptersGo.transform.position = Vector3.zero;
            secondchaptersGo.transform.position = Vector3.zero;
            secondchaptersGo.transform.localScale = Vector3.one;
            SpineUITool spineUITool = secondchaptersGo.GetComponent<SpineUITool>();
            spineUITool.PlayAnim(animName, false);
            spineUITool.RegisterEvent(AnimationType.OnComplete, s =>
            {
                // The game state is reported only once the animation completes, and then the
                // instance is destroyed.
                gameResult.Instance.setGameState(gameState);
                Destroy(secondchaptersGo);
            });
        }
    }
}
