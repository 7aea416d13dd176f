using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;

public class biticong : MonoBehaviour, IBoss
{
    private Camera main;
    private int hitTime;
    public int hp = 2;
    public int Hp
    {
        get
        {
            return hp;
        }
        set
        {
            hp = value;
        }
    }

    private SpineTool spineTool;

    private void Awake()
    {
        main = Camera.main;

        spineTool = gameObject.AddComponent<SpineTool>();
        spineTool.EnableMeshRenderer(false);
    }
    IEnumerator Start()
    {
        SingletonMono<MapGeneration>.Instance.addBosses(this);
        yield return null;
        yield return startAnim();
        StartCoroutine(autoAttack());
    }

    private bool canMove;

    public bool isFishCanJump()
    {
        return canMove;
    }

    public bool moveing()
    {
        return canMove;
    }

    private float attackTime;
    public IEnumerator startAnim()
    {
        while (!SingletonMono<ball>.Instance)
        {
            yield return null;
        }

        spineTool.EnableMeshRenderer(true);

        Vector3 pos = SingletonMono<ball>.Instance.transform.position;
        pos.y = 12;
        transform.position = pos;

        transform.DOMoveY(0, 0.75f).OnComplete(
             () =>
             {
                 canMove = true;
                 SingletonMono<camera>.Instance.cameraShake(0.5f, 20);
             }).SetEase(Ease.OutBack);

        spineTool.PlayAnim("daiji", true);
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

            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                yield return Attack();
            }
            else
            {
                yield return Attack2();
            }
        }
    }

    private void Update()
    {
        if (main)
        {
            Move();
        }
    }

    private void FixedUpdate()
    {
#if UNITY_EDITOR
        if (Input.GetMouseButtonDown(2))
        {
            StartCoroutine(Attack());
        }
        if (Input.GetMouseButtonDown(1))
        {
            StartCoroutine(Attack2());
        }
#endif
    }

    private void Move()
    {
        if (canMove)
        {
            if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start ||
                 SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
            {
                transform.position = main.transform.position;
            }
        }
    }

    public bool hit()
    {
        spineTool.PlayAnim("siwang", false);
        return true;
    }

    private IEnumerator Attack()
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

            spineTool.RegisterEvent(AnimationType.OnComplete, (trackEntry) =>
            {
                string state = spineTool.skeletonAnimation.state.ToString();
                if (state == "gongji" && Time.realtimeSinceStartup - attackTime >= 0.6f)
                {
                    SingletonMono<backGround>.Instance.pangXie_Attack_Tip(false);
                    GameObject attack = GameObject.Instantiate(DisplayUtil.GetChild(gameObject, "biticchong_attack2", true), transform.parent);
                    attack.SetActive(true);
                    attack.transform.position = main.ScreenToWorldPoint(new Vector3(Screen.width * 1.5f, Screen.height * 0.5f));
                    spineTool.PlayAnim("daiji", true);
                }
            });

            spineTool.RegisterEvent(AnimationType.OnDispose, (trackEntry) =>
            {
                string state = spineTool.skeletonAnimation.state.ToString();
                if (state == "gongji")
                {
                    SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
                }
            });
            spineTool.RegisterEvent(AnimationType.OnEnd, (trackEntry) =>
            {
                string state = spineTool.skeletonAnimation.state.ToString();
                if (state == "gongji")
                {
                    SingletonMono<backGround>.Instance.zhangyu_Attack1_Tip(true);
                }
            });
        }
    }

    private IEnumerator Attack2()
    {
        if (SingletonMono<gameResult>.Instance.GameState == EGameState.Lose ||
           SingletonMono<gameResult>.Instance.GameState == EGameState.Win)
        {
            yield break;
        }

        if (spineTool.curAnimation == "daiji")
        {
            spineTool.PlayAnim("gongji2", false);
            attackTime = Time.realtimeSinceStartup;

            yield return null;

            StartCoroutine(StopSports());

            spineTool.RegisterEvent(AnimationType.OnComplete, (trackEntry) =>
            {
                string state = spineTool.skeletonAnimation.state.ToString();

                if (state != "daiji" && Time.realtimeSinceStartup - attackTime >= 0.6f)
                {
                    spineTool.PlayAnim("daiji", true);
                    SingletonMono<ball>.Instance.StartSport();
                }
            });
        }
    }

    private IEnumerator StopSports()
    {
        yield return new WaitForSeconds(0.5f);
        SingletonMono<ball>.Instance.StopSports();
    }
}
