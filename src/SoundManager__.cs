/*
 * Plays main and room background music and a close sound through child AudioSources found by name,
 * and creates a new GameObject for each sound effect. Awake reads PlayerPrefs: the stored value 2
 * silences sounds or music, while 0 or 1 gives full sound volume and 0.7 music volume, and
 * "SoundLanguage" chooses the Resources folder prefix. Asset-bundle effects are cached in
 * DicAudio; the first request loads asynchronously and plays the clip once the load completes.
 * Each effect starts after a 0.2-second delay and its object is destroyed after the clip's length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
public class SoundManager__ : MonoBehaviour
{
    public static SoundManager__ Instance;
    /// <summary>
    /// Folder prefix that ResLoadGamesAudio puts in front of every path; Awake chooses it.
    /// </summary>
    public static string LanguagePath = "Sound/putong/";
    AudioSource Main_Music;//背景音乐
    AudioSource Room_Music;
    AudioSource Last_Sound;//最后一个播放的音效（停止背景音乐时它仍然继续播放）

    AudioSource closesound;//关闭界里播放的声音

    float MusicVolume = 0.7f;//背景音乐音量
    private Dictionary<string, AudioClip> DicAudio;
    public float SoundVolume = 1f;//音效音量
    void Awake()
    {
        Instance = this;
        Main_Music = DisplayUtil.GetChildComponent<AudioSource>(gameObject, "Main_Music");//常规背景音乐
        Room_Music = DisplayUtil.GetChildComponent<AudioSource>(gameObject, "Room_Music");//房间特效背景音乐
        closesound = DisplayUtil.GetChildComponent<AudioSource>(gameObject, "Close_Sound");//关闭界面的流派声音
        // GetInt returns 0 for a missing key, so a player with no saved setting hears sound;
        // values other than 0, 1 and 2 keep the field defaults.
        int soundPer = PlayerPrefs.GetInt("Sound");
        if (soundPer == 0 || soundPer == 1)
        {
            SoundVolume = 1f;
        }
        else if (soundPer == 2)
        {
            SoundVolume = 0f;
        }
        int MusicPer = PlayerPrefs.GetInt("Music");
        if (MusicPer == 0 || MusicPer == 1)
        {
            SetMusicVolume(0.7f);
        }
        else if (MusicPer == 2)
        {
            SetMusicVolume(0f);
        }
        int language = PlayerPrefs.GetInt("SoundLanguage");
        if (language == 1)
        {
            LanguagePath = "Sound/putong/";
        }
        else if (language == 2)
        {
            LanguagePath = "Sound/yichun/";
        }

        DicAudio = new Dictionary<string, AudioClip>(); ;
    }

    /// <summary>
    /// /资源加载音频
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public AudioClip ResLoadAudio(string path)
    {
        AudioClip ac = null;
        UnityEngine.Object res = UnityEngine.Resources.Load(path);
        if (res != null)
        {
            // Returns a copy of the loaded asset, or null when the path holds no AudioClip.
            ac = UnityEngine.Object.Instantiate(res) as AudioClip;
        }
        return ac;
    }

    /// <summary>
    /// 加载音效
    /// </summary>
    /// <param name="name"></param>
    public void AssetBundleLoadAudio(string name)
    {
        ResourceInfo temp = ResourceManager.getInfoById(name);
        if (temp != null)
        {
            LoaderManager.instance().loadInfo(temp, onLoaderCompleteHandler, null, 1);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }

    void onLoaderCompleteHandler(ResourceInfo info)
    {
        string resname = info.id;
        // A direct cast, so a result that is not an AssetBundleInfo throws here.
        var temp = (AssetBundleInfo)info;
        AudioClip curclip = temp.assetBundle.LoadAsset<AudioClip>(info.id);
        if (curclip != null)
        {
            AudioClip clip = UnityEngine.Object.Instantiate(curclip);
            // Only the first completed load of a name is stored and played; a later completion for
            // the same name does neither.
            if (!DicAudio.ContainsKey(resname))
            {
                DicAudio.Add(resname, clip);
                PlaySound(clip);
            }
        }

    }


    public AudioClip GetAudioByName(string name)
    {
        AudioClip clip = null;
        if (DicAudio.ContainsKey(name))
        {
            clip = DicAudio[name];
        }
        return clip;
    }
    public void PlayAssetSound(string name)
    {
        // A cached clip plays at once; otherwise the clip is loaded and played when the load
        // completes.
        AudioClip clip = GetAudioByName(name);
        if (clip != null)
        {
            PlaySound(clip);
        }
        else
        {
            AssetBundleLoadAudio(name);
        }
    }




    /// <summary>
    /// 资源加载音效
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public AudioClip ResLoadGamesAudio(string path)
    {
        AudioClip ac = null;
        // For example, path "click" becomes "Sound/putong/click" with the default prefix.
        string reallypath = LanguagePath + path;
        UnityEngine.Object res = UnityEngine.Resources.Load(reallypath);
        if (res != null)
        {
            ac = UnityEngine.Object.Instantiate(res) as AudioClip;
        }
        return ac;
    }

    void Update()
    {
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="audioClip"></param>
    public void PlayMusic(AudioClip audioClip, bool isloop = true, string name = null)
    {
        // Both music sources are stopped first, so a null clip leaves all music silent.
        StopMusic();
        if (audioClip == null) return;
        Main_Music.clip = audioClip;
        Main_Music.volume = MusicVolume;
        Main_Music.loop = isloop;
        // Playback starts one second later.
        StartCoroutine(Playdeley());

    }



    /// <summary>
    /// 房间背景音乐
    /// </summary>
    public void PlayRoomMusic()
    {
        StopMusic();
        Room_Music.volume = MusicVolume;
        Room_Music.Play();
    }

    IEnumerator Playdeley()
    {
        yield return new WaitForSeconds(1);
        Main_Music.Play();
        print(Main_Music.isPlaying);
    }
    /// <summary>
    /// 设置背景音乐音量
    /// </summary>
    /// <param name="volue"></param>
    public void SetMusicVolume(float volue)
    {
        MusicVolume = volue;
        if (Main_Music != null)
            Main_Music.volume = volue;
        if (Room_Music != null)
            Room_Music.volume = volue;
    }

    /// <summary>
    /// 停止背景音乐（暂停）
    /// </summary>
    public void MusicPause()
    {
        if (Main_Music != null)
            Main_Music.Pause();
    }

    /// <summary>
    /// 继续播放
    /// </summary>
    public void MusicReplay()
    {
        if (Main_Music != null)
            Main_Music.Play();
    }

    /// <summary>
    /// 停止背景音乐（完全停止）
    /// </summary>
    public void StopMusic()
    {
        if (Main_Music != null && Main_Music.gameObject != null)
        {
            Main_Music.Stop();
            Room_Music.Stop();
        }
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="audioClip"></param>
    public void PlaySound(AudioClip audioClip)
    {
        if (audioClip == null)
            return;
        // Here name is this component's own GameObject name, not a parameter.
        GameObject soundobj = new GameObject(name == null ? "SoundClip" : name);

        soundobj.transform.parent = this.transform;
        var obj = soundobj.AddComponent<AudioSource>();
        obj.pitch = 1.0f;
        obj.volume = SoundVolume;
        obj.clip = audioClip;
        obj.loop = false;
        Last_Sound = obj;
        // Each StartPlaySound coroutine pops the newest queued source, so effects requested within
        // 0.2 seconds of each other all play, newest first.
        stackSound.Push(obj);
        StartCoroutine(StartPlaySound());
    }
    Stack<AudioSource> stackSound = new Stack<AudioSource>();
    IEnumerator StartPlaySound()
    {
        yield return new WaitForSeconds(0.2f);
        if (stackSound.Count > 0)
        {
            AudioSource source = stackSound.Pop();
            source.Play();
            StartCoroutine(PlayClipEndDestroy(source.clip, source.gameObject));
        }
    }

    /// <summary>
    /// 播放关闭界面的音效
    /// </summary>
    public void PlayCloseSound()
    {
        closesound.volume = SoundVolume;
        closesound.Play();
    }

    /// <summary>
    /// 在音效播放完毕后 消毁播放组件
    /// </summary>
    /// <param name="audioclip"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    IEnumerator PlayClipEndDestroy(AudioClip audioclip, GameObject obj)
    {
        if (audioclip == null || obj == null)
            yield break;
        // The wait is the clip length times timeScale. For example, a 2-second clip at timeScale
        // 0.5 waits 1 second.
        yield return new WaitForSeconds(audioclip.length * Time.timeScale);
        Destroy(obj);
    }
}
