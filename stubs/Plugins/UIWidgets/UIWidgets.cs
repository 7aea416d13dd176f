// Stand-in for the UIWidgets namespace, which LuaPublicSubscribeSystemWrap imports.
namespace UIWidgets
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
