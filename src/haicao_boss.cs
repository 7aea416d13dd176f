using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Boss that rises from below the ball, then follows the camera. In the shown code, Attack and
/// Attack2 start only from mouse checks in Update.
/// </summary>
public class haicao_boss : MonoBehaviour,IBoss
{
    public GameObject attackBall;
    public int hp = 3;
    public Transform[] attackPoss;


    //--------------------------
    
    private bool canMove;
    private Camera main;
    private SpineTool spineTool;
    private int hitTime=0;
    private float attackTime;
    public int Hp
    {
        get { return hp; }
        set { hp = value; }
    }

    private void Awake()
    {
        main = Camera.main;
        var posRoot = DisplayUtil.GetChild(this.gameObject, "posRoot", true);
        attackBall = DisplayUtil.GetChild(this.gameObject, "attackBall", true);
        // GetComponentsInChildren also returns posRoot's own Transform, so attackPoss[0] is
        // posRoot itself and the spawn points start at index 1.
        attackPoss = posRoot.GetComponentsInChildren<Transform>();
    }

    IEnumerator Start()
    {
        // The mesh stays hidden until startAnim finds the ball, so the boss never shows at its
        // scene position.
        spineTool = this.gameObject.AddComponent<SpineTool>();   
        spineTool.EnableMeshRenderer(false); 
        SingletonMono<MapGeneration>.Instance.addBosses(this);
        // Waits one frame so the rise starts after the other objects' Start calls in this frame.
        yield return null;
        yield return startAnim();
    }
    public bool  hit()
    {
        // Returns true only when hp is exactly 1. The death animation plays either way and hp is
        // not changed here.
        bool isDie = hp == 1;
        spineTool.PlayAnim("siwang", false);
        return isDie;
    }

    private IEnumerator Ishouji03(string curAnim)
    {
        if (curAnim == "shouji")
        {
            yield return new WaitForSeconds(1f);
            spineTool.PlayAnim("daiji", true);
        }
    }

    public bool moveing()
    {
        return canMove;
    }

    public void Update()
    {
#if UNITY_EDITOR
        if (Input.GetMouseButtonDown(2))
        {
            StartCoroutine(Attack2());
        }

        if (Input.GetMouseButtonDown(1))
        {
            StartCoroutine(Attack());   
        }
#endif
        if (main)
        {
            Move();   
        }
    }

    private IEnumerator autoAttack()
    {
        while (!SingletonMono<ball>.Instance.jumped)
        {
            yield return new WaitForSeconds(0.3f);   
        }
        while (true)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(7f, 10f));

            while (spineTool.skeletonAnimation.state.ToString().Contains("gongji"))
            {
                yield return new WaitForSeconds(0.3f);
            }  
        }
    }

    private void Move()
    {
        // canMove turns true only when the rise tween completes, so the boss does not follow the
        // camera while rising.
        if(!canMove)return;
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start || SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
        {
            // It tracks the camera only in Start or Playing, so it stays put once the game is won
            // or lost.
            transform.position = main.transform.position;
        }
    }


    public IEnumerator startAnim()
    {
        while (!SingletonMono<ball>.Instance)
        {
            yield return null;
        }
        spineTool.EnableMeshRenderer(true); 

        //特殊走位配置
        Vector3 ballGO = SingletonMono<ball>.Instance.transform.position;
        // Starts 12 units below y = 0 at the ball's x, then rises to y = 0 over 1.5 s.
        ballGO.y = -12f;
        transform.position = ballGO;
        transform.DOMoveY(0, 1.5f).OnComplete(() => { 
            canMove = true;
        }).SetEase( Ease.InOutBack);
        spineTool.PlayAnim("daiji", true);
        // Halfway through the rise, x snaps to the camera's x and the current y is kept. DOMoveY
        // drives only y, so the rise carries on.
        yield return new WaitForSeconds(0.75f);
        Vector3 initpos = main.transform.position;
        initpos.y = transform.position.y;
        transform.position = initpos;
        
        //特殊震屏配置
        SingletonMono<camera>.Instance.cameraShake(0.75f, 44f);
        
        
    }

    public bool isFishCanJump()
    {
        return true;
    }

    IEnumerator Attack()
    {
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Lose ||
            SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }

        // Attacks only from idle, so presses during "gongji" are ignored.
        if (spineTool.curAnimation == "daiji")
        {
            spineTool.PlayAnim("gongji", false);
            // Stored so OnComplete calls within 0.6 s of the attack starting are ignored.
            attackTime = Time.realtimeSinceStartup;
            yield return null;
            spineTool.RegisterEvent(AnimationType.OnComplete, (a) =>
            {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim == "daiji" || (Time.realtimeSinceStartup - attackTime)<0.6f)
                {
                    return;   
                }
               
                SingletonMono<backGround>.Instance.pangXie_Attack_Tip(false);
            
                //attackBall
                GameObject attackBall = GameObject.Instantiate(DisplayUtil.GetChild(this.gameObject, "haicao_attack2",true),transform.parent);
                attackBall.SetActive(true);

                // 1.5 × width is half a screen past the right edge. At 1920×1080 this is pixel
                // (2880, 540).
                attackBall.transform.position = main.ScreenToWorldPoint(new Vector3(Screen.width *1.5f, Screen.height * 0.5f));

                spineTool.PlayAnim("daiji", true);
            });
            spineTool.RegisterEvent(AnimationType.OnDispose, (a) =>
            {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim != "gongji")
                {
                    return;   
                }  
                SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
            });


            spineTool.RegisterEvent(AnimationType.OnEnd, (a) =>
            {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim != "gongji")
                {
                    return;   
                }  
                SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
            });
         
        }
    }

    IEnumerator Attack2()
    {
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Lose ||
            SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }

        if (spineTool.curAnimation == "daiji")
        {
            spineTool.PlayAnim("gongji", false);
            attackTime = Time.realtimeSinceStartup;
            yield return null;
            spineTool.RegisterEvent(AnimationType.OnComplete, (a) =>
            {
                string curAnim = spineTool.skeletonAnimation.state.ToString();
                if (curAnim == "daiji" || (Time.realtimeSinceStartup - attackTime)<0.6f)
                {
                    return;   
                }

                // Indices reach 19, so attackPoss needs at least 20 entries, posRoot included.
                int[] randoms = getRandom();
                foreach (int r in randoms)
                {
                    GameObject attackBall = GameObject.Instantiate(this.attackBall, transform.parent);
                    attackBall.SetActive(true);
                    attackBall.transform.position = attackPoss[r].position;
                    spineTool.PlayAnim("daiji", true);
                }
            });
        }
    }

    public int[] getRandom()
    {
        return new Get3RanDom().get();
    }
}

/// <summary>
/// Picks one index from each band. The int Range excludes its max, so the bands are 1–5, 7–13 and
/// 15–19, and 0, 6 and 14 never come up.
/// </summary>
public class Get3RanDom
{
    public int[] get()
    {
        int[] result = new int[3];
        result[0] = UnityEngine.Random.Range(1, 6);
        result[1] = UnityEngine.Random.Range(7, 14);
        result[2] = UnityEngine.Random.Range(15, 20);
        return result;
    }
    
}
