// Stand-in for UnityEngine.GUI (immediate-mode GUI): nothing is drawn; a button reports a click when the host's
// input presses the mouse inside its rect (GUI space: origin top-left).
namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
        }
    }
}
