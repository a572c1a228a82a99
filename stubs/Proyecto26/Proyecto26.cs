// Stand-in for the Proyecto26 REST client, not the library itself: the code imports the namespace but calls nothing in it.
namespace Proyecto26
{
    internal static class NamespaceMarker
    {
    }
}
