// Stand-in for the Boo runtime library: some scripts name the namespace Boo.Lang.Runtime in a
// using directive and call nothing in it, so the namespace alone is declared.
namespace Boo.Lang.Runtime
{
}
