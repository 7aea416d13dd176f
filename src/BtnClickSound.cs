/*
 * Adds a click listener to the Button on the same GameObject when Awake finds one; without a
 * Button nothing is hooked.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按钮点击效果
/// </summary>
public class BtnClickSound : MonoBehaviour
{
   

    public BtnClickSound() { }

    private void Awake()
    {
        Button btn = this.GetComponent<Button>();
        if(btn != null)
        { 
            btn.onClick.AddListener(onPlayBtnSounds);
        }
    }

    void onPlayBtnSounds()
    {

    }

}
