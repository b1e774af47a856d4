// Stand-ins for the UnityScript runtime helpers that scripts ported from UnityScript call.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>UnityScript's parseInt: the whole number the string spells.</summary>
		public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
	}
}

namespace UnityEngine
{
	/// <summary>Inspector hint; nothing to do here.</summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute { }
}
