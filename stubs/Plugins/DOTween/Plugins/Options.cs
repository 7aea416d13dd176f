// Stand-in for DOTween's namespace DG.Tweening.Plugins.Options, which LuaBaseUI imports.
namespace DG.Tweening.Plugins.Options
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
