/*
 * Both init overloads just print the SDK version; the listener given to the second is never
 * invoked.
 */
using System;
using UnityEngine;
using Hippo;

public class HippoSDKEditor : HippoSDKBase
{
    public static void init()
    {
        printSDKVersion();
    }

    public static void init(Action<bool, string> initListener)
    {
        printSDKVersion();
    }
}
