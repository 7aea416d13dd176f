/*
 * Counts the player's star pickups and launches a jump skill once enough have been collected.
 * Collision records the two colliders, adds one to a gold total kept in PlayerPrefs, plays a
 * currency-collect effect when a UI instance exists, raises the shared trigger count and checks
 * it. When the count reaches ResetCount, the Fish1001 state is fetched from the ball and the
 * starSport coroutine stops the ball, resets the map, clears the count and waits on that skill.
 * Start subscribes ContinuousClick to the input event, and OnDestroy removes that subscription.
 */
using System.Collections;
using UnityEngine;

public class StarPropManage : SingletonMono<StarPropManage>
{
    public Sprite[] sprites;
    public int TriggerCount
    {
        // The counter is not stored here; reads and writes go to the PropManage singleton, so both
        // managers see the same value.
        get => SingletonMono<PropManage>.Instance.TriggerCount;
        set => SingletonMono<PropManage>.Instance.TriggerCount = value;
    }
    private Collider2D ballCollider2D;
    private Collider2D starCollider2D;
    int ResetCount = 5;


    private FishSupJumpSkill fishSupJumpSkill;

    private GameObject click;
    CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    object GetMouseButtonDown0Fun;
    public void Collision(Collider2D ballCollider2D, Collider2D starCollider2D)
    {
        this.ballCollider2D = ballCollider2D;
        this.starCollider2D = starCollider2D;

        Vector3 aimPos = starCollider2D.transform.position;
        // Every star adds exactly one gold to the stored total, whatever the trigger count is.
        addGold(1);
        // The burst is skipped when no instance exists; its arguments are 5, the star's position
        // and the position of that instance's parent.
        if (SingletonMono<MonoBehaviour>.Instance)
        {
            (SingletonMono<MonoBehaviour>.Instance as UICurrencyCollect).BoombToCollectCurrency(5, aimPos, SingletonMono<MonoBehaviour>.Instance.transform.parent.position);
        }
        TriggerCount++;
        TriggerSkill();
    }
    string getStartCountKey = "getStartCountKey";
    protected override void Awake()
    {
        base.Awake();
    }
    void ResetCollisions()
    {
        TriggerCount = 0;
    }
    void TriggerSkill()
    {
        // With ResetCount at 5, the first four hits only count, and the fifth hit (count 5) starts
        // the skill.
        if (ResetCount <= TriggerCount)
        {
            fishSupJumpSkill = SingletonMono<ball>.Instance.GetFishState(EFishState.Fish1001);
            Skill();
        }
    }
    void Skill()
    {
        StartCoroutine(starSport());
    }

    public void closeHuaXingEffect()
    {
        if (fishSupJumpSkill != null)
            fishSupJumpSkill.closeHuaXingEffect();
    }
    public void ContinuousClick()
    {
        if (fishSupJumpSkill != null)
            fishSupJumpSkill.ContinuousClick();
    }
    IEnumerator starSport()
    {
        SingletonMono<ball>.Instance.StopSports();
        SingletonMono<Map>.Instance.ResetBallParent();
        SingletonMono<Map>.Instance.setTrigger();
        // The count is zeroed before the coroutine waits on the skill, so stars collected during
        // the skill begin a new run of five.
        ResetCollisions();
        if (fishSupJumpSkill != null)
            yield return fishSupJumpSkill.TriggerSkill();


    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
        }
    }

    private void OnDisable()
    {
        // Disabling closes the Lua common panel and passes the disable on to the current skill, if
        // one was fetched.
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
        if (fishSupJumpSkill != null)
        {
            fishSupJumpSkill.OnDisable();
        }
    }

    public int getGold()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first star ever collected stores
        // 1.
        return PlayerPrefs.GetInt(getStartCountKey);
    }
    public void setGold(int gold)
    {
        PlayerPrefs.SetInt(getStartCountKey, gold);
    }
    public void addGold(int goldCount)
    {
        int count = getGold() + goldCount;
        setGold(count);
    }
    private void Start()
    {
        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.
     Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            // The returned handle is kept because OnDestroy needs it to remove exactly this
            // subscription.
            GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", ContinuousClick);

        }
    }
}
