/*
 * Watches every ParticleSystem under its object each frame. Once all have stopped, it runs the
 * optional callback and destroys the object unless isLoop is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 粒子类自动销毁脚本
/// </summary>
public class ParticleAutoDestroy : MonoBehaviour
{
    /// <summary>
    ///粒子系统脚本数组
    /// </summary>
    ParticleSystem[] particleSystems;

    private Action callBack;

    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        // The systems are captured once in Start, so particle systems added later are not watched.
        particleSystems = GetComponentsInChildren<ParticleSystem>();
    }

    /// <summary>
    /// 每帧刷新检查特效播放进度
    /// 当所有部分已停止播放，则删除自身
    /// </summary>
    void Update()
    {
        // With no particle systems the loop never runs and isStop stays true, so the object
        // finishes on its first Update.
        bool isStop = true;
        int index = 0;
        for (int i = 0; i < particleSystems.Length; i++)
        {
            if (particleSystems[i].isStopped == true)
            {
                index++;
            }
            if (index == particleSystems.Length)
            {
                isStop = true;
            }
            else
            {
                isStop = false;
            }                  
        }
        if (isStop)
        {
            if (callBack != null)
            {
                callBack();
            }
            // With isLoop set the object stays, and the callback runs again on each frame while
            // everything is stopped.
            if (!isLoop)
            {
                Destroy(gameObject);
            }
        }
    }
    
    /// <summary>
    /// 是否循环
    /// </summary>
    public bool isLoop;

    public void SetCallBack(Action _callBack)
    {
        callBack = _callBack;
    }
}
