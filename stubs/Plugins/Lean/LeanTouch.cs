// Stand-in for Lean Touch's namespace Lean.Touch, which HippoManager imports.
namespace Lean.Touch
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
