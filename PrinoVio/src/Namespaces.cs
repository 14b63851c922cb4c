// Namespaces the SDK's files import but take no type from; each needs one type to exist.
namespace PrinoVio.Utilities
{
    internal static class NamespaceMarker
    {
    }
}

namespace RWXCSharpPackToHTML5
{
    internal static class NamespaceMarker
    {
    }
}
