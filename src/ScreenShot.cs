/*
 * Captures the screen to a file under persistentDataPath and reports the result through a callback
 * that takes success, the full path and the path relative to persistentDataPath.
 * CommonCaptureScreenshot queues its work on the main thread through Loom, then runs
 * CaptureScreenshot as a coroutine on the CoroutineController singleton. When rotation is
 * requested, RotationTexture reloads the saved file, turns it and overwrites it before the
 * callback runs. Both callback slots default to WeChatSharePng, which only logs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Newtonsoft.Json;

public class ScreenShot : MonoBehaviour {

    /// <summary>
    /// 微信分享回调
    /// </summary>
    /// <param name="isrotate"></param>
    /// <param name="path"></param>
    /// <param name="newpath"></param>
    public static void WeChatSharePng(bool isrotate, string path, string newpath)
    {
        Debug.LogError(" WeChatSharePng over");
    }


    /// <summary>
    /// Delegates created on first use, so every later capture reuses the same instance.
    /// </summary>
    static Action<bool, string, string> wechatCallback;
    static Action<bool, string, string> wechatCallback2;

    /// <summary>
    /// 截取屏幕，为了选择性截取，有2个参数，屏幕截图类型CaptureType：大厅，游戏，还有截屏使用场景ShareType：Save
    /// </summary>
    public static void CommonCaptureScreenshot(int CaptureType = 0, int ShareType = 0)
    {
       
        LogUtil.debug("--截屏(普通)" + CaptureType);
        Loom.QueueOnMainThread(delegate ()
        {
            CoroutineController cc = SingletonMono<CoroutineController>.Instance;
            // The file name is a fixed prefix plus the ddHHmmss stamp. Two captures in the same
            // second share a path, and the later one overwrites the earlier.
            var path = Application.persistentDataPath + "/ShotZM6Share" + GetPictureName() + ".png";

            // Always false here, so captures started from this entry point never take the rotation
            // branch.
            bool isrotate = false;

            if (wechatCallback == null) wechatCallback = WeChatSharePng;     
            cc.StartCoroutine(CaptureScreenshot(path, isrotate, wechatCallback));
        });
    }

    
    public static string GetPictureName()
    {
        DateTime nowTime = DateTime.Now;
        string header = string.Empty;
        // The stamp has no month or year. For example, the 5th at 14:03:09 gives 05140309, and
        // that value repeats on the same day and time in later months.
        string day = nowTime.ToString("ddHHmmss");
        return day;
    }
    /// <summary>
    /// 截图
    /// </summary>
    /// <param name="path"></param>   
    /// <param name="isRotation"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static IEnumerator CaptureScreenshot(string path, bool isRotation, System.Action<bool, string, string> callback)
    {
        string newPath = path;
        // Path relative to persistentDataPath. For example, persistentDataPath + "/a.png" becomes
        // "a.png".
        newPath = path.Replace(Application.persistentDataPath + "/", string.Empty);
        // ReadPixels must run after the frame has finished rendering, so the capture waits for the
        // end of the frame.
        yield return new WaitForEndOfFrame();
        int width = Screen.width;
        int height = Screen.height;
        var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);


        // Bytes are encoded as JPEG at quality 30 before the texture is destroyed, so the written
        // file does not depend on the texture.
        var imagebytes = tex.EncodeToJPG(30);
        tex.Compress(true);
        Destroy(tex);
        Debug.Log(String.Format("截屏了一张图片" + "1111111111111111:"));
        File.WriteAllBytes(path, imagebytes);

        //等待异步写入完成
        var starttime = Time.time;
        var isend = false;
        var maxtime = 0.0f;
        // Polls once per frame until the file exists or more than 3 seconds of game time pass.
        // isend records which of the two ended the wait.
        yield return new WaitUntil(() =>
        {
            isend = File.Exists(path);
            maxtime = Time.time - starttime;
            return isend || maxtime > 3.0f;
        });
        string filepath = path;
        Debug.LogError("path:" + path);
        // On a timeout the callback is never called, and the error is reported only through a
        // popup and a log.
        if (!isend)
        {
            filepath = "截屏出错！";
            GameController.popwin.ShowProgram1("截屏出错！", null);
            Debug.Log(filepath);
        }
        else
        {
            if (isRotation)
            {
                //WWW变慢，导致微信主动获取图片失败，需要等前端分享完成才进行图片旋转
                CoroutineController cc = SingletonMono<CoroutineController>.Instance;
                string Path = path;
                if (wechatCallback2 == null) wechatCallback2 = WeChatSharePng;
                cc.StartCoroutine(RotationTexture(Path, wechatCallback2));
            }
            else
            {
                callback(isend, filepath, newPath);
            }
        }
    }

    //旋转图片
    static private IEnumerator RotationTexture(string url, System.Action<bool, string, string> callback)
    {
        bool isRotation = false;
        string errorStr = string.Empty;
        string newPath = url;
        newPath = url.Replace(Application.persistentDataPath + "/", string.Empty);
        // WWW needs a file URL to load a local file. The texture it yields is rotated and written
        // back as PNG to the same path.
        string localPath = "file:///" + url;
        WWW www = new WWW(localPath);
        yield return www;
        if (www.isDone && www.error == null)
        {
            Texture2D tempImage = RotateTexture2DShare(www.texture);
            if (tempImage != null)
            {
                byte[] bytes = tempImage.EncodeToPNG();
                File.WriteAllBytes(url, bytes);
                isRotation = true;
            }
            else
            {
                GameController.popwin.ShowProgram1("处理图旋转返回图片为空！", null);
                errorStr = "tempImage==null";
            }
        }
        else
        {
            errorStr = www.error;
        }
        // A failure shows a popup, but the callback still runs with false so the caller learns the
        // outcome.
        if (!isRotation)
        {
            GameController.popwin.ShowProgram1("旋转图片报错原因：" + errorStr, null);
            Debug.Log("旋转图片报错原因：" + errorStr);
        }
        if (callback != null)
        {       
            callback(isRotation, url, newPath);
        }
    }

    /// <summary>
    /// 沿顺时针旋转90度
    /// </summary>
    /// <param name="preTexture2D"></param>
    /// <returns></returns>
    private static Texture2D RotateTexture2DShare(Texture2D preTexture2D)
    {
        int width = preTexture2D.width;
        int height = preTexture2D.height;
        Debug.Log("宽 width: " + width + " 高 height: " + height);
        // The target swaps the dimensions, so a 1080x1920 source gives a 1920x1080 result.
        Texture2D tNewTexture2D = new Texture2D(height, width);
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                // 获取原图像素点的颜色值
                Color color = preTexture2D.GetPixel(i, j);
                // 像原图像的每一行对应到目标图像的列
                tNewTexture2D.SetPixel(j, width - 1 - i, color);
            }
        }
        // Apply commits the SetPixel writes to the texture before it is returned.
        tNewTexture2D.Apply();
        Debug.Log("宽 width: " + tNewTexture2D.width + " 高 height: " + tNewTexture2D.height);
        return tNewTexture2D;
    }
}
