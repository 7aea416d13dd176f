// Stand-in for the Thor.Core namespace, which HippoManager imports.
namespace Thor.Core
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
