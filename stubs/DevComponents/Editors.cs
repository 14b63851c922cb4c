// Stand-in for the DevComponents.Editors namespace of DotNetBar2. The program names it in a using
// line and uses nothing from it; this internal type only makes the namespace exist.
namespace DevComponents.Editors
{
    internal static class NamespaceMarker
    {
    }
}
