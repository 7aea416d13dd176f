/*
 * Holds a video container that SetDirection rotates and scales for standard or sideways playback,
 * and a PrepareVideo coroutine that makes sure a video file exists locally. Direction starts as
 * RotateLeft and keeps the last value set. When the file is missing, the coroutine downloads it,
 * writes the bytes to the given path and waits half a second before logging that playback is about
 * to start.
 */
using System;
using HighlightingSystem;
using UnityEngine;
using System.IO;
using System.Collections;


public class Mp4Player : SingletonMono<Mp4Player>
{




    public Transform Container;
    public Vector3 PlayerScale = Vector3.one;
    public Vector3 PlayerScaleRotated = Vector3.one;
    public Vector3 PlayerScaleNormalScreen = Vector3.one;
    public Vector3 PlayerScaleNormalScreenRotated = Vector3.one;

    public VIDEO_DIRECTION Direction { get; private set; }


    Coroutine _prepareVideoCoroutine;
    Action OnReadyToPlay;
    Action OnStarted;
    Action OnFirstFrameReady;
    Action OnFinishedPlaying;

    Mp4Player()
    {
        Direction = VIDEO_DIRECTION.RotateLeft;
    }
    void Start()
    {
    }

    /// <summary>
    /// 视频方向
    /// </summary>
    /// <param name="direction"></param>
    public void SetDirection(VIDEO_DIRECTION direction)
    {
        Direction = direction;
        switch (direction)
        {
            case VIDEO_DIRECTION.Standard:
                Container.localRotation = Quaternion.Euler(0, 0, 0);
                break;
            case VIDEO_DIRECTION.RotateLeft:
                // RotateLeft turns the container -90 degrees about Z and RotateRight +90; both use
                // the rotated scale in the switch below.
                Container.localRotation = Quaternion.Euler(0, 0, -90);
                break;
            case VIDEO_DIRECTION.RotateRight:
                Container.localRotation = Quaternion.Euler(0, 0, 90);
                break;
        }

        switch (direction)
        {
            case VIDEO_DIRECTION.Standard:
                Container.localScale = PlayerScaleNormalScreen;
                break;
            case VIDEO_DIRECTION.RotateLeft:
            case VIDEO_DIRECTION.RotateRight:
                Container.localScale = PlayerScaleNormalScreenRotated;
                break;
        }
    }

    IEnumerator PrepareVideo(string filePath, Action firstCallBack, Action endCallBack)
    {
        Debug.Log("正在查找所需视频文件.");
        string fullPath = filePath;
        if (!File.Exists(fullPath))
        {
            Debug.Log("未找到所需视频文件.正在下载...");
            // The remote name is the second segment of the path, so "videos/intro.mp4" requests
            // intro.mp4; a path without a slash throws here.
            string downloadPath = "http://videos.example/" + filePath.Split('/')[1];
            var www = new WWW(downloadPath);
            // Yielding null waits one frame per check, so the download does not block the main
            // thread.
            while (!www.isDone)
                yield return null;
            Debug.Log(downloadPath);
            // On a download error nothing is written and the coroutine stops, leaving no file for
            // a later check.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log(www.error);
                www.Dispose();
                yield break;
            }
            Debug.Log("下载完成 大小是: " + www.bytes.Length);
            Debug.Log("正在存储文件到: " + fullPath);

            using (FileStream fs = new FileStream(fullPath, FileMode.OpenOrCreate))
                fs.Write(www.bytes, 0, www.bytes.Length);
            www.Dispose();

            Debug.Log("下载完毕.");
            yield return new WaitForSeconds(.5f);
        }
        Debug.Log("即将播放...");
    }
    public void Play(string filePath, Action firstCallBack = null, Action endCallBack = null)
    {

    }
    void Update()
    {

    }
}
