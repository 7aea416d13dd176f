/*
 * Pins the rope's first child to the mouse. Start makes its body kinematic, and Update moves it
 * each frame to the cursor's world position.
 */
using UnityEngine;

public class DragRopeWithMouse : MonoBehaviour
{
  public Rope rope;
  private Transform firstSegment;

  private void Start()
  {
    if (!this.rope)
      this.rope = this.GetComponent<Rope>();
    if (!this.rope)
      return;
    this.firstSegment = this.rope.transform.GetChild(0);
    this.firstSegment.GetComponent<Rigidbody2D>().isKinematic = true;
  }

  private void Update()
  {
    if (!this.rope)
      return;
    this.firstSegment.GetComponent<Rigidbody2D>().MovePosition((Vector2) Camera.main.ScreenToWorldPoint(Input.mousePosition));
  }
}
