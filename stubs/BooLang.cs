// Stand-in for Boo.Lang, the runtime of the Boo language that some scripts were compiled from (no
// registry serves it): its Hash table and the string additions of RuntimeServices.
using System.Collections;

namespace Boo.Lang
{
	public class Hash : Hashtable { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
		public static string op_Addition(object lhs, string rhs) => lhs + rhs;
	}
}
