/*
 * Moves the parent of this ground piece to the right with a tween once a ball on the Player layer
 * lands on it, and turns its settings into JSON for level data. The trigger flag limits the move
 * to one per instance. serialize records the object's path below a given root together with the
 * distance and time, and DeSerialization copies only the distance and time back.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class TriggerMoveRight : Ground, ITrigger
{
    public float moveXVla;
    public float moveTime;
    private Transform root;
    private string path;
    private bool trigger;

    public void DoTrigger()
    {
        trigger = true;
        // DOTween moves the parent's local X from its current value by moveXVla over moveTime
        // seconds. For example, x 3 with moveXVla 2 and moveTime 0.5 tweens to 5 in half a second.
        transform.parent.DOLocalMoveX(transform.parent.localPosition.x + moveXVla, moveTime);
    }


    public override void LandImpact(Collision2D collision)
    {
        if (!trigger)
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

    }


    public void DeSerialization(TriggerMoveRightConfig triggerMoveUpConfig)
    {
        moveTime = triggerMoveUpConfig.moveTime;
        moveXVla = triggerMoveUpConfig.moveXVal;
    }
    public string serialize(Transform root)
    {
        this.root = root;
        initPath();

        TriggerMoveRightConfig triggerMoveUpConfig = new TriggerMoveRightConfig(path, moveXVla, moveTime);

        return JsonUtility.ToJson(triggerMoveUpConfig);
    }

    private void initPath()
    {
        path = string.Empty;
        List<string> paths = new List<string>();
        // root must be this transform or one of its ancestors, because the upward walk stops only
        // on reaching it. Names are gathered from this object upward, and root's own name is left
        // out.
        for (Transform tempR = transform; root != tempR; tempR = tempR.parent)
        {
            paths.Add(tempR.name);
        }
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

public class TriggerMoveRightConfig
{
    public string path;
    public float moveXVal;
    public float moveTime;
    public TriggerMoveRightConfig(string path, float moveXVal, float moveTime)
    {
        this.path = path;
        this.moveXVal = moveXVal;
        this.moveTime = moveTime;
    }

    public string serializeConfig()
    {
       return JsonUtility.ToJson(this);
    }
}
