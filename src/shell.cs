/*
 * A ground piece that makes a landing player jump and moves its parent back and forth along local
 * X. go tweens the parent by +x over xTime at normal scale, and its completion callback calls
 * back. back tweens by -x with the X scale mirrored and calls go again, so the two form an endless
 * ping-pong. serialize and DeSerialization round-trip x and xTime through a JSON shellConfig, and
 * DeSerialization also starts the motion.
 */
using DG.Tweening;
using UnityEngine;

public class shell : Ground
{
    Tween tween;
    Transform parent;
    Animator animator;
    Vector3 lastPos;
    public float x = 2.5f;
    public float xTime = 2;
    Tweener goTween;
    Tweener backTween;
    private void Awake()
    {
        base.Awake();
        parent = transform.parent;
        lastPos = transform.position;
    }
    void OnEnable()
    {

    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            ball ball = collision.gameObject.GetComponent<ball>();
            if (ball)
            {
                ball.compelJump();
            }
        }
    }

    public void go()
    {
        // A distance of zero or less turns off movement entirely, so no tween chain starts.
        if (x <= 0) return;
        parent.localScale = Vector3.one;
        // Earlier tweens are paused first so that two tweens never drive the parent at the same
        // time.
        if (goTween != null)
        {
            backTween?.Pause();
            goTween.Pause();
        }
        // The target is taken from the current position. For example, starting at 0 with x 2.5, go
        // reaches 2.5 and back returns to 0.
        goTween = parent.DOLocalMoveX(parent.transform.localPosition.x + x, xTime).OnComplete(() =>
        {
            back();
        });
    }
    public void back()
    {
        if (x <= 0) return;
        // A negative X scale mirrors the parent so it faces the direction it is returning in.
        parent.localScale = new Vector3(-1, 1, 1);
        if (backTween != null)
        {
            backTween.Pause();
            goTween.Pause();
        }
        backTween = parent.DOLocalMoveX(parent.transform.localPosition.x - x, xTime).OnComplete(() =>
        {
            go();
        });
    }
    public string serialize()
    {
        var config = new shellConfig(transform.name, x, xTime);
        return JsonUtility.ToJson(config);
    }
    public void DeSerialization(shellConfig layoutConfig)
    {
        x = layoutConfig.x;
        xTime = layoutConfig.xTime;
        go();
    }
}
/// <summary>
/// A plain JSON record holding the name and motion settings that serialize writes and
/// DeSerialization reads.
/// </summary>
[System.Serializable]
public class shellConfig
{
    public string name;
    public float x;
    public float xTime;

    public shellConfig(string name, float x, float xTime)
    {
        this.name = name;
        this.x = x;
        this.xTime = xTime;

    }
}
