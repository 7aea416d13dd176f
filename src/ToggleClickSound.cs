/*
 * Plays the shared page-switch button sound through a Lua SoundManager call whenever this object's
 * Toggle changes value, in either direction, except on objects named IndexBtnItem(Clone).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class ToggleClickSound : MonoBehaviour {

	void Awake () 
	{
        Toggle mToggle = GetComponent<Toggle>();
        if (mToggle.name != "IndexBtnItem(Clone)")
            mToggle.onValueChanged.AddListener (onPlayBtnSounds);
	}

	void onPlayBtnSounds(bool arg0)
	{
		LuaManager.Instance.CallFunction("SoundManager.PlayComSound", new object[]{"btnchangepage"});
	}
}
