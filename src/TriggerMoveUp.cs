/*
 * Tweens the parent of this ground piece upward each time a ball on the Player layer lands on it,
 * and converts its settings to and from a JSON config. There is no guard flag, so every landing
 * starts another move from wherever the parent is at that moment. serialize stores the path below
 * a root plus the move values, and DeSerialization restores only the move values.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class TriggerMoveUp : Ground, ITrigger
{
    public float moveYVla;
    public float moveTime;
    public Transform root;
    public string path;

    public void DoTrigger()
    {
        // The target adds moveYVla to the parent's own local Y.
        transform.parent.DOLocalMoveY(transform.parent.localPosition.y + moveYVla, moveTime);

    }


    public override void LandImpact(Collision2D collision)
    {
        if (collision != null)
        {
            if (collision.gameObject != null)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    ball _ball = collision.gameObject.GetComponent<ball>();
                    if (_ball)
                    {
                         DoTrigger();
                    }
                }
            }
        }

    }

   
    public void DeSerialization(TriggerMoveUpConfig triggerMoveUpConfig)
    {
        moveTime = triggerMoveUpConfig.moveTime;
        moveYVla = triggerMoveUpConfig.moveYVla;
    }

    public string serialize(Transform root)
    {
        this.root = root;
        initPath();

        TriggerMoveUpConfig triggerMoveUpConfig = new TriggerMoveUpConfig(path, moveYVla, moveTime);

        return JsonUtility.ToJson(triggerMoveUpConfig);
    }

    private void initPath()
    {
        path = string.Empty;
        List<string> paths = new List<string>();
        for (Transform tempR = transform; root != tempR; tempR = tempR.parent)
        {
            paths.Add(tempR.name);
        }
        // Popping from the end reverses the upward order. For example, root/A/B/this collects
        // this, B, A and builds "/A/B/this", then the leading slash is removed to give "A/B/this".
        while (paths.Count > 0)
        {
            path += "/" + paths[paths.Count - 1];
            paths.RemoveAt(paths.Count - 1);
        }
        if (path.Length > 0)
        {
            path = path.Remove(0, 1);
            Debug.LogError("TriggerMoveUp:" + path);
        }
    }
}

public class TriggerMoveUpConfig
{
    public string path;
    public float moveYVla;
    public float moveTime;
    public TriggerMoveUpConfig(string path, float moveYVla, float moveTime)
    {
        this.path = path;
        this.moveYVla = moveYVla;
        this.moveTime = moveTime;
    }

    public string serializeConfig()
    {
        return JsonUtility.ToJson(this);
    }
}
