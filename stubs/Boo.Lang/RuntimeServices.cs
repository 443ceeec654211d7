// Stand-in for Boo's runtime library (Boo.Lang.dll): only the member that src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Boo's "+" on two strings: joins them.
		/// </summary>
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
