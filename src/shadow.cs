/*
 * showShadow casts a 2D ray straight down from the ball, skips the ball's own collider and places
 * this object 0.25 units below the first solid hit.
 */
using UnityEngine;

public class shadow : MonoBehaviour
{
    public Transform g;

    public void showShadow()
    {
        if (SingletonMono<ball>.Instance)
        {
            RaycastHit2D[] hit2Ds = Physics2D.RaycastAll(SingletonMono<ball>.Instance.transform.position, Vector2.down);
            // More than one hit is required because the ball's own collider is expected among
            // them; a single hit is ignored, even if it is ground.
            if (hit2Ds != null && hit2Ds.Length > 1)
            {
                foreach (var h in hit2Ds)
                {
                    if (h.collider.transform == SingletonMono<ball>.Instance.transform) continue;
                    // g is set for every non-ball hit, including triggers, so it ends as the first
                    // solid hit or, if there is none, the last trigger.
                    g = h.transform;
                    if (!h.collider.isTrigger)
                    {
                        // Hits come sorted by distance; a hit at (4, -2) puts the shadow at (4,
                        // -2.25).
                        transform.position = h.point + Vector2.down * 0.25f;
                        break;
                    }
                }
            }
        }
    }
}
