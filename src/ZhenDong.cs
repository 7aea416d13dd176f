/*
 * Plays haptic feedback in response to two subscribed messages: "SmallZhenDong" triggers a medium
 * tap and "ContinuousZhenDong" a heavy one. Start keeps the subscription handles so that OnDestroy
 * can remove both listeners.
 */
using UnityEngine;

public class IZhenDong {
}
public class ZhenDong : SingletonMono<ZhenDong>
{
    
    object SmallZhenDongObject;
    object ContinuousZhenDongObject;
    AndroidJavaClass jc;
    protected override void Awake()
    {
        base.Awake();
    }
    void Start()
    {
        SmallZhenDongObject = cSPublicSubscribeSystem.Subscribe("SmallZhenDong", SmallZhenDong);
        ContinuousZhenDongObject = cSPublicSubscribeSystem.Subscribe("ContinuousZhenDong", ContinuousZhenDong);
    }
    protected override void OnDestroy()
    {
        cSPublicSubscribeSystem.RemoveLitener(SmallZhenDongObject);
        cSPublicSubscribeSystem.RemoveLitener(ContinuousZhenDongObject);
        base.OnDestroy();
    }
    public void SmallZhenDong()
    {
        // The PlayerPrefs key "zhengDongKey" defaults to 1 when unset; only a stored -1 disables
        // vibration, for both methods.
        if (PlayerPrefs.GetInt("zhengDongKey", 1) == -1)
        {
            return;
        }
        Taptic.Medium();
    }
    public void ContinuousZhenDong()
    {
        if (PlayerPrefs.GetInt("zhengDongKey", 1) == -1)
        {
            return;
        }
        Taptic.Heavy();
    }
}
