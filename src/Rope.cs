using UnityEngine;

/// <summary>
/// 绳子:子物体是带Rigidbody2D的绳节(DragRopeWithMouse拖动第一节)
/// </summary>
public class Rope : MonoBehaviour
{
}
