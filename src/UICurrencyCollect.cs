/*
 * Inspector front for the coin burst effect. The Sub property builds one UICurrencyCollectSub from
 * the Inspector values on first use, and each call passes this component along so the effect's
 * coroutines run here. Values changed after that first use do not reach the existing Sub.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 金币爆开后飞向计数器：Inspector 参数交给 UICurrencyCollectSub，协程在这里跑
/// (StarPropManage 以 SingletonMono&lt;MonoBehaviour&gt;.Instance 找它)
/// </summary>
public class UICurrencyCollect : SingletonMono<MonoBehaviour>
{
    [Header("[Count Param]")]
    public int maxIcon;
    public int minIcon;
    public int maxCurrency;

    [Header("[Boomb Param]")]
    public float range;
    public float timeToBoom;
    public float timeToStop;
    public float timeToCollect;

    [Header("[UnityObj]")]
    public Image prefab;
    public Camera uiCamera;

    UICurrencyCollectSub sub;

    UICurrencyCollectSub Sub
    {
        get
        {
            if (sub == null)
                sub = new UICurrencyCollectSub(prefab, timeToCollect, timeToStop, range, timeToBoom, maxCurrency, minIcon, maxIcon, uiCamera);
            return sub;
        }
    }

    void OnEnable()
    {
        Sub.Clean();
    }

    void Start()
    {
        // The prefab is only a template and stays hidden.
        prefab.gameObject.SetActive(false);
    }

    public void BoombToCollectCurrency(int count, Vector3 here, Vector3 to)
    {
        Sub.BoombToCollectCurrency(count, here, to, this);
    }
}
