/*
 * Switches the PolygonCollider2D on this object between two point sets from the Inspector.
 * EnterFloor applies enterFloor and ExitFloor applies exitFloor; both need Awake to have fetched
 * the collider.
 */
using UnityEngine;

public class Conversion : MonoBehaviour
{
    public PolygonCollider2D polygonCollider;
    public Vector2[] enterFloor;
    public Vector2[] exitFloor;

    public void Awake()
    {
        polygonCollider = GetComponent<PolygonCollider2D>();
    }

    public void EnterFloor()
    {
        polygonCollider.points = enterFloor;
    }
    public void ExitFloor()
    {
        polygonCollider.points = exitFloor;
    }

    private void Update()
    {

    }
}
