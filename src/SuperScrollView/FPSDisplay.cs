/*
 * Draws the frame rate, smoothed over recent frames, as a green label at the top-left of the
 * screen each GUI pass.
 */
using UnityEngine;

namespace SuperScrollView
{
    //描述：与SuperScrollView插件未有任何联系，该脚本仅仅用于Demo演示中的帧数显示
    public class FPSDisplay : MonoBehaviour
    {
        float deltaTime = 0.0f;

        GUIStyle mStyle;

        void Awake()
        {
            mStyle = new GUIStyle();
            mStyle.alignment = TextAnchor.UpperLeft;
            mStyle.normal.background = null;
            mStyle.fontSize = 25;
            mStyle.normal.textColor = new Color(0.0f, 1.0f, 0.0f, 1.0f);
        }

        void Update()
        {
            // Moves the average 10% toward the latest frame time; an average of 0.016 and a frame
            // of 0.026 give 0.017.
            deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        }

        void OnGUI()
        {
            int w = Screen.width, h = Screen.height;

            // Integer math: a height of 1080 gives a 21-pixel label.
            Rect rect = new Rect(0, 0, w, h * 2 / 100);
            float fps = 1.0f / deltaTime;
            string text = string.Format("   {0:0.} FPS", fps);
            GUI.Label(rect, text, mStyle);
        }
    }
}
