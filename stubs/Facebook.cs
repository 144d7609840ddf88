// Stand-in for the Facebook SDK: two scripts import the Facebook.Unity namespace and call nothing in
// it, so it holds only a marker that makes the namespace exist.
namespace Facebook.Unity
{
    internal static class FB { }
}
