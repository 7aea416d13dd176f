/*
 * Holds one pooled sound: a GameObject with an AudioSource, plus the play request (playing flag,
 * loop and delay) and a duration. PlayAudio records the request even when no clip has loaded yet.
 * OnLoadGameObjectComplete later assigns the loaded clip and, if the sound is not handed to the
 * cache, adopts the object and replays it with the stored loop and delay. When SoundManager's
 * CheckInfoStatus is true, the loaded object goes to its audio cache pool, or is destroyed if the
 * pool refuses it. Volume is clamped to 0–1 and reads as zero while the music_Key preference is
 * -1.
 */
using System;
using UnityEngine;
public class SoundInfo : Instance, IPooledObjSupporter, System.IDisposable
{
    public float Duration;
    private string mName;
    /// <summary>
    /// Overwritten with 1 by Clear, which the constructor calls.
    /// </summary>
    private float mAudioVolume = 10f;
    private bool mIsPlaying;
    private float mDelay;
    private bool mLoop;
    private bool mIsUsingFakeObject;
    public AudioSource mAudioSource;
    public float StartDate;
    public float AudioVolume
    {
        get {
            // The music_Key preference defaults to 1, and a value of -1 mutes this sound; the
            // stored volume is kept and is returned again once the preference changes.
            if(PlayerPrefs.GetInt("music_Key",1) != -1)
            {
                return mAudioVolume;
            }else
            {
                return 0;
            }
        }
        set 
        {
            // Clamped to the 0–1 range, so 1.5 is stored as 1 and -0.2 as 0, then pushed to the
            // source if one is attached.
            float num = value;
            if (num < 0)
            {
                num = 0;
            }
            if (num > 1)
            {
                num = 1;
            }
            this.mAudioVolume = num;
            if(mAudioSource != null)
            {
                mAudioSource.volume = this.mAudioVolume;
            }
        }
    }
    public float Length
    {
        get {
            // Zero when no clip is assigned; an audio source must be attached.
            return (!mAudioSource.clip) ? 0f : mAudioSource.clip.length;
        }
    }
    public bool Mute
    {
        get {
            return mAudioSource.mute;
        }
        set {
            mAudioSource.mute = value;
        }
    }
    public float Delay
    {
        get {
            return mDelay;
        }
    }
    public bool Loop
    {
        get {
            return mLoop;
        }
    }
    public string Name
    {
        get {
            return mName;
        }
        set {
            mName = value;
        }
    }
    public bool UsingFakeGameObject
    {
        get {
            return mIsUsingFakeObject;
        }
        set {
            mIsUsingFakeObject = value;
        }
    }
    public SoundInfo()
    {
        Clear();
    }
    public override void Cast(UnityEngine.GameObject go, bool destroyOldObject = true)
    {
        base.Cast(go, destroyOldObject);
        UnityEngine.Object.DontDestroyOnLoad(go);
    }
    public void Clear()
    {
        Name = string.Empty;
        Duration = 0f;
        StartDate = 0f;
        // Drops the audio source reference as well, so Reset leaves the GameObject attached but
        // without a source until CreateAudio runs again.
        mAudioSource = null;
        mIsPlaying = false;
        mIsUsingFakeObject = false;
        mLoop = false;
        mDelay = 0f;
        mAudioVolume = 1f;
    }
    public void AddCacheAduio(ResourceInfo info)
    {
        AssetBundleInfo assetBundleInfo = info as AssetBundleInfo;
        GameObject gameObject = assetBundleInfo.assetBundle.mainAsset as GameObject;
        GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
        gameObject2.name = info.id + string.Empty;
        if (gameObject2 != null)
        {
            if (gameObject2.GetComponent<AudioSource>() == null)
            {
                UnityEngine.Object.Destroy(gameObject2);
            }
            else if (SoundManager.Instance.CheckInfoStatus(this))
            {
                if (!SoundManager.Instance.AddAudioCachePool(gameObject2))
                {
                    UnityEngine.Object.Destroy(gameObject2);
                }
            }
        }
    }
    public void OnLoadGameObjectComplete(ResourceInfo info)
    {
        AssetBundleInfo assetBundleInfo = info as AssetBundleInfo;
        // Loads the clip named info.id from the bundle into the current audio source and renames
        // its object, so mAudioSource must already be set.
        AudioClip audioClip = assetBundleInfo.assetBundle.LoadAsset<AudioClip>(info.id);
        GameObject gameObject = mAudioSource.gameObject;
        this.mAudioSource.clip = audioClip;
        gameObject.name = info.id + string.Empty;
        this.mName = gameObject.name;
        if (gameObject != null)
        {
            if (gameObject.GetComponent<AudioSource>() == null)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            else if (SoundManager.Instance.CheckInfoStatus(this))
            {
                if (!SoundManager.Instance.AddAudioCachePool(gameObject))
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
            else
            {
                // The previous instance object is destroyed only when it differs from the object
                // being adopted.
                GameObject gameObject2 = base.ReplaceInstanceObject(gameObject);
                UnityEngine.Object.DontDestroyOnLoad(gameObject);
                if (gameObject2 != null && gameObject2 != gameObject)
                {
                    UnityEngine.Object.Destroy(gameObject2);
                }
                // Re-reads the source and duration, then replays with the stored loop and delay if
                // PlayAudio was called before the clip arrived.
                this.CreateAudio();
                this.mIsUsingFakeObject = false;
                if (this.IsPlaying())
                {
                    this.PlayAudio(this.mLoop, this.mDelay);
                }
            }
        }
    }
    public void CreateAudio()
    {
        // Picks up the AudioSource on the attached object and activates the object. With a clip,
        // Duration is the clip length. Without one, a nonzero Duration on a real object is reset
        // to 0, and a zero Duration on a fake object becomes 30 seconds; a nonzero Duration on a
        // fake object is kept.
        if (InstanceObject != null)
        {
            this.mAudioSource = InstanceObject.GetComponent<AudioSource>();
            InstanceObject.SetActive(true);
            if (mAudioSource != null && mAudioSource.clip != null)
            {
                this.Duration = this.mAudioSource.clip.length;
            }
            else
            {
                if (this.Duration != 0f && !this.mIsUsingFakeObject)
                {
                    this.Duration = 0f;
                    return;
                }
                if (this.Duration == 0f)
                {
                    if (this.mIsUsingFakeObject)
                    {
                        this.Duration = 30f;
                        return;
                    }
                    this.Duration = 0f;
                }
            }
        }
    }
    public override void Dispose()
    {
    }
    public void Follow(Transform parent)
    {
        if (InstanceObject != null)
        {
            // Attaches under parent at the parent's origin.
            InstanceObject.transform.parent = parent;
            InstanceObject.transform.localPosition = Vector3.zero;
        }
    }
    public void Follow(Transform parent, Vector3 position)
    {
        if (InstanceObject != null)
        {
            // The object ends at the given world position, because that position is set last and
            // replaces the zero local position.
            InstanceObject.transform.parent = parent;
            InstanceObject.transform.localPosition = Vector3.zero;
            InstanceObject.transform.position = position;
        }
    }
    public bool IsPlaying()
    {
        return this.mIsPlaying;
    }
    public void PlayAudio(bool isLoop = false, float delay = 0f)
    {
        // The request is recorded before the clip check, so a call made before the clip loads is
        // replayed by OnLoadGameObjectComplete.
        this.mIsPlaying = true;
        this.mLoop = isLoop;
        this.mDelay = delay;
        if (mAudioSource != null)
        {
            this.mAudioSource.volume = this.AudioVolume;
        }
        if (mAudioSource != null && mAudioSource.clip != null)
        {
            if (isLoop)
            {
                this.mAudioSource.loop = true;
            }
            else
            {
                this.mAudioSource.loop = false;
            }
            // A delay of zero or less plays at once; a positive delay is passed to PlayDelayed in
            // seconds.
            if (delay <= 0f)
            {
                this.mAudioSource.Play();
                return;
            }
            this.mAudioSource.PlayDelayed(delay);
        }
    }
    public override void Reset()
    {
        // Resets only the sound state through Clear; unlike the base Reset, this keeps the
        // attached GameObject.
        this.Clear();
    }
    public void StopAudio()
    {
        // The playing flag is cleared even without a source, which also cancels the replay after
        // loading.
        this.mIsPlaying = false;
        if (this.mAudioSource != null)
        {
            this.mAudioSource.Stop();
        }
    }
    public override GameObject UnCast()
    {
        return base.UnCast();
    }
    public void UnFollow(bool keepPos = true)
    {
        if (InstanceObject != null)
        {
            InstanceObject.transform.parent = null;
            // Detaching keeps the world position unless keepPos is false, in which case the object
            // moves to the origin.
            if (!keepPos)
            {
                InstanceObject.transform.position = Vector3.zero;
            }
        }
    }
}
