// Stand-in for Borland's Delphi runtime for .NET (Borland.Delphi), which no registry serves:
// only the members that src/Unit1/Unit1.cs calls, written from those callers.
using System;
using System.Resources;

namespace Borland.Delphi
{
	[AttributeUsage(AttributeTargets.All)]
	public class TUnitNameAttribute : Attribute
	{
		public readonly string UnitName;

		public TUnitNameAttribute(string unitName)
		{
			UnitName = unitName;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TResourceKeyStringAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TIdentifierAttribute : Attribute
	{
		public TIdentifierAttribute(string identifier)
		{
		}
	}
}

namespace Borland.Delphi.Units
{
	public sealed class System
	{
		/// <summary>1-based position of substr in s, 0 when it is absent.</summary>
		public static int Pos(string substr, string s)
		{
			return s.IndexOf(substr, StringComparison.Ordinal) + 1;
		}

		public static int ParamCount()
		{
			return Environment.GetCommandLineArgs().Length - 1;
		}

		/// <summary>ParamStr(0) is the program itself, 1 to ParamCount its arguments.</summary>
		public static string ParamStr(int index)
		{
			return Environment.GetCommandLineArgs()[index];
		}

		/// <summary>Copy: count characters of s from the 1-based index.</summary>
		public static string __n96faef23f3f411bd0cf79c45(string s, int index, int count)
		{
			return s.Substring(index - 1, count);
		}

		/// <summary>Delete: removes count characters of s from the 1-based index.</summary>
		public static void __n69a0037439630d3c9fbaef53(ref string s, int index, int count)
		{
			s = s.Remove(index - 1, count);
		}

		/// <summary>Compares two strings: 0 when equal.</summary>
		public static int __n5c13c701d68c16d38d30a747(string a, string b)
		{
			return string.CompareOrdinal(a, b);
		}

		/// <summary>The resource string stored under key in the resources named after unitType.</summary>
		public static string __n1ed976cf218efd4876055e6d(Type unitType, string key)
		{
			return new ResourceManager(unitType).GetString(key);
		}
	}
}
