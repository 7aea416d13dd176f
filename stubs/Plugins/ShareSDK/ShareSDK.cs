// Stand-in for ShareSDK's namespace cn.sharesdk.unity3d, which GlobalDataScript imports.
namespace cn.sharesdk.unity3d
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
