/*
 * Pooled record pairing a SoundInfo with the Time.time at which SoundManager.Update retires it.
 */
using UnityEngine;
using System;
/// <summary>
/// 音效消除
/// </summary>
public class SoundRemove : IDisposable, IPooledObjSupporter
{
    public SoundInfo soundInfo;

    public float RemoveTime;

    #region IDisposable
    public void Dispose()
    {
    }
    
    public void Reset()
    {
        // Clears both fields so that a rented record starts empty.
        soundInfo = null;
        RemoveTime = 0;
    }
    #endregion

    #region IPooled
    #endregion
}
