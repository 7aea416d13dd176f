// Stand-in for Lean Pool's namespace Lean.Pool, which HippoManager imports.
namespace Lean.Pool
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
