// Stand-in for the Highlighting System's namespace, which Mp4Player imports.
namespace HighlightingSystem
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
