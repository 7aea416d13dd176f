// Stand-in for spine-unity's namespace Spine.Unity.Modules, which MapGeneration imports.
namespace Spine.Unity.Modules
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
