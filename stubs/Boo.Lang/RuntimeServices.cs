// Stand-in for Boo's runtime (Boo.Lang), which no registry serves: only what src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's '+' on a text and anything else: the two joined as text.
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}

namespace Boo.Lang.Runtime.DynamicDispatching
{
	// The scripts import this namespace and call nothing in it; a namespace is only seen through a type.
	internal static class Namespace
	{
	}
}
