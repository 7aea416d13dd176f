/*
 * A crab boss. It registers with MapGeneration, waits for the ball, drops in above it and then
 * follows the camera each frame. Once the ball has jumped, it attacks at random 7 to 10 second
 * intervals. Attack plays the attack animation and, when it completes, spawns a copy of the
 * pangxie_attack child at the left edge of the screen. hit lowers hp, ignores repeats within one
 * whole second and reports whether that hit was the last.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class pangxie_Boss : MonoBehaviour, IBoss
{
    #region variable
    Camera main;
    SpineTool spineTool;
    /// <summary>
    /// Set only when the entry tween ends; it gates camera following and is what isFishCanJump and
    /// moveing report.
    /// </summary>
    bool canMove;
    /// <summary>
    /// Real time when the attack started, used to ignore completion callbacks arriving under 1
    /// second later.
    /// </summary>
    float attackTime;
    /// <summary>
    /// Whole second of the last accepted hit.
    /// </summary>
    int hitTime;
    public int hp = 2;
    public int Hp { get => hp; set => hp = value; }
    #endregion
    #region function

    protected void Awake()
    {
        main = Camera.main;
        spineTool = this.gameObject.AddComponent<SpineTool>();
        // The mesh stays hidden until startAnim, so the boss is not seen before its entrance.
        spineTool.EnableMeshRenderer(false);
    }
    /// <summary>
    /// 平台是否可跳
    /// </summary>
    /// <returns></returns>
    public bool isFishCanJump()
    {
        return canMove;
    }
    /// <summary>
    /// 平台是否移动(包括上下)
    /// </summary>
    /// <returns></returns>
    public bool moveing()
    {
        return canMove;
    }
    /// <summary>
    /// 出场动画
    /// </summary>
    public IEnumerator startAnim()
    {
        // Polls once per frame until the ball singleton exists.
        while (!SingletonMono<ball>.Instance)
        {
            yield return null;
        }
        spineTool.EnableMeshRenderer(true);
        Vector3 pos = SingletonMono<ball>.Instance.transform.position;
        // Starts at the ball's x and y=12, then tweens to y=0 over 0.75 seconds; movement and the
        // camera shake begin only when the tween completes.
        pos.y = 12;
        transform.position = pos;
        transform.DOMoveY(0, 0.75f).OnComplete(() => {
            canMove = true;
            SingletonMono<camera>.Instance.cameraShake(0.5f, 20);
        }).SetEase(Ease.InOutBack);
        spineTool.PlayAnim("daiji", true);
    }
    /// <summary>
    /// 自动攻击
    /// </summary>
    /// <returns></returns>
    IEnumerator Start()
    {
      
        SingletonMono<MapGeneration>.Instance.addBosses(this);
        yield return null;
        // Runs startAnim as a nested coroutine, so autoAttack starts right after the tween is
        // launched, not after it finishes.
        yield return startAnim();

        StartCoroutine(autoAttack());


    }
    private void Update()
    {
        if (main)
        {
            Move();
        }
    }

    IEnumerator autoAttack()
    {
        // Polls every 0.3 seconds until the ball has jumped; the ball exists by now because
        // startAnim waited for it.
        while (!SingletonMono<ball>.Instance.jumped)
        {
            yield return new WaitForSeconds(0.3f);
        }
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(7f, 10f));
            if (spineTool.skeletonAnimation.state.ToString()=="gongji")
            {
                yield return null;
            }
            yield return Attack();
        }
    }

    /// <summary>
    /// 攻击
    /// </summary>
    /// <returns></returns>
    IEnumerator Attack()
    {
        if(SingletonMono<gameResult>.Instance.GameState == EGameState.Lose || SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }
        // Only starts from the "daiji" animation; otherwise this call does nothing and autoAttack
        // waits for the next interval.
        if (spineTool.curAnimation == "daiji")
        {
            spineTool.PlayAnim("gongji", false);
            attackTime = Time.realtimeSinceStartup;
            yield return null;

            spineTool.RegisterEvent(AnimationType.OnComplete, delegate(Spine.TrackEntry a)
            {
                // Ignores completions under 1 second after the attack began; for example, an
                // attack at 100.2 s completing at 100.7 s is skipped.
                if(spineTool.skeletonAnimation.state.ToString() != "gongji" || Time.realtimeSinceStartup - attackTime < 1)
                    return;
                spineTool.PlayAnim("daiji", true);
                SingletonMono<backGround>.Instance.pangXie_Attack_Tip(false);
                GameObject pangxie_attack = Instantiate(DisplayUtil.GetChild(gameObject, "pangxie_attack", true), transform.parent);
                pangxie_attack.SetActive(true);
                // Screen point x = -10% of width, y = half height; for a 1080x1920 screen that is
                // (-108, 960), just off the left edge, at the camera's own depth since z is 0.
                pangxie_attack.transform.position = main.ScreenToWorldPoint(new Vector3 (-Screen.width*0.1f,Screen.height*0.5f));
            });
            spineTool.RegisterEvent(AnimationType.OnDispose, delegate (Spine.TrackEntry a)
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji")
                    return;
                SingletonMono<backGround>.Instance.pangXie_Attack_Tip(true);
            });
            spineTool.RegisterEvent(AnimationType.OnEnd, delegate (Spine.TrackEntry a)
            {
                if (spineTool.skeletonAnimation.state.ToString() != "gongji")
                    return;
                SingletonMono<backGround>.Instance.pangXie_Attack_Tip(true);
            });
        }
    }
    /// <summary>
    /// 移动
    /// </summary>
    void Move()
    {
        if (canMove)
        {
            if(SingletonMono<gameResult>.Instance.GameState == EGameState.Start || SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
             transform.position = main.transform.position;
        }
    }
    /// <summary>
    /// 技能击中后的处理(返回值为是否死亡)
    /// </summary>
    public bool hit()
    {
        // Hits at 12.3 s and 12.9 s both floor to 12, so the second returns false; since hitTime
        // starts at 0, a hit during the first second is also ignored.
        if (hitTime == Mathf.FloorToInt(Time.realtimeSinceStartup))
            return false;
        hitTime = Mathf.FloorToInt(Time.realtimeSinceStartup);
        SingletonMono<backGround>.Instance.pangXie_Attack_Tip(false);
            // True only when this hit takes hp from 1 to 0.
            bool dijise = hp == 1;
        if (hp>0)
        {
            hp -= 1;
            spineTool.PlayAnim("shouji", false);

            spineTool.RegisterEvent(AnimationType.OnComplete, delegate (Spine.TrackEntry a)
            {
                spineTool.PlayAnim("daiji", true);
            });

        }
        // At zero, the death animation replaces the hit animation just played; later hits replay
        // it and return false.
        if (hp == 0)
        {
            spineTool.PlayAnim("siwang", false);
          
        }
        return dijise;
    }


    #endregion
    public override string ToString()
    {
        return transform.name;
    }

}
