/*
 * Hosts a built level. It collects revive points and ground pieces through addRevives and
 * addGround, then spawns the player ball under a "ballParent" child. StartInit sorts the revive
 * points left to right, loads the skin bundle, replaces any existing ball, picks the spawn point
 * and publishes it as "InitPos". It then sets the start and end positions and the camera target.
 * ChanglePlayer repeats the spawn without sorting, skin effect or camera change, and ground pieces
 * can be switched between trigger and collision together.
 */
using DG.Tweening;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Map : SingletonMono<Map>
{
    //出生点列表
    public List<Vector3> revives;
    /// <summary>
    /// startPos is revives[0], the leftmost point once sorted; endPos is the direct child furthest
    /// right.
    /// </summary>
    public Vector3 startPos, endPos;
    public string winFisJianMu = string.Empty;
    //小球的父节点
    private Transform ballParent;
    //记录小球的大小
    public Vector3 ballScale;
    /// <summary>
    /// ballScale is captured after each spawn so ResetBallParent can restore it.
    /// </summary>
    private Transform ballObj;
    /// <summary>
    /// 地面列表
    /// </summary>
    private List<Ground> grounds = new List<Ground>();

    protected override void Awake()
    {
        base.Awake();
        revives = new List<Vector3>();
        gameObject.AddComponent<StarPropManage>();
    }


    public void ChanglePlayer(string playerName)
    {
        // The resource id is lowercased, but the asset inside the bundle is loaded by the original
        // playerName.
        ResourceInfo info = ResourceManager.getInfoById(playerName.ToLower());

        System.Action<ResourceInfo> action = (ResourceInfo result) =>
        {
            if (SingletonMono<ball>.Instance)
            {
                GameObject.Destroy(SingletonMono<ball>.Instance.gameObject);
            }
            ballObj = (GameObject.Instantiate((result as AssetBundleInfo).assetBundle.LoadAsset(playerName)) as GameObject).transform;

            ballParent = DisplayUtil.FindChild(gameObject, "ballParent").transform;
            ballObj.transform.SetParent(ballParent);
            ballObj.transform.position = ballParent.transform.position;
            ballScale = SingletonMono<ball>.Instance.transform.localScale;
            // Without LoadLevel the ball stays at ballParent and no position is published.
            if (!SingletonMono<LoadLevel>.Instance)
            {
                return;
            }
            Vector3 pos;
            if (SingletonMono<LoadLevel>.Instance.isContinue)
            {
                Vector3 revivePos = SingletonMono<ReviveManager>.Instance.getRevivePostion();
                // A zero vector from ReviveManager means no revive point and falls back to
                // revives[0]; an empty revives list makes that index throw.
                pos = revivePos == Vector3.zero ? revives[0] : revivePos;
            }
            else
            {
                pos = revives[0];
            }

            // Subscribers receive the spawn point through the message system.
            cSPublicSubscribeSystem.Publish("InitPos", pos);
            setStartPos();
            setEndPos();

        };
        LoaderManager.instance().loadInfo(info, action);

    }

    public IEnumerator StartInit(string playerName)
    {

        // Yields one frame before and after the lookup; the spawn itself happens in the load
        // callback.
        yield return null;
        ResourceInfo info = ResourceManager.getInfoById(playerName.ToLower());

        yield return null;

        System.Action<ResourceInfo> action = (ResourceInfo result) =>
        {
            // Skips the spawn if the Map was destroyed before the bundle finished loading.
            if (SingletonMono<Map>.Instance)
            {
                if (SingletonMono<ball>.Instance)
                {
                    GameObject.Destroy(SingletonMono<ball>.Instance.gameObject);
                }

                // Sorting first makes setStartPos pick the leftmost point.
                sort();
                ballObj = (GameObject.Instantiate((result as AssetBundleInfo).assetBundle.LoadAsset(playerName)) as GameObject).transform;

                ballParent = DisplayUtil.FindChild(gameObject, "ballParent").transform;
                ballObj.transform.SetParent(ballParent);
                ballObj.transform.position = ballParent.transform.position;
                ballScale = SingletonMono<ball>.Instance.transform.localScale;
                Vector3 pos;
                if (SingletonMono<LoadLevel>.Instance.isContinue)
                {
                    Vector3 revivePos = SingletonMono<ReviveManager>.Instance.getRevivePostion();
                    pos = revivePos == Vector3.zero ? revives[0] : revivePos;
                }
                else
                {
                    pos = revives[0];
                }//加载皮肤时，根据选择的小球显示相应的皮肤特效

                // The skin effect attaches to the new ball's child "ball (1)".
                InitEffectSkip(EffectCollection.UsingCollectionID(), DisplayUtil.GetChild(ballObj.gameObject, "ball (1)", true).transform);
                cSPublicSubscribeSystem.Publish("InitPos", pos);
                setStartPos();
                setEndPos();
                setCameraPos();
            }

        };
        // With no LoaderManager, the coroutine ends without spawning.
        if (LoaderManager.instance() != null)
        {
            LoaderManager.instance().loadInfo(info, action);

        }



    }
    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="collectionID"></param>
    public void InitEffectSkip(int collectionID, Transform parent)
    {

        // Any positive collection id loads the same effect resource "4001"; zero or negative adds
        // none.
        if (collectionID > 0)
        {
            string name = (4001).ToString();
            ResourceInfo info = ResourceManager.getInfoById(name);

            System.Action<ResourceInfo> action = (ResourceInfo result) =>
            {
                GameObject go = GameObject.Instantiate((result as AssetBundleInfo).assetBundle.LoadAsset(name), parent) as GameObject;
                go.transform.localPosition = Vector3.zero;

            };

            LoaderManager.instance().loadInfo(info, action);
        }
    }






    /// <summary>
    /// 设置摄像机位置
    /// </summary>
    public void setCameraPos()
    {
        SingletonMono<camera>.Instance.follower = SingletonMono<ball>.Instance.transform;
    }

    /// <summary>
    /// 游戏的发布订阅系统
    /// </summary>
    /// <returns></returns>
    public CSPublicSubscribeSystem getCSPublicSubscribeSystem()
    {
        return cSPublicSubscribeSystem;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        grounds.Clear();
        revives.Clear();
        grounds = null;
        revives = null;
    }

    public void addRevives(Vector3 revive)
    {
        // List.Contains uses Vector3.Equals, so only exactly equal points are skipped.
        if (revives.Contains(revive))
        {
            return;
        }
        else
        {
            revives.Add(revive);
        }

    }

    public void sort()
    {
        if (revives != null)
        {
            // Sorts ascending by x only, using SortTevives.
            revives.Sort(new SortTevives());
        }
    }

    public void setStartPos()
    {
        startPos = revives[0];
    }


    public void setEndPos()
    {
        // Starts far left so any direct child replaces it; with no children endPos stays at -10000
        // on every axis.
        Vector3 rightEndPos = Vector3.one * -10000; ;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.position.x > rightEndPos.x)
            {
                rightEndPos = child.position;
            }
        }
        endPos = rightEndPos;

    }

    private void Update()
    {
    }

    /// <summary>
    /// 添加地面
    /// </summary>
    /// <param name="ground"></param>
    public void addGround(Ground ground)
    {
        if (!grounds.Contains(ground))
        {
            grounds.Add(ground);
        }

    }

    public Transform getBallParent()
    {
        return ballParent;
    }

    public void ResetBallParent()
    {
        // Puts the ball back under ballObj and restores the scale captured at spawn.
        SingletonMono<ball>.Instance.transform.SetParent(ballObj);
        SingletonMono<ball>.Instance.transform.localScale = ballScale;
    }

    public void setTrigger()
    {
        // The truth test skips grounds that were destroyed after being added.
        foreach (var item in grounds)
        {
            if (item)
            {
                item.setTrigger();
            }
        }
    }

    public void setCollision()
    {
        foreach (var item in grounds)
        {
            if (item)
            {
                item.setCollision();
            }
        }
    }

    private void OnDisable()
    {
        if (SingletonMono<ball>.Instance)
        {
            Debug.LogError(SingletonMono<ball>.Instance.gameObject);
        }
    }
}

/// <summary>
/// 对出生点排序
/// </summary>
public class SortTevives : IComparer<Vector3>//实现IComparer的泛型接口中的Compare方法
{
    /// <summary>
    /// Only x is compared; points with equal x return 0, and List.Sort does not keep their order.
    /// </summary>
    public int Compare(Vector3 x, Vector3 y)
    {
        if (x.x < y.x) return -1;
        else if (x.x > y.x) return 1;
        return 0;
    }

}
