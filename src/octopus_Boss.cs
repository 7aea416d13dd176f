/*
 * Boss that registers with MapGeneration, rises from below the screen, then follows the camera.
 * After the ball first jumps, it attacks at random intervals. Hits reduce hp, and the last one
 * plays the death animation and reports the kill.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using Spine;
using DG.Tweening;

public class octopus_Boss : MonoBehaviour , IBoss{

    public int hp = 3;
    public int Hp { get { return hp; } set { hp=value;} }
    bool canMove;
    Camera main;
    SpineTool spineTool;
    int hitTime;
    private void Awake()
    {
        main = Camera.main;
        // SpineTool is added at runtime with its mesh hidden until startAnim reveals it.
        spineTool = this.gameObject.AddComponent<SpineTool>();
        spineTool.EnableMeshRenderer(false);

    }

    /// <summary>
    /// Accepts at most one hit per whole second of real time: with hitTime 12, a hit at 12.7
    /// returns false and one at 13.1 counts. The result is true only when hp was 1 before this hit,
    /// which makes it the killing blow.
    /// </summary>
    public bool hit() {
        if (hitTime == Mathf.FloorToInt(Time.realtimeSinceStartup))
        {
            return false;
        }
        hitTime = Mathf.FloorToInt(Time.realtimeSinceStartup);
        SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(false);
        SingletonMono<backGround>.Instance.zhangyu_Attack2_Tip(false);
        bool result = hp == 1;
        if (hp>0)
        {
            hp--;
            spineTool.PlayAnim("shouji03", false);
            spineTool.RegisterEvent(AnimationType.OnDispose, (TrackEntry track) =>
            {
                string animName = spineTool.skeletonAnimation.state.ToString();
                StartCoroutine(Ishouji03(animName));
            });
           
        }

        // At zero hp the death animation replaces the hit animation.
        if (hp==0)
        {
            spineTool.PlayAnim("siwang03", false);

        }
        return result;
    }

    IEnumerator  Ishouji03(string curAnim)
    {
        if (curAnim == "shouji03")
        {
            yield return new WaitForSeconds(1);
            spineTool.PlayAnim("daiji03", true);
        }
    }
    /// <summary>
    /// Never blocks jumping, so this boss does not hold back MapGeneration.canMove.
    /// </summary>
    public bool isFishCanJump() {
        return true;
    }


    public bool moveing() { 
        return canMove;    
    }


    // Update is called once per frame
    public void Update () {
        if (main) {
            Move();
        }
	}

    IEnumerator Start()
    {
        // Registers before the entrance, so MapGeneration counts the boss from its first frame.
        SingletonMono<MapGeneration>.Instance.addBosses(this);
        yield return null;
        yield return startAnim();
        StartCoroutine(autoAttack());
    }

    float attackTime;
    /// <summary>
    /// Waits until the ball has jumped. Then every 7 to 10 seconds it waits out any attack
    /// animation and picks Attack when Random.Range(0,10) gives 0–4, and Attack2 when it gives 5–9.
    /// </summary>
    IEnumerator autoAttack()
    {
        while (!SingletonMono<ball>.Instance.jumped)
        {
            yield return new WaitForSeconds(0.3f);
        }

        while (true)
        {
            yield return new WaitForSeconds(Random.Range(7f, 10f));
            while (spineTool.skeletonAnimation.state.ToString().Contains("gongji"))
            {
                yield return new WaitForSeconds(0.3f);
            }

            if (Random.Range(0,10)<5)
            {
                yield return Attack();
            }
            else
            {
                yield return Attack2();
            }
        }
    }

    IEnumerator Attack()
    {
        // No attack once the game is won or lost, and none unless the boss is idle in daiji03.
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Lose ||
            SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }
        if (spineTool.curAnimation == "daiji03")
        {
            spineTool.PlayAnim("gongji03_1", false);
            attackTime = Time.realtimeSinceStartup;
            yield return null;
            // Completions less than 1 second after the attack started are ignored. Otherwise it
            // returns to idle, hides the tip and spawns a copy of the child "octopus_attack" at
            // the screen's left edge, half height.
            spineTool.RegisterEvent(AnimationType.OnComplete,(TrackEntry track)=> {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim == "daiji03" || Time.realtimeSinceStartup-attackTime<1)
                {
                    return;
                }
                spineTool.PlayAnim("daiji03", true);
                SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(false);
                GameObject go = GameObject.Instantiate(this.gameObject.GetChild("octopus_attack", true),this.transform.parent);
                go.SetActive(true);
                go.transform.position = main.ScreenToWorldPoint(new Vector3(0, Screen.height * .5F));
            });
            // While gongji03_1 is still the state, both dispose and end events show the attack
            // tip.
            spineTool.RegisterEvent(AnimationType.OnDispose, (TrackEntry track) =>
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji03_1") return;
                SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
            });
            spineTool.RegisterEvent(AnimationType.OnEnd, (TrackEntry track) =>
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji03_1") return;
                SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
            });
        }
    }

    /// <summary>
    /// Same flow as Attack with gongji03_2, but completion fires the background's second attack
    /// instead of spawning an object.
    /// </summary>
    IEnumerator Attack2()
    {
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Lose ||
            SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }
        if (spineTool.curAnimation == "daiji03")
        {
            spineTool.PlayAnim("gongji03_2", false);
            attackTime = Time.realtimeSinceStartup;
            yield return null;
            spineTool.RegisterEvent(AnimationType.OnComplete, (TrackEntry track) => {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim == "daiji03" || Time.realtimeSinceStartup-attackTime<1 || curAnim== "daiji03")
                {
                    return;
                }
                spineTool.PlayAnim("daiji03", true);
                SingletonMono<backGround>.Instance.zhangyu_Attack2_Tip(false);
                SingletonMono<backGround>.Instance.zhangyu_Attack2_fire();
            });
            spineTool.RegisterEvent(AnimationType.OnDispose, (TrackEntry track) =>
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji03_2") return;
                SingletonMono<backGround>.Instance.zhangyu_Attack2_Tip(true);
            });
            spineTool.RegisterEvent(AnimationType.OnEnd, (TrackEntry track) =>
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji03_2") return;
                SingletonMono<backGround>.Instance.zhangyu_Attack2_Tip(true);
            });
        }
    }

    

    /// <summary>
    /// Once the entrance tween has finished, it follows the camera exactly, but only in the Start
    /// or Playing state.
    /// </summary>
    void Move() {
        if (canMove)
        {
            if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start || SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
            {
                transform.position = main.transform.position;
            }
        }
    }

    /// <summary>
    /// Waits for the ball, shows the mesh and starts at the ball's position with y at -12. It then
    /// tweens up to y 0 over 1.5 seconds, and movement is enabled only when the tween ends. After
    /// 0.75 seconds it snaps to the camera's x and z, keeping its current y, and shakes the camera.
    /// </summary>
    public IEnumerator startAnim()
    {
        while (!ball.Instance)
        {
            yield return null;
        }
        spineTool.EnableMeshRenderer(true);
        Vector3 pos = ball.Instance.transform.position;
        pos.y = -12;
        transform.position = pos;
        transform.DOMoveY(0, 1.5F).OnComplete(() => {
            canMove = true;
        }).SetEase(Ease.InOutBack);
        spineTool.PlayAnim("daiji03",true);
        yield return new WaitForSeconds(.75f);
        Vector3 initpos = main.transform.position;
        initpos.y = transform.position.y;
        transform.position = initpos;
        SingletonMono<camera>.Instance.cameraShake(0.75F, 44F);
    }
}
