// Stand-in for the SuperSpine namespace, which MapGeneration imports.
namespace SuperSpine
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
