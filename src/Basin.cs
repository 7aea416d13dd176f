/*
 * Ground subtype for a landing basin. On the first Player-layer landing it shows the qizi object
 * and writes the ball's horizontal distance from startPoint into its text. It plays a cheer sound
 * when that distance exceeds 2.5, or a ridicule sound otherwise, and places qizi 1 unit right of
 * the landing object. Every Player landing resets the ball's combo.
 */
using UnityEngine;
using UnityEngine.UI;

public class Basin : Ground
{
    GameObject qizi;
    Text text;
    Transform startPoint;
    bool touched;
    private void Awake()
    {
        base.Awake();
        qizi = DisplayUtil.GetChild(transform.parent.gameObject, "qizi", true);
        startPoint = DisplayUtil.GetChild(transform.parent.gameObject, "startPoint", true).transform;
        text = DisplayUtil.GetChild(qizi, "Text", true).GetComponent<Text>();
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            var player = collision.gameObject.GetComponent<ball>();
            if (player)
            {
                if (!touched)
                {
                    touched = true;
                    qizi.SetActive(touched);
                    Vector3 dis = ball.Instance.transform.position - startPoint.transform.position;
                    // A distance of 3.456 gives "3.46DM" and a cheer. A negative distance gives
                    // "0DM" and a ridicule sound.
                    text.text = dis.x < 0 ? "0DM" : (dis.x.ToString("0.00") + "DM");
                    if (dis.x > 2.5f)
                        SoundManager.Instance.PlaySound("cheer_clip");
                    else
                        SoundManager.Instance.PlaySound("ridicule_clip");

                    Vector3 ppos = qizi.transform.position;
                    ppos.x = collision.transform.position.x + 1f;
                    qizi.transform.position = ppos;
                }
                ball.Instance.ResetComboJump();
            }
        }
    }

    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
    }

}
