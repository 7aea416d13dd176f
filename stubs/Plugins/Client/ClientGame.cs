// Stand-in for the Client.Game namespace, which GlobalDataScript imports.
namespace Client.Game
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
