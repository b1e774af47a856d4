// Stand-ins for the UnityScript and Boo runtime helpers that scripts ported from UnityScript call.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>UnityScript's parseInt: the whole number the string spells.</summary>
		public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's "+" with a string operand: concatenation.</summary>
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}

namespace UnityEngine
{
	/// <summary>Inspector hint; nothing to do here.</summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute { }
}
