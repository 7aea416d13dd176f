/*
 * Oily ground that sends the player ball into a slide on its first landing.
 */
using UnityEngine;
//润滑油脚本   涂上润滑油，让主角滑行
public class Oilstain : Ground {
    /// <summary>
    /// Set after the first slide, so each instance triggers only once.
    /// </summary>
    bool isSlider;
    public float movex = 0.25f;
    public float moveTime = 0.75f;

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (!isSlider && collision.gameObject == ball.Instance.gameObject)
        {
            ball.Instance.Slide(movex, moveTime);
            isSlider = true;
        }
    }
}
