/*
 * Drives the player ball of a jumping game. A "FishJumpGetMouseButtonDown0" input event calls
 * jump(), which is gated by a 0.2-second realtime cooldown and a per-flight combo limit. Each jump
 * starts coroutines that zero the velocity, push the Rigidbody2D with AddForce and tween its
 * rotation with DOTween. Collision calls routed through CollisionEnter and CollisionExit reset the
 * combo on "element" colliders, swap sprites and toggle the Conversion component. Subscriptions
 * made in OnEnable are removed in OnDisable, and the skill object chosen by ChangleFishState
 * receives win, lose and jump effect calls.
 */
using DG.Tweening;
using DG.Tweening.Core;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ball : SingletonMono<ball>
{
    /// <summary>
    /// Set only by ChangleFishState: a Fish1001SupJumpSkill for Fish1001, a Fish1003SupJumpSkill
    /// for Fish1002, and null for any other state.
    /// </summary>
    private FishSupJumpSkill jumpSkill;
    public EFishState eFishState;
    /// <summary>
    /// Runs on every jump force application, while beSmall runs on every landing, so the Conversion
    /// component alternates ExitFloor and EnterFloor. Both do nothing when the object has no
    /// Conversion.
    /// </summary>
    public void beBig()
    {
        if (conversion)
            conversion.ExitFloor();
    }
    public void beSmall()
    {
        if (conversion)
            conversion.EnterFloor();
    }

    bool isSmall = true;

    private bool invulnerable = false;

    /// <summary>
    /// When true, jump ignores jumpCount and the canJump flag, does not raise curComboJump, uses
    /// getInfiniteJumpForce, and skips the stuck check.
    /// </summary>
    bool infiniteJump = false;

    SpriteRenderer maskSprite;

    /// <summary>
    /// Realtime of the last accepted jump, compared in CanJump to enforce the 0.2-second cooldown.
    /// </summary>
    float jumpTime;

    private void PlayLand()
    {
        shadow.gameObject.SetActive(false);
        SoundManager.Instance.PlaySound(landSound);
    }

    private void PlayJump()
    {
        shadow.gameObject.SetActive(true);
        SoundManager.Instance.PlaySound(jumpSound);
    }

    public string landSound;
    public string jumpSound;
    Conversion conversion;
    bool enableBox = false;
    public AudioClip landAudioClip;
    public AudioClip jumpAudioClip;

    /// <summary>
    /// Inspector forces and the gravity scale are copied here so that ResetForce and
    /// resetGravityScale can restore them after temporary changes. The shadow is looked up under
    /// the parent object, so the ball is expected to sit beside a "shadow" child.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        ChangleFishState(EFishState.norFish);

        rigidbody = GetComponent<Rigidbody2D>();
        myGrayityScale = rigidbody.gravityScale;
        sr = transform.Find("ball (1)").GetComponent<SpriteRenderer>();
        conversion = GetComponent<Conversion>();
        onTheFloot = false;
        maskSprite = DisplayUtil.GetChild(gameObject, "mask", true).GetComponent<SpriteRenderer>();
        UpForce = upForce;
        RightForce = rightForce;

        shadow = DisplayUtil.GetChildComponent<shadow>(transform.parent.gameObject, "shadow");
        shadow.gameObject.SetActive(false);
    }

    public bool onTheFloot;
    public bool jumped;
    public int jumpCount;
    public int curComboJump;
    Rigidbody2D rigidbody;
    public bool jumping;
    /// <summary>
    /// Added to the y coordinate in InitPos and ResetInitPosition, so the ball spawns 0.8 units
    /// above the given point.
    /// </summary>
    private float offsetY = 0.8f;

    private bool canJump = true;

    /// <summary>
    /// Multiplies the vertical force of AddJumpForce(bool) and the parameterless AddSuperJumpForce;
    /// ChangUpRatio sets it.
    /// </summary>
    private float upRatio = 1f;

    /// <summary>
    /// Runs as a coroutine: it sets the landed sprites and starts the camera setup, then polls each
    /// frame until GameUI.Instance exists before calling Init.
    /// </summary>
    private IEnumerator Start()
    {
        setSprite(sr, enterSprite);
        setSprite(maskSprite, maskEnterSprite);
        beBig();

        StartCoroutine(IDealySetCameraPos());
        SingletonMono<gameResult>.Instance.getPublicSubscribeSystem.Subscribe("GameState_Win", new MyAction(this.win));

        while (!GameUI.Instance)
            yield return null;

        GameUI.Instance.Init();
    }

    private IEnumerator IDealySetCameraPos()
    {
        yield return null;
        yield return SingletonMono<camera>.Instance.setCameraPos();
    }

    public Text text;
    public int rotateCount;
    public Sprite enterSprite;
    public Sprite exitSprite;
    public Sprite maskEnterSprite;
    public Sprite maskExitSprite;
    public SpriteRenderer sr;
    public Action<Collision2D, Collider2D> collisionEnter2DEvent;
    public Action<Collision2D, Collider2D> collisionExit2DEvent;

    DG.Tweening.Tweener rotateTweener;

    CSPublicSubscribeSystem mapCSPublicSubscribeSystem;
    CSPublicSubscribeSystem zhendongCSPublicSubscribeSystem;
    CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    System.Object InitPosDelegate;
    System.Object GetMouseButtonDown0Fun;
    private shadow shadow;

    /// <summary>
    /// The InitPos subscription, the ZhenDong lookup and the input subscription all happen only
    /// when Map.Instance exists. The jump coroutines publish through
    /// zhendongCSPublicSubscribeSystem, so they depend on that branch having run. The returned
    /// handles are kept for OnDisable.
    /// </summary>
    private void OnEnable()
    {
        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
        if (Map.Instance)
        {
            mapCSPublicSubscribeSystem = Map.Instance.getCSPublicSubscribeSystem();
            MyAction<Vector3> myAction = new MyAction<Vector3>(InitPos);
            InitPosDelegate = mapCSPublicSubscribeSystem.Subscribe("InitPos", myAction);
            zhendongCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("ZhenDong", "CS") as CSPublicSubscribeSystem;
            if (inputManagerCSPublicSubscribeSystem != null)
                GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", new MyAction(this.GetMouseButtonDown0));
        }
    }

    private void OnDisable()
    {
        if (mapCSPublicSubscribeSystem != null)
        {
            mapCSPublicSubscribeSystem.RemoveLitener(InitPosDelegate);
        }
        if (inputManagerCSPublicSubscribeSystem != null)
            inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
    }

    /// <summary>
    /// The combo text is refreshed after every tap, including taps that jump() refuses.
    /// </summary>
    public void GetMouseButtonDown0()
    {
        jump();
        text.text = curComboJump.ToString();
    }

    /// <summary>
    /// The getter is true only when more than 0.2 s of realtime has passed since jumpTime and
    /// either the canJump flag or infiniteJump is set. With jumpTime 10.0 and a read at 10.15 it is
    /// false in both modes.
    /// </summary>
    public bool CanJump
    {
        set
        {
            canJump = value;
        }
        get
        {
            return ((Time.realtimeSinceStartup - jumpTime > 0.2f) && canJump) || (infiniteJump && (Time.realtimeSinceStartup - jumpTime > 0.2f));
        }
    }


    /// <summary>
    /// In normal mode, a jumpCount of 2 lets taps take curComboJump from 0 to 1 and then from 1 to
    /// 2. A third tap is refused until ResetComboJump runs on landing. Both modes also require that
    /// no slide is active and that MapGeneration allows movement.
    /// </summary>
    void jump()
    {
        if (!infiniteJump)
        {
            if (curComboJump < jumpCount && (CanJump && !isSlide) && SingletonMono<MapGeneration>.Instance.canMove())
            {
                curComboJump++;
                StartCoroutine(AddJumpForce(false));
                StartCoroutine(AddJumpRotation());
                PlayJump();
                jumpTime = Time.realtimeSinceStartup;
            }
        }
        else
        {
            if ((CanJump && !isSlide) && SingletonMono<MapGeneration>.Instance.canMove())
            {
                // Passing a Vector2 selects the AddJumpForce overload that applies the given force
                // unchanged, without upRatio.
                StartCoroutine(AddJumpForce(getInfiniteJumpForce()));

                StartCoroutine(AddJumpRotation());
                PlayJump();
                jumpTime = Time.realtimeSinceStartup;
            }
        }
        ChceckStuck();
    }

    /// <summary>
    /// Scales the force by the local height, with dis = (3.5 - y) / 3.5 clamped to at most 1, or
    /// 0.1 when y is at least 3.5. At y = 0, dis is 1 and the force is (rightForce, upForce). At y
    /// = 1.75 it is (1.5 * rightForce, 0.5 * upForce). At y = 4 it is (1.9 * rightForce, 0.1 *
    /// upForce). Lower positions jump higher, and higher positions drift further right.
    /// </summary>
    Vector2 getInfiniteJumpForce()
    {
        Vector3 locPos = transform.localPosition;
        float dis = 0;

        dis = (3.5f - locPos.y);
        if (dis > 0)
        {
            if (dis > 3.5f)
                dis = 3.5f;
            dis /= 3.5f;
        }
        else
        {
            dis = 0.1f;
        }

        return new Vector2(rightForce + rightForce * (1 - dis), upForce * dis);
    }


    internal void gameWin()
    {
        if(jumpSkill != null)
        {
            jumpSkill.gameWin();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Declares a loss when, in normal mode with a GameState value below 3, the combo is exhausted,
    /// and the ball is still at the position stored by the previous such check. Otherwise it stores
    /// the current position. Two exhausted-combo taps from the same spot therefore lose.
    /// </summary>
    void ChceckStuck()
    {
        if (infiniteJump)
            return;
        if ((int)SingletonMono<gameResult>.Instance.GameState < 3)
        {
            if (curComboJump == jumpCount)
            {
                if (rigidbody.simulated)
                {
                    if (oldPos == transform.position)
                    {
                        SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
                    }
                    else
                    {
                        oldPos = transform.position;
                    }
                }
            }
        }
    }

    //强制跳
    public void compelJump()
    {
        // Unlike jump(), this ignores the combo limit, sliding and MapGeneration.canMove, but
        // still respects CanJump. It kills the running rotation tween and zeroes the velocity
        // before pushing.
        if (CanJump)
        {
            curComboJump++;
            jumpTime = Time.realtimeSinceStartup;
            stopRotate();
            rigidbody.velocity = Vector3.zero;

            StartCoroutine(AddJumpForce(false));
            StartCoroutine(compelAddJumpRotation());
        }
    }

    internal void gameLose()
    {
        if(jumpSkill != null)
        {
            jumpSkill.gameLose();
        }
    }

    /// <summary>
    /// Same as compelJump, but passes true so that only the vertical force is applied.
    /// </summary>
    public void compelJump2()
    {
        if (CanJump)
        {
            curComboJump++;
            jumpTime = Time.realtimeSinceStartup;
            stopRotate();
            rigidbody.velocity = Vector3.zero;

            StartCoroutine(AddJumpForce(true));
            StartCoroutine(compelAddJumpRotation());
        }
    }

    //超级跳
    public void superJump(float x, float y)
    {
        // No CanJump check: the caller's force is applied after a one-frame wait, and the
        // super-jump flag is raised.
        curComboJump++;
        jumpTime = Time.realtimeSinceStartup;
        stopRotate();
        StartCoroutine(AddSuperJumpForce(x, y));
    }

    //跳跃力
    IEnumerator AddJumpForce(Vector2 force)
    {
        rigidbody.bodyType = RigidbodyType2D.Kinematic;
        rigidbody.bodyType = RigidbodyType2D.Dynamic;
        rigidbody.velocity = Vector2.zero;
        zhendongCSPublicSubscribeSystem.Publish("SmallZhenDong");
        rigidbody.AddForce(force);
        // ChangleFishState always pairs Fish1001 with a Fish1001SupJumpSkill, and this cast relies
        // on that pairing.
        if (eFishState == EFishState.Fish1001)
        {
            (jumpSkill as Fish1001SupJumpSkill).CreatetadianEffect();
        }
        jumped = true;
        beBig();
        yield return null;
    }

    /// <summary>
    /// Force is up * (upForce * upRatio), plus right * rightForce unless cantXForce is set. With
    /// upForce 300, upRatio 1.2 and rightForce 50, the force is (50, 360).
    /// </summary>
    IEnumerator AddJumpForce(bool cantXForce = false)
    {
        rigidbody.bodyType = RigidbodyType2D.Kinematic;
        rigidbody.bodyType = RigidbodyType2D.Dynamic;
        rigidbody.velocity = Vector2.zero;
        zhendongCSPublicSubscribeSystem.Publish("SmallZhenDong");
        Vector3 xforce = cantXForce ? Vector3.zero : (Vector3.right * rightForce);
        Vector3 force = (Vector3.up * (upForce * upRatio)) + xforce;
        rigidbody.AddForce(force);
        jumped = true;
        beBig();

        if (eFishState == EFishState.Fish1001)
        {
            (jumpSkill as Fish1001SupJumpSkill).CreatetadianEffect();
        }
        yield return null;
    }

    /// <summary>
    /// Zeroes the velocity, waits one frame, then pushes with 1.5 times superXForce horizontally.
    /// With superXForce 100, superYForce 400 and upRatio 1, the force is (150, 400).
    /// </summary>
    IEnumerator AddSuperJumpForce()
    {
        rigidbody.velocity = Vector2.zero;
        yield return null;
        zhendongCSPublicSubscribeSystem.Publish("SmallZhenDong");
        Vector3 force = (Vector3.up * (superYForce *upRatio)) + (Vector3.right * superXForce * 1.5f);

        rigidbody.AddForce(force);

        if (eFishState == EFishState.Fish1001)
        {
            (jumpSkill as Fish1001SupJumpSkill).CreatetadianEffect();
        }

        beBig();
        yield return null;
        isSuperJump = true;
    }


    /// <summary>
    /// Uses the given x and y directly, with no upRatio or 1.5 factor.
    /// </summary>
    IEnumerator AddSuperJumpForce(float x, float y)
    {
        rigidbody.velocity = Vector2.zero;
        yield return null;
        zhendongCSPublicSubscribeSystem.Publish("SmallZhenDong");
        Vector3 force = (Vector3.up * y) + (Vector3.right * x);

        rigidbody.AddForce(force);
        beBig();
        yield return null;

        if (eFishState == EFishState.Fish1001)
        {
            (jumpSkill as Fish1001SupJumpSkill).CreatetadianEffect();
        }

        // Raised one frame after the push, so by the time CheckSuperJump reads the vertical
        // velocity, that velocity is already upward.
        isSuperJump = true;
    }

    //旋转
    IEnumerator AddJumpRotation()
    {
        stopRotate();
        yield return null;
        float abs = Mathf.Abs(rigidbody.rotation);
        int fti = Mathf.FloorToInt(abs);
        int neetRotate = fti % 360;
        rotateCount++;
        float nr = rigidbody.rotation % 360;
        nr = 360 + nr;
        float rot = (curComboJump <= 1) ? (rigidbody.rotation - nr) : (rigidbody.rotation - nr - 360);
        if (extraRoll)
        {
            rot -= 360;
            extraRoll = false;
        }
        yield return null;
        rotateTweener = rigidbody.DORotate(rot, 1);
    }

    //旋转
    IEnumerator compelAddJumpRotation()
    {
        stopRotate();
        yield return null;
        float abs = Mathf.Abs(rigidbody.rotation);
        int fti = Mathf.FloorToInt(abs);
        int neetRotate = fti % 360;
        rotateCount++;
        float nr = rigidbody.rotation % 360;
        nr = 360 + nr;
        yield return null;
        rotateTweener = rigidbody.DORotate((curComboJump <= 1) ? (rigidbody.rotation - nr) : (rigidbody.rotation - nr - 360), 1);
    }

    IEnumerator Whirl()
    {
        stopRotate();
        yield return null;
        float neetRot = 360 - (rigidbody.rotation / 360);
    }

    void stopRotate()
    {
        if (rotateTweener != null)
        {
            rotateTweener.Pause();
            rotateTweener.Kill();
        }
    }

    void beginJump(Collider2D collider)
    {
        if (collider)
        {
            if (collider.gameObject.layer == LayerMask.NameToLayer("element"))
            {
                jumping = true;
            }
        }
    }

    /// <summary>
    /// Set on every landing with a non-null collider, true when that collider carries a balloon
    /// component.
    /// </summary>
    bool extraRoll;

    /// <summary>
    /// Only "element" layer colliders reset the combo, but extraRoll is updated, and the rotation
    /// tween is stopped, for any landing.
    /// </summary>
    void endJumping(Collider2D collider)
    {
        if (collider)
        {
            extraRoll = collider.gameObject.GetComponent<balloon>() != null;

            if (collider.gameObject.layer == LayerMask.NameToLayer("element"))
            {
                ResetComboJump();
            }
        }

        stopRotate();
    }

    public void ResetComboJump()
    {
        curComboJump = 0;
        jumping = false;
    }

    /// <summary>
    /// Order: combo and rotation state are updated first, then collisionEnter2DEvent subscribers
    /// are called, then the landing visuals and sound play.
    /// </summary>
    public void CollisionEnter(Collision2D selfCollision2D, Collider2D collider)
    {
        if (collider != null)
        {
            endJumping(collider);
        }
        if (collisionEnter2DEvent != null)
            collisionEnter2DEvent(selfCollision2D, collider);
        CollisionEnterPlayAnim();
    }

    public void CollisionEnter(Ground ground)
    {

    }

    /// <summary>
    /// Marks the ball as jumping only when it leaves an "element" layer collider, then notifies
    /// collisionExit2DEvent subscribers and shows the airborne sprites.
    /// </summary>
    public void CollisionExit(Collision2D selfCollision2D, Collider2D collider)
    {

        if (collider != null)
        {
            beginJump(collider);
        }


        if (collisionExit2DEvent != null)
            collisionExit2DEvent(selfCollision2D, collider);
        CollisionExitPlayAnim();

    }

    /// <summary>
    /// Sprite swaps are skipped after Die, so the sprites Die sets stay in place.
    /// </summary>
    void CollisionEnterPlayAnim()
    {
        beSmall();
        PlayLand();
        if (!isDie)
        {
            setSprite(sr, enterSprite);
            setSprite(maskSprite, maskEnterSprite);
        }
    }

    void CollisionExitPlayAnim()
    {
        if (!isDie)
        {
            setSprite(sr, exitSprite);
            setSprite(maskSprite, maskExitSprite);
        }
    }

    public void stopRigidbody()
    {
    }

    public void UnloadingForce()
    {
        stopRotate();
    }

    //接触到地面
    void OnCollisionEnter2D(Collision2D collision)
    {
        // GetContacts fills at most five slots and leaves the rest at default, with a point of
        // (0,0). The zero check skips those unused slots.
        ContactPoint2D[] arr = new ContactPoint2D[5];
        collision.GetContacts(arr);

        for (int i = 0; i < arr.Length; i++)
        {
            if (arr[i].point != Vector2.zero)
            {
                // A contact above the ball's centre, such as a hit from below a ceiling, stops the
                // rotation tween.
                if (arr[i].point.y > transform.position.y)
                {
                    UnloadingForce();
                }
            }
        }

        // Copies the other object's tag onto the ball itself.
        tag = collision.gameObject.tag;
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        onTheFloot = true;
    }

    /// <summary>
    /// Any exit clears onTheFloot even when another contact remains. That contact sets it again on
    /// its next OnCollisionStay2D.
    /// </summary>
    void OnCollisionExit2D(Collision2D collision)
    {
        onTheFloot = false;
    }

    /// <summary>
    /// While falling, the x velocity is clamped into [-0.35, 0.35]. While rising, only the left
    /// bound applies, and the y velocity is capped at 9. For example, (2, -3) becomes (0.35, -3).
    /// </summary>
    void OnCollisionExit2D()
    {
        if (rigidbody.velocity.y < 0)
        {
            if (rigidbody.velocity.x <= -0.35)
            {
                rigidbody.velocity = new Vector3(-0.35f, rigidbody.velocity.y);
            }
            else if (rigidbody.velocity.x > 0.35)
            {
                rigidbody.velocity = new Vector3(0.35f, rigidbody.velocity.y);
            }
        }
        else
        {
            if (rigidbody.velocity.x <= -0.35)
            {
                rigidbody.velocity = new Vector3(-0.35f, rigidbody.velocity.y);
            }
            if ((double)rigidbody.velocity.y > 9)
            {
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, 9);
            }
        }
    }

    public Vector3 first = Vector3.zero;

    //上次的位置
    Vector3 oldPos;
    //超级跳喷射力
    public float superXForce;
    public float superYForce;
    /// <summary>
    /// Raised by the super jump coroutines and cleared by CheckSuperJump once the ball starts
    /// falling.
    /// </summary>
    public bool isSuperJump = false;
    /// <summary>
    /// Copy of upForce taken in Awake, restored by ResetForce.
    /// </summary>
    float UpForce;
    public float upForce;
    /// <summary>
    /// Copy of rightForce taken in Awake, restored by ResetForce.
    /// </summary>
    float RightForce;
    public float rightForce;
    private bool isDie = false;

    /// <summary>
    /// Handler for the map's "InitPos" event. It records the point in first and keeps the ball's
    /// own z.
    /// </summary>
    public void InitPos(Vector3 pos)
    {
        first = pos;
        transform.position = new Vector3(pos.x, pos.y + offsetY, transform.position.z);
    }

    /// <summary>
    /// Does nothing while MapGeneration reports death. Otherwise it moves the ball to the map start
    /// and moves the camera's x and z to the start while keeping the camera's y.
    /// </summary>
    public void ResetInitPosition()
    {
        Vector3 initPos = SingletonMono<Map>.Instance.startPos;
        if (!SingletonMono<MapGeneration>.Instance.isDie())
        {
            transform.position = new Vector3(initPos.x, initPos.y + offsetY, transform.position.z);
            Camera.main.transform.position = new Vector3(initPos.x, Camera.main.transform.position.y, initPos.z);
        }
    }

    /// <summary>
    /// Handler for "GameState_Win", subscribed in Start. It spawns the confetti effect as a child
    /// at the ball's position.
    /// </summary>
    public void win()
    {
        var victoryTF = Instantiate(Resources.Load("Epic Toon FX/PE_ConfettiBlastRainbow (UnityEngine.GameObject)"), transform.position, Quaternion.identity, transform) as Transform;
    }


    public void StartSport()
    {
        // While not simulated, ChceckStuck never declares a loss.
        rigidbody.simulated = true;
    }

    public void StopSports()
    {
        rigidbody.simulated = false;
    }

    /// <summary>
    /// The super-jump check runs every frame, and the shadow is refreshed only while the ball is
    /// off the floor.
    /// </summary>
    void LateUpdate()
    {
        CheckSuperJump();

        if (!onTheFloot)
            if (shadow)
                shadow.showShadow();
    }

    /// <summary>
    /// Fires once per super jump, on the first frame with a downward velocity, restoring map
    /// collision and closing the effect.
    /// </summary>
    void CheckSuperJump()
    {
        if (isSuperJump)
        {
            if (rigidbody.velocity.y < 0)
            {
                isSuperJump = false;
                SingletonMono<Map>.Instance.setCollision();
                SingletonMono<StarPropManage>.Instance.closeHuaXingEffect();
            }
        }
    }

    public void Die()
    {
        isDie = true;
        DisplayUtil.GetChild(gameObject, "eye", true).SetActive(true);
        setSprite(sr, enterSprite);
        setSprite(maskSprite, maskEnterSprite);
    }

    bool isSlide = false;
    Coroutine checkSlideCoroutine;
    /// <summary>
    /// Blocks jumping for one second, pushes the ball with a force of 500 to the right, and
    /// restarts the timer if a slide is already running.
    /// </summary>
    public void Slide(float movex, float moveTime)
    {
        if (checkSlideCoroutine != null)
        {
            StopCoroutine(checkSlideCoroutine);
        }
        isSlide = true;
        rigidbody.AddForce(new Vector2(500f, 0), ForceMode2D.Force);

        checkSlideCoroutine = StartCoroutine(checkSlide());
    }

    public IEnumerator checkSlide()
    {
        yield return new WaitForSeconds(1);

        isSlide = false;
        checkSlideCoroutine = null;
    }

    public void ChangUpRatio(float rotio)
    {
        upRatio = rotio;
    }

    void setSprite(SpriteRenderer sr, Sprite sprite)
    {
        if (sr && sprite)
            sr.sprite = sprite;
    }

    /// <summary>
    /// Kills any previous mask tween so that only one runs at a time, sets the colour, then fades
    /// its alpha to 0 linearly over the duration.
    /// </summary>
    public void dyeing(Color color, float duration)
    {
        if (maskTween != null)
        {
            maskTween.Pause();
            maskTween.Kill();
            maskTween = null;
        }
        maskSprite.color = color;
        maskTween = maskSprite.DOFade(0, duration).SetEase(Ease.Linear);
    }

    DG.Tweening.Tween maskTween;

    /// <summary>
    /// Shares maskTween with dyeing, so either call cancels the other's tween before starting its
    /// own colour tween.
    /// </summary>
    public void fade(Color startColor, Color endColor, float duration)
    {
        if (maskTween != null)
        {
            maskTween.Pause();
            maskTween.Kill();
            maskTween = null;
        }
        maskSprite.color = startColor;
        maskTween = maskSprite.DOColor(endColor, duration);

    }

    public Color curColor
    {
        get
        {
            return maskSprite.color;
        }
    }


    /// <summary>
    /// Acts only while airborne, lowering the x velocity by 0.04 per call with a floor of -5. For
    /// example, -4.98 becomes -5.
    /// </summary>
    public void AddResistance()
    {
        if (!onTheFloot)
        {
            Vector2 vc = rigidbody.velocity;
            vc.x -= 0.04f;
            if (vc.x < -5)
            {
                vc.x = -5;
            }
            rigidbody.velocity = vc;
        }
    }

    /// <summary>
    /// An x velocity at or below 0.5 is raised to 0.5, and anything higher loses 1. For example,
    /// 1.2 becomes 0.2, and the next call lifts it to 0.5.
    /// </summary>
    public void AddResistance1()
    {
        Vector2 vc = rigidbody.velocity;
        if (vc.x <= 0.5f)
        {
            vc.x = 0.5f;
        }
        else
        {
            vc.x -= 1f;
        }
        rigidbody.velocity = vc;
    }

    public bool isInvulnerable()
    {
        return invulnerable;
    }

    public void setInvulnerable(bool invulnerable)
    {
        this.invulnerable = invulnerable;
    }


    public void setInfiniteJump(bool infiniteJump)
    {
        this.infiniteJump = infiniteJump;
    }

    float myGrayityScale;
    public void changleGravityScale(float gravityScale)
    {
        this.rigidbody.gravityScale = gravityScale;
    }

    public void resetGravityScale()
    {
        if (rigidbody)
        {
            rigidbody.gravityScale = myGrayityScale;
        }
    }

    /// <summary>
    /// Replaces the forces used by later jumps. ResetForce restores the values captured in Awake.
    /// </summary>
    public void ChangleForce(Vector2 force)
    {
        rightForce = force.x;
        upForce = force.y;
    }

    public void ResetForce()
    {
        rightForce = RightForce;
        upForce = UpForce;
    }

    /// <summary>
    /// Each call creates a new skill instance, so any state held by the previous skill is dropped.
    /// </summary>
    public void ChangleFishState(EFishState eFishState)
    {
        this.eFishState = eFishState;
        switch (eFishState)
        {
            case EFishState.Fish1001:
                jumpSkill = new Fish1001SupJumpSkill();
                break;
            case EFishState.Fish1002:
                jumpSkill = new Fish1003SupJumpSkill();
                break;
            default:
                jumpSkill = null;
                break;
        }
    }

    /// <summary>
    /// Returns the newly created skill, or null for states other than Fish1001 and Fish1002.
    /// </summary>
    public FishSupJumpSkill GetFishState(EFishState eFishState)
    {
        this.eFishState = eFishState;
        ChangleFishState(eFishState);
        return jumpSkill;
    }
}
