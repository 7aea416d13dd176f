using MoPubInternal.ThirdParty.MiniJSON;
using UnityEngine;

/// <summary>
/// hippo SDK,插件管理类
/// </summary>
public class HippoAdSDK : HippoSDKAndroid
{

}
