/*
 * Enables this object's AudioSource unless the saved "music_Key" is -1, and registers with
 * SoundManager so setMusic calls reach it until it is destroyed.
 */
using UnityEngine;

public class logoSound : MonoBehaviour {

    private AudioSource AudioSource;
    void Start()
    {
        AudioSource = GetComponent<AudioSource>();
        AudioSource.enabled = !(PlayerPrefs.GetInt("music_Key", 1) == -1);
        SoundManager.Instance.addLogoSounds(this);
    }

    public void setMusic(bool enable)
    {
        AudioSource.enabled = enable;
    }

    void OnDestroy()
    {
        SoundManager.Instance.removeLogoSounds(this);
    }
}
