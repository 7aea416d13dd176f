/*
 * Subscribes once in Awake to the "PrintScreen" message and passes the received EGameState, cast
 * to int, to ScreenShot.CommonCaptureScreenshot.
 */
using UnityEngine;

/// <summary>
/// 结算截图:gameResult胜利/失败时发布"PrintScreen"(状态, 次数),这里截取结算画面
/// </summary>
public class WebPrint : SingletonMono<WebPrint>
{
    public CSPublicSubscribeSystem getPublicSubscribeSystem => cSPublicSubscribeSystem;

    protected override void Awake()
    {
        base.Awake();
        cSPublicSubscribeSystem.Subscribe<EGameState>("PrintScreen", PrintScreen);
    }

    void PrintScreen(EGameState state)
    {
        ScreenShot.CommonCaptureScreenshot((int)state);
    }
}
