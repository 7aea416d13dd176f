/*
 * Scene-wide singleton that hosts coroutines and small UI helpers for other classes; BaseUI, for
 * example, runs its loading coroutine here and asks it for the top sibling index. Awake loads the
 * gray and normal button materials from Resources, and the tint helpers do nothing if a load
 * failed. ChangeImage loads an image from under the streaming assets path asynchronously and swaps
 * it into an Image once it arrives.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class CoroutineController : SingletonMono<CoroutineController>
{
    Material gray;
    Material normal;
    protected override void Awake()
    {
        base.Awake();        
        gray = Resources.Load("Material/UIButtonGray") as Material;
        normal = Resources.Load("Material/UIButtonNormal") as Material;
    }

    /// <summary>
    /// 根据数据显示item
    /// </summary>
    /// <param name="DataCount"></param>
    /// <param name="MaxItemCount"></param>
    /// <returns></returns>
    public int GetItemCount(int DataCount, int MaxItemCount)
    {
        // The result is min(DataCount, MaxItemCount); for example, 3 items with a cap of 5 give 3,
        // and 8 items with a cap of 5 give 5.
        int Count = 0;
        if (DataCount < MaxItemCount)
        {
            Count = DataCount;
        }
        else if (DataCount >= MaxItemCount)
        {
            Count = MaxItemCount;
        }
        return Count;
    }

    /// <summary>
    /// 替换图片
    /// </summary>
    /// <param name="path">图片在StreamingAsset下的路径</param>
    public void ChangeImage(Image img, string path)
    {
        // path is appended directly, so it needs its own leading separator.
        path = Application.streamingAssetsPath + path;
        StartCoroutine(GetImage(img, path));
    }


    IEnumerator GetImage(Image img, string url)
    {
        WWW www = new WWW(url);
        yield return www;
        // On a load error the Image is left unchanged; the request is disposed either way.
        if (string.IsNullOrEmpty(www.error))
        {
            Texture2D t = www.texture;
            Sprite sprite = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0, 0));
            img.sprite = sprite;
            img.SetNativeSize();
        }
        www.Dispose();
    }

    /// <summary>
    /// 设置图片颜色
    /// </summary>
    /// <param name="img"></param>
    public void ImageGray(Image img)
    {
        if (gray != null)
        {
            img.material = gray;
        }
    }
    public void ImageNormal(Image img)
    {
        if (normal != null)
        {
            img.material = normal;
        }
    }


    /// <summary>
    /// 获取Toggle组__选中的Toggle名字
    /// </summary>
    /// <param name="TabGroup"></param>
    /// <returns></returns>

    public string GetToggleName(ToggleGroup TabGroup)
    {
        string selectName = string.Empty;
        var toggles = TabGroup.ActiveToggles();
        foreach (var toggle in toggles)
        {
            // If several active toggles are on, the last one enumerated wins; if none is on, the
            // result is an empty string.
            if (toggle.isOn)
            {
                selectName = toggle.name;
            }
        }
        return selectName;
    }

    /// <summary>
    /// 获得界面顺序
    /// </summary>
    /// <param name="UIobj"></param>
    /// <returns></returns>
    public int SetLayerBestTop(GameObject UIobj)
    {
        int Sibling;
        // A childless parent yields 0; otherwise the result is the last child's index, which
        // equals childCount - 1.
        int MaxNum = UIobj.transform.childCount - 1;
        if (MaxNum < 0)
        {
            Sibling = 0;
        }
        else
        {
            Transform tran = UIobj.transform.GetChild(MaxNum);
            Sibling = tran.transform.GetSiblingIndex();
        }
        return Sibling;
    }
}
