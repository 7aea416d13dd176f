// Stand-in for the Client.Message namespace, which GlobalDataScript imports.
namespace Client.Message
{
    // src only imports this namespace.
    internal static class NamespaceMarker { }
}
