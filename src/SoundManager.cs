/*
 * Plays one background-music track and many short sound effects, reusing effect GameObjects
 * through a cache pool and cloned templates. CreateSoundInfo builds an effect from the cache, a
 * template clone or an asset-bundle load, and uses a placeholder object when none is ready.
 * GiveBackAudioInfo then gives the effect a removal time, and Update retires it when that time
 * passes. Music moves through AudioStatus: PlayMusic sets Loading, a cached or freshly loaded clip
 * copy sets Ready, and Update swaps that copy onto mSceneAudioSource and replays it whenever it
 * stops. Awake sets the static Instance and runs Init, which every other member relies on.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
/// <summary>
/// 音效和音乐管理器, 为减少声音与音乐损耗采用缓存机制
/// </summary>
public class SoundManager : MonoBehaviour
{
    //单列
    public static SoundManager Instance;

    /// <summary>
    /// Registered logoSound objects that setMusic forwards its enable flag to; addLogoSounds
    /// ignores one that is already registered.
    /// </summary>
    private List<logoSound> logoSounds = new List<logoSound>();

    public void addLogoSounds(logoSound logoSound)
    {
        if (logoSounds.Contains(logoSound))
            return;
        logoSounds.Add(logoSound);
    }

    public void removeLogoSounds(logoSound logoSound)
    {
        logoSounds.Remove(logoSound);
    }
    /// <summary>
    /// 声音音效缓存池
    /// </summary>
    private ObjectCachePool audioCachePool;

    /// <summary>
    /// 释放缓存对象执行者
    /// </summary>
    private ObjectCachePool.CacheReleaser audioReleaser;

    /// <summary>
    /// 音效模板物件池根, 临时存放音效模板
    /// </summary>
    private Transform MusicPlayers;

    /// <summary>
    /// 背景音乐播放器
    /// </summary>
    public AudioSource mSceneAudioSource;

    /// <summary>
    /// SoundInfo对象池
    /// </summary>
    private ObjectPool_ZH SoundInfoPool;

    /// <summary>
    /// SoundRemove对象池
    /// </summary>
    private ObjectPool_ZH SoundRemovePool;

    /// <summary>
    /// 背景乐播放状态
    /// </summary>
    private AudioStatus audioStatus;

    /// <summary>
    /// Track name stored by SaveCurMusic and replayed by PlayThePreviousMusic.
    /// </summary>
    private string thePrevious;

    /// <summary>
    /// Clip copy waiting for Update to move it onto mSceneAudioSource while audioStatus is Ready;
    /// it is set back to null once handed over.
    /// </summary>
    private AudioClip mAudioClip;

    /// <summary>
    /// 音乐播放状态
    /// </summary>
    private enum AudioStatus
    {
        Init,           //初始化
        Null,           //播放空
        Loading,        //加载中
        Ready,        //缓冲中
        Playing,        //播放中
        Unknown,        //出错
    }

    /// <summary>
    /// 播放单首背景音乐锁
    /// </summary>
    private bool playingMusic;

    /// <summary>
    /// Only the most recent PlayOnShotMusic coroutine is kept, so ForcedClosurePlayOnShotMusic can
    /// stop only that one.
    /// </summary>
    private Coroutine playOnShotMusicCoroutine;
    /// <summary>
    /// 播放场景背景
    /// </summary>
    public string CurrentMusicName = string.Empty;

    /// <summary>
    /// Reused scratch vector that QuietGameObject sets in place instead of allocating a new one.
    /// </summary>
    private Vector3 vect3 = Vector3.zero;
    /// <summary>
    /// 音效堆栈
    /// </summary>
    private Stack<GameObject> AudioStack = new Stack<GameObject>();

    /// <summary>
    /// 存储播放出来的音效对象
    /// </summary>
    private List<SoundRemove> SoundList = new List<SoundRemove>();

    /// <summary>
    /// 音效缓存音源组
    /// </summary>
    public Dictionary<string, GameObject> AudioTemplateDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// 音乐资源
    /// </summary>
    private Dictionary<string, AudioClip> AssetInfoDic = new Dictionary<string, AudioClip>();

    /// <summary>
    /// 音效和音乐的声音大小
    /// </summary>
    private float volume = 0.5f;

    /// <summary>
    /// 低权重的音效
    /// </summary>
    private List<string> LowKeyList = new List<string>();

    /// <summary>
    /// 高权重的音效
    /// </summary>
    private List<string> HighKeyList = new List<string>();

    #region Monobehaviour Methods

    /// <summary>
    /// 初始化
    /// </summary>
    void Awake()
    {
        Instance = this;
        Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        audioReleaser = new ObjectCachePool.CacheReleaser();
        // The pool is built with this releaser, so objects it hands back are passed to
        // ReleaseAudioObj and queued for destruction.
        audioReleaser.RegisterRelease(ReleaseAudioObj);
        audioCachePool = new ObjectCachePool(audioReleaser, 128, 256);

        GameObject musicPlayerRoot = new GameObject("MusicPlayers");
        // The root survives scene loads, so parked effect objects, templates and the music source
        // persist between scenes.
        DontDestroyOnLoad(musicPlayerRoot);
        MusicPlayers = musicPlayerRoot.transform;

        MusicPlayers.position = Vector3.zero;
        MusicPlayers.localScale = Vector3.one;
        MusicPlayers.rotation = Quaternion.identity;

        GameObject go = new GameObject("Scene Music");
        go.transform.SetParent(MusicPlayers);
        go.transform.localPosition = Vector3.zero;
        mSceneAudioSource = go.AddComponent<AudioSource>();
        // The music source does not loop by itself; Update replays it whenever it stops while the
        // status is Playing.
        mSceneAudioSource.loop = false;
        mSceneAudioSource.volume = 0.7f;

        //音效对象池
        SoundInfoPool = new ObjectPool_ZH();
        // The pools hand out SoundInfo and SoundRemove instances in CreateSoundInfo and
        // GiveBackAudioInfo, and take them back by hash code once an effect is retired.
        SoundInfoPool.Initialize(typeof(SoundInfo), null, 10, 20);
        SoundRemovePool = new ObjectPool_ZH();
        SoundRemovePool.Initialize(typeof(SoundRemove), null, 10, 20);
    }

    /// <summary>
    /// 释放缓存中的音效对象事件
    /// </summary>
    /// <param name="obj"></param>
    private void ReleaseAudioObj(object obj)
    {
        GameObject go = obj as GameObject;
        // Values that are not GameObjects are ignored. Pushed objects are destroyed later, one per
        // frame in Update or all together in ClearAll.
        if (go != null)
        {
            AudioStack.Push(go);
        }
    }

    public void setBGM(bool enable)
    {
        // Turning music on sets 0.5, not the 0.7 that Init assigns.
        mSceneAudioSource.volume = enable ? 0.5f : 0;
    }

    public void setMusic(bool enable)
    {
        // Only effects currently tracked in SoundList are changed. Effects created later get
        // volume from CreateSoundInfo whatever flag was passed here.
        foreach (SoundRemove info in SoundList)
        {
            if (info != null && info.soundInfo.mAudioSource != null)
            {
                info.soundInfo.mAudioSource.volume = enable ? Volume : 0;
            }
        }

        foreach (logoSound logoSound in logoSounds)
        {
            logoSound.setMusic(enable);
        }
    }

    /// <summary>
    /// 立即回收指定音效
    /// </summary>
    public void DestroySoundInfo(SoundInfo soundInfo)
    {
        // Setting RemoveTime to 0 makes the next Update treat the entry as expired. Turning off
        // loop is needed because Update keeps looping sources. A SoundInfo that is not in the list
        // is left alone.
        for (int i = SoundList.Count - 1; i >= 0; i--)
        {
            SoundRemove soundRemove = SoundList[i];
            if (soundRemove.soundInfo == soundInfo)
            {
                soundRemove.RemoveTime = 0;
                if (soundRemove.soundInfo.mAudioSource != null)
                    soundRemove.soundInfo.mAudioSource.loop = false;
                break;
            }
        }
    }

    /// <summary>
    /// 定时清理音效
    /// </summary>
    public void Update()
    {
        // Each frame this retires expired effects, destroys at most one queued object and advances
        // the music state.
        float tempTime = Time.time;
        // The loop walks backwards so that RemoveAt does not shift entries that have not been
        // visited yet.
        for (int i = SoundList.Count - 1; i >= 0; i--)
        {
            SoundRemove soundRemove = SoundList[i];
            // When the AudioSource was destroyed elsewhere, the entry is dropped without returning
            // its objects to the pools.
            if(soundRemove.soundInfo.mAudioSource == null)
            {
                SoundList.RemoveAt(i);
                continue;
            }
            if (soundRemove.soundInfo.mAudioSource != null)
            {
                // The mute flag is read from PlayerPrefs for every tracked effect on every frame.
                soundRemove.soundInfo.Mute = mSoundMute;
            }
            if (soundRemove == null)
            {
                SoundList.RemoveAt(i);
                continue;
            }
            // An entry stays while its removal time is still ahead or its source loops. For
            // example, an entry registered at Time.time 10 with delay 2 gets RemoveTime 12 and is
            // kept until the clock reaches 12.
            if (soundRemove.RemoveTime > tempTime || soundRemove.soundInfo.mAudioSource.loop)
            {
                continue;
            }
            SoundList.RemoveAt(i);
            SoundInfo soundInfo = soundRemove.soundInfo;
            if (soundInfo != null)
            {
                bool UsingFakeGameObject = soundInfo.UsingFakeGameObject;
                GameObject go = soundInfo.UnCast();
                if (go != null)
                {
                    QuietGameObject(ref go);
                    // Placeholder objects are never cached; they only go to the destroy queue.
                    if (UsingFakeGameObject)
                    {
                        AudioStack.Push(go);
                    }
                    else
                    {
                        // Real effect objects are cached under their name, which
                        // CloneAudioTemplate set to the sound name, so a later CreateSoundInfo for
                        // the same sound can reuse them. When AddCache returns false, the object
                        // is destroyed instead.
                        if (!audioCachePool.AddCache(go.name, go))
                        {
                            //缓存池已满
                            AudioStack.Push(go);
                        }
                    }
                }
                SoundInfoPool.GiveBackObject(soundInfo.GetHashCode());
            }
            SoundRemovePool.GiveBackObject(soundRemove.GetHashCode());
        }

        // Only one object is destroyed per frame, which spreads the cost of many releases over
        // several frames.
        if (AudioStack.Count > 0)
        {
            GameObject tempGo = AudioStack.Pop();
            if (tempGo != null)
            {
                Destroy(tempGo);
            }
        }

        if (mSceneAudioSource != null)
        {
            // While a new track loads, the previous clip is kept stopped.
            if (audioStatus == AudioStatus.Loading)
            {
                //播放加载状态
                if (mSceneAudioSource != null && mSceneAudioSource.clip != null)
                {
                    mSceneAudioSource.Stop();
                }
            }
            else if (audioStatus == AudioStatus.Playing)
            {
                //播放播放状态
                if (!mSceneAudioSource.isPlaying && !playingMusic)
                {
                    PlaySceneMusic();
                }
            }
            else if (audioStatus == AudioStatus.Ready)
            {
                //播放准备状态
                if (mAudioClip != null)
                {
                    // The old clip on the source is an Instantiate copy made by PlayMusic or
                    // InstantiateAudio, so it is destroyed before the new copy takes its place.
                    audioStatus = AudioStatus.Playing;
                    if (mSceneAudioSource.clip != null)
                        Destroy(mSceneAudioSource.clip);
                    mSceneAudioSource.clip = mAudioClip;
                    mAudioClip = null;
                    PlaySceneMusic();
                }
            }
            else if (audioStatus == AudioStatus.Init)
            {
            }
        }
    }

    /// <summary>
    /// 播放场景音乐
    /// </summary>
    private void PlaySceneMusic()
    {
        if (mSceneAudioSource != null && mSceneAudioSource.clip != null)
        {
            mSceneAudioSource.Play();
        }
    }

    /// <summary>
    /// 获取音乐长度
    /// </summary>
    public float getClipLength(string name)
    {
        // An empty name also sets the music status to Null as a side effect.
        if (name == null || name == string.Empty)
        {
            audioStatus = AudioStatus.Null;
            return 0;
        }
        // A length is returned only when the clip is already in AssetInfoDic, which
        // AssetBundleLoad fills. Otherwise the result is 0 and no load is started.
        ResourceInfo info = ResourceManager.getInfoById(name);
        if (info == null)
        {
            LogUtil.error("背景音乐为空");
            return 0;
        }
        //情况1：已经加在过Clip，则直接使用缓存
        if (GetAudioClip(name) != null)
        {
            AudioClip MAudioClip = GetAudioClip(name);
            return MAudioClip.length;
        }
        return 0;
    }

    /// <summary>
    /// 播放上一首音乐
    /// </summary>
    public void PlayThePreviousMusic()
    {
        if (!string.IsNullOrEmpty(thePrevious))
        {
            PlayMusic(thePrevious);
        }
    }

    public void SaveCurMusic()
    {
        thePrevious = CurrentMusicName;
    }

    /// <summary>
    /// 播放场景音乐
    /// </summary>
    public void PlayMusic(string name)
    {
        // Asking for the track that is already current does nothing, so it is not restarted.
        if (CurrentMusicName == name)
            return;
        if (mSceneAudioSource != null)
            mSceneAudioSource.Stop();
        
        
        
        // The name is recorded before it is checked, so InstantiateAudio can throw away load
        // results for a track that is no longer current.
        CurrentMusicName = name;
        if (name == null || name == string.Empty)
        {
            audioStatus = AudioStatus.Null;
            return;
        }
        //开始加载
        audioStatus = AudioStatus.Loading;
        // An unknown id leaves the status at Loading, so Update keeps the source stopped.
        ResourceInfo info = ResourceManager.getInfoById(name);
        if (info == null)
        {
            LogUtil.error("背景音乐为空");
            return;
        }
        //情况1：已经加在过Clip，则直接使用缓存
        if (GetAudioClip(name) != null)
        {
            AudioClip audioClip = GetAudioClip(name);
            if (audioClip != null && mSceneAudioSource != null)
            {
                // A copy is used because Update later destroys the clip it replaces, which keeps
                // the cached original intact.
                AudioClip clip = GameObject.Instantiate(audioClip);
                audioStatus = AudioStatus.Ready;
                mAudioClip = clip;
            }
        }
        else
        {
            // Uncached tracks load asynchronously, and InstantiateAudio sets Ready when the load
            // completes.
            LoaderManager.instance().load(info.id, InstantiateAudio, 1);
        }
    }

    /// <summary>
    /// 获取音视频
    /// </summary>
    /// <returns>The audio clip.</returns>
    /// <param name="name">Name.</param>
    public AudioClip GetAudioClip(string name)
    {
        AudioClip audioClip = null;
        // Keys are looked up in lower case.
        string _name = name.ToLower();
        if (AssetInfoDic.TryGetValue(_name, out audioClip))
        {
            return audioClip;
        }
        return audioClip;
    }

    public void AssetBundleLoad(string name)
    {
        string _name = name.ToLower();
        ResourceInfo temp = ResourceManager.getInfoById(_name);
        if (temp != null)
        {
            // Preloads a clip into AssetInfoDic, which the cached branches of PlayMusic and
            // getClipLength read.
            LoaderManager.instance().loadInfo(temp, onLoaderCompleteHandler, null, 1);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }

    public void onLoaderCompleteHandler(ResourceInfo info)
    {
        AssetBundleInfo temp = info as AssetBundleInfo;
        if (temp != null)
        {
            AudioClip audioClip = temp.assetBundle.LoadAsset<AudioClip>(info.id);
            // The first clip stored for an id is kept, and later loads of the same id are ignored.
            if (GetAudioClip(info.id) == null)
                AssetInfoDic.Add(info.id, audioClip);
        }
    }

    private void InstantiateAudio(ResourceInfo _info)
    {
        AssetBundleInfo info = _info as AssetBundleInfo;
        if (info != null)
        {
            // Loads that complete after another track was requested are discarded; the id is
            // compared without regard to case.
            if (!string.Equals(info.id, CurrentMusicName, StringComparison.OrdinalIgnoreCase))
                return;
            AudioClip audioClip = info.assetBundle.LoadAsset<AudioClip>(info.id);
            if (audioClip != null && mSceneAudioSource != null)
            {
                AudioClip clip = GameObject.Instantiate(audioClip);
                audioStatus = AudioStatus.Ready;
                mAudioClip = clip;
            }
        }
    }

    /// <summary>
    /// 回收音频片段
    /// </summary>
    /// <param name="info">Info.</param>
    /// <param name="removeDelay">Remove delay.</param>
    public void GiveBackAudioInfo(SoundInfo info, float removeDelay = 0)
    {
        if (info != null)
        {
            // A delay of -1 is worked out from the sound itself. For example, Duration 1.5 and
            // Delay 0.2 give 1.8 seconds from now.
            if (removeDelay == -1)
            {
                removeDelay = info.Duration + info.Delay + 0.1f;
            }
            float time = Time.time + removeDelay;
            // An already tracked SoundInfo only has its removal time changed, so it is never added
            // twice.
            for (int i = 0; i < SoundList.Count; i++)
            {
                if (SoundList[i].soundInfo == info)
                {
                    SoundList[i].RemoveTime = time;
                    return;
                }
            }
            // When the pool returns no record, the effect is released at once, the same way Update
            // would release it.
            SoundRemove temp = SoundRemovePool.RentObject() as SoundRemove;
            if (temp != null)
            {
                temp.soundInfo = info;
                temp.RemoveTime = time;
                SoundList.Add(temp);
            }
            else
            {
                bool UsingFakeGameObject = info.UsingFakeGameObject;
                GameObject go = info.UnCast();
                if (go != null)
                {
                    if (UsingFakeGameObject)
                    {
                        AudioStack.Push(go);
                    }
                    else
                    {
                        QuietGameObject(ref go);
                        if (!audioCachePool.AddCache(go.name, go))
                        {
                            //缓存池已满
                            AudioStack.Push(go);
                        }
                    }
                }
                SoundInfoPool.GiveBackObject(info.GetHashCode());
            }
        }
    }

    /// <summary>
    /// 背景音乐静音
    /// </summary>
    public bool mMusicMute
    {
        get
        {
            // Only the stored string "true" means muted; a missing key or any other value reads as
            // not muted.
            string isMute = PlayerPrefs.GetString("MusicMute");
            if (isMute == string.Empty || isMute == "false")
                return false;
            else if (isMute == "true")
                return true;
            return false;
        }
        set
        {
            // The mute state is applied to the source before it is saved.
            MusicOnOff(value);
            PlayerPrefs.SetString("MusicMute", value ? "true" : "false");
        }
    }

    /// <summary>
    /// 音效静音
    /// </summary>
    public bool mSoundMute
    {
        get
        {
            // Parsed the same way as mMusicMute, but stored under its own key.
            string isMute = PlayerPrefs.GetString("SoundMute");
            if (isMute == string.Empty || isMute == "false")
                return false;
            else if (isMute == "true")
                return true;
            return false;
        }
        set
        {
            SoundOnOff(value);
            PlayerPrefs.SetString("SoundMute", value ? "true" : "false");
        }
    }

    public static bool soundMute
    {
        get
        {
            // This reads a separate integer key with default 1, and only the value -1 counts as
            // muted.
            var music_Key = PlayerPrefs.GetInt("music_Key", 1);
            return music_Key == -1 ? true : false;
        }
    }

    /// <summary>
    /// 背景音乐静音
    /// </summary>
    /// <param name="mute">If set to <c>true</c> mute.</param>
    public void MusicOnOff(bool mute)
    {
        mSceneAudioSource.mute = mute;
    }

    /// <summary>
    /// 音效静音
    /// </summary>
    /// <param name="mute">If set to <c>true</c> mute.</param>
    public void SoundOnOff(bool mute)
    {
        // Only tracked effects are changed, and Update applies the saved mSoundMute to them again
        // on the next frame.
        foreach (SoundRemove info in SoundList)
        {
            if (info.soundInfo.mAudioSource != null)
            {
                info.soundInfo.Mute = mute;
            }
        }
    }

    /// <summary>
    /// 音量大小
    /// </summary>
    /// <value>The volume.</value>
    public float Volume{ get{return volume;} set{volume = value;} }

    #endregion

    #region Public Methods

    /// <summary>
    /// 播放音效(一次性播放完毕)
    /// </summary>
    /// <param name="name">播放音乐的名字</param>
    public SoundInfo PlaySound(string name)
    {
        SoundInfo soundInfo = null;
        {
            // Weight 10 is nonzero, so AddWeightKey files the name in LowKeyList. The effect is
            // created at the world origin.
            soundInfo = CreateSoundInfo(name,  Vector3.zero, 10);
            if (soundInfo != null)
            {
                soundInfo.PlayAudio(false, 0f);
                // Passing -1 schedules removal at duration plus delay plus 0.1 seconds.
                GiveBackAudioInfo(soundInfo, -1);
            }
        }
        return soundInfo;
    }

    /// <summary>
    /// 播放背景音乐（播放一次后自动播放上一首音乐）
    /// </summary>
    /// <param name="name"></param>
    /// <param name="beforAction"></param>
    /// <param name="afterAction"></param>
    public void PlayOnShotMusic(string name, Action beforAction = null, Action afterAction = null)
    {
        playOnShotMusicCoroutine = StartCoroutine(IEPlayOnShotMusic(name, beforAction, afterAction));
    }

    IEnumerator IEPlayOnShotMusic(string name, Action beforAction = null, Action afterAction = null)
    {
        // While a one-shot is playing, further requests do nothing.
        if (!playingMusic)
        {
            string oldMusic = CurrentMusicName;
            PlayMusic(name);
            // The coroutine waits while this track is loading, and stops waiting as soon as
            // another PlayMusic call changes the current name.
            while (audioStatus == AudioStatus.Loading && CurrentMusicName == name)
                yield return null;
            // The clip can still be waiting in mAudioClip, because Update has not swapped it in
            // yet, or it can already be on the source.
            AudioClip shotClip = mAudioClip != null ? mAudioClip : mSceneAudioSource.clip;
            // When the load failed or another track took over, the coroutine ends without
            // restoring the earlier track.
            if (CurrentMusicName == name && shotClip != null && shotClip.length > 0)
            {
                float shotLength = shotClip.length;
                playingMusic = true;
                if (beforAction != null)
                {
                    beforAction();
                }
                // After waiting for the clip's length, the coroutine switches back to the track
                // that was current before.
                yield return new WaitForSeconds(shotLength);
                PlayMusic(oldMusic);
                if (afterAction != null)
                {
                    afterAction();
                }
                playingMusic = false;
            }
        }
        yield break;
    }

    /// <summary>
    /// 强制关闭正在播放的OnShot
    /// </summary>
    public void ForcedClosurePlayOnShotMusic()
    {
        // Clearing the lock lets Update restart the current track; the track from before the
        // one-shot is not brought back.
        playingMusic = false;
        if (playOnShotMusicCoroutine != null)
        {
            StopCoroutine(playOnShotMusicCoroutine);
        }
    }

    /// <summary>
    /// 创建音效数据
    /// </summary>
    /// <returns></returns>
    public SoundInfo CreateSoundInfo(string name, Vector3 pos, int audioWeight = 10)
    {
        if (name == null || name == string.Empty)
        {
            LogUtil.error("声音文件不存在");
            return null;
        }
        // The weight is recorded before the lookups.
        AddWeightKey(name, audioWeight);
        SoundInfo info = SoundInfoPool.RentObject() as SoundInfo;
        if (info != null)
        {
            info.Name = name;
            // Objects are looked for in this order: the cache pool, a template clone, then a
            // resource load.
            GameObject go = audioCachePool.TryHitCache(name) as GameObject;
            if (go == null)
            {
                go = CloneAudioTemplate(name);
                if (go == null)
                {
                    // When the resource is not loaded yet, LoadResource starts an async load and
                    // returns null. The SoundInfo receives the completion callback, and a
                    // placeholder is used in the meantime.
                    go = LoadResource(name, info.OnLoadGameObjectComplete);
                }
            }
            if (go != null)
            {
                info.UsingFakeGameObject = false;
            }
            else
            {
                // The placeholder has an empty AudioSource so that info always gets a GameObject,
                // and the flag makes release destroy it rather than cache it.
                go = new GameObject("Fake Audio GameObject");
                AudioSource AS = go.AddComponent<AudioSource>();
                info.UsingFakeGameObject = true;
            }
            // The object is taken out from under MusicPlayers, where parked objects wait, and
            // placed at the requested position.
            go.transform.parent = null;
            go.transform.position = pos;
            go.SetActive(true);
            // Cached and cloned objects must not play on their own until SoundInfo starts them.
            if (go.GetComponent<AudioSource>() != null)
            {
                go.GetComponent<AudioSource>().playOnAwake = false;
                go.GetComponent<AudioSource>().Stop();
            }
            info.Cast(go, true);
            info.CreateAudio();
            
            // The current volume is applied whatever the mute state is.
            info.AudioVolume = volume;
        }
        return info;
    }
    #endregion

    #region Private Methods
    private GameObject LoadResource(string name, System.Action<ResourceInfo> loadCompleteHandle)
    {
        // C# multicast delegates run in the order they were added, so the caller's handler runs
        // before loadComplete builds the template.
        if (loadCompleteHandle != null)
            loadCompleteHandle += loadComplete;
        else
            loadCompleteHandle = loadComplete;
        ResourceInfo _info = ResourceManager.getInfoById(name);

        if (_info == null)
        {
            LogUtil.error("资源为空");
            return null;
        }
        // For a resource that is not loaded, the load is queued and null is returned at once.
        if (!_info.isLoaded)
        {
            LoaderManager.instance().load(_info.id, loadCompleteHandle, 1);
            return null;
        }
        AssetBundleInfo info = _info as AssetBundleInfo;
        AudioClip audioClip = info.assetBundle.LoadAsset<AudioClip>(info.id);
        audioClip.name = _info.id + string.Empty;
        // Builds the template synchronously so that the clone on the next line succeeds.
        loadComplete(info);
        return CloneAudioTemplate(name);
    }

    private void loadComplete(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        if (_info != null)
        {
            AudioClip audioClip = _info.assetBundle.LoadAsset<AudioClip>(info.id);
            if (audioClip != null)
            {
                // The template holds its own copy of the clip.
                AudioClip clip = GameObject.Instantiate(audioClip);
                GameObject go = new GameObject();
                AudioSource AS = go.AddComponent<AudioSource>();
                AS.clip = clip;
                AS.pitch = 1f;
                AS.volume = volume;
                AS.loop = false;
                go.name = info.id + string.Empty;
                // A name that already has a template is rejected, and the new object is queued for
                // destruction.
                if (!AddAudioTemplate(go))
                {
                    //添加失败，释放
                    AudioStack.Push(go);
                }
                
            }
        }
    }

    /// <summary>
    /// 克隆声音模版
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private GameObject CloneAudioTemplate(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        GameObject go = null;
        GameObject tempGo = null;
        // A name that is missing, or whose template was destroyed, gives null.
        if (AudioTemplateDic.TryGetValue(name, out go))
        {
            if (go == null)
            {
                return null;
            }
            tempGo = GameObject.Instantiate(go);
            if (tempGo != null)
            {
                // The clone is named after the key, so the cache key used later in Update matches
                // the name that CreateSoundInfo asks for.
                tempGo.name = name;
            }
        }
        return tempGo;
    }

    /// <summary>
    /// 添加声音模版
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    private bool AddAudioTemplate(GameObject obj)
    {
        if (obj == null || obj.GetComponent<AudioSource>() == null)
        {
            return false;
        }
        if (AudioTemplateDic.ContainsKey(obj.name))
        {
            return false;
        }
        // Templates are parked inactive under MusicPlayers so they never play themselves.
        QuietGameObject(ref obj);
        AudioTemplateDic.Add(obj.name, obj);
        return true;
    }

    /// <summary>
    /// 关闭物件
    /// </summary>
    /// <param name="obj"></param>
    private void QuietGameObject(ref GameObject obj)
    {
        if (obj != null)
        {
            // A parked object is inactive and sits under the root with zero local position,
            // identity rotation and unit scale.
            obj.SetActive(false);
            obj.transform.parent = MusicPlayers;
            vect3.Set(0, 0, 0);
            obj.transform.localPosition = vect3;
            obj.transform.rotation = Quaternion.identity;
            vect3.Set(1, 1, 1);
            obj.transform.localScale = vect3;
        }
    }

    /// <summary>
    /// 放入音效缓存池
    /// </summary>
    /// <param name="obj"></param>
    /// <returns>成功，存储至缓存池/失败，销毁</returns>
    public bool AddAudioCachePool(GameObject obj)
    {
        if (obj == null || obj.GetComponent<AudioSource>() == null)
        {
            return false;
        }
        // The object is parked before it is cached, the same as in Update.
        QuietGameObject(ref obj);
        return audioCachePool.AddCache(obj.name, obj);
    }

    /// <summary>
    /// 检查对象状态
    /// 现实编辑器内
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public bool CheckInfoStatus(SoundInfo info)
    {
        if (info == null)
        {
            return false;
        }
        // The SoundInfo pool is asked about this instance by its hash code.
        return SoundInfoPool.CheckObjectStatus(info.GetHashCode());
    }

    /// <summary>
    /// 添加权重
    /// </summary>
    /// <param name="name"></param>
    /// <param name="weight"></param>
    private void AddWeightKey(string name, int weight)
    {
        if (!string.IsNullOrEmpty(name))
        {
            // Only the low 16 bits of the weight count. For example, 10 stays 10 and goes to
            // LowKeyList, while 65536 becomes 0 and goes to HighKeyList. A name first filed as low
            // moves to high when it is later created with weight 0.
            int weightKey = weight & 65535;
            if (HighKeyList.Contains(name) || LowKeyList.Contains(name))
            {
                if (weightKey != 0)
                {
                    if (!HighKeyList.Contains(name))
                    {
                    }
                }
                else
                {
                    if (LowKeyList.Contains(name))
                    {
                        LowKeyList.Remove(name);
                        HighKeyList.Add(name);
                    }
                }
            }
            else
            {
                if (weightKey == 0)
                {
                    HighKeyList.Add(name);
                }
                else
                {
                    LowKeyList.Add(name);
                }
            }
        }
    }

    /// <summary>
    /// 清理所有音效缓存
    /// </summary>
    public void ClearAll()
    {
        GameObject go = null;
        // The keys are copied first because the dictionary cannot be changed while it is being
        // enumerated.
        List<string> keyList = new List<string>();
        foreach (string key in AudioTemplateDic.Keys)
        {
            keyList.Add(key);
        }
        for (int i = 0; i < keyList.Count; i++)
        {
            if (AudioTemplateDic.TryGetValue(keyList[i], out go))
            {
                AudioStack.Push(go);
                AudioTemplateDic.Remove(keyList[i]);
            }
        }
        audioCachePool.ClearAllCache();
        // Unlike Update, which destroys one object per frame, this destroys every queued object
        // immediately.
        while (AudioStack.Count > 0)
        {
            GameObject tempGo = AudioStack.Pop();
            if (tempGo != null)
            {
                Destroy(tempGo);
            }
        }
        AudioStack.Clear();
    }
    #endregion
}
