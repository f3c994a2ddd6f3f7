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

		/// <summary>Returns count characters of s from the 1-based index.</summary>
		public static string Copy(string s, int index, int count)
		{
			return s.Substring(index - 1, count);
		}

		/// <summary>Removes count characters of s from the 1-based index.</summary>
		public static void Delete(ref string s, int index, int count)
		{
			s = s.Remove(index - 1, count);
		}

		/// <summary>Compares two strings: 0 when equal.</summary>
		public static int WStrCmp(string a, string b)
		{
			return string.CompareOrdinal(a, b);
		}

		/// <summary>The resource string stored under key in the resources named after unitType.</summary>
		public static string LoadResString(Type unitType, string key)
		{
			return new ResourceManager(unitType).GetString(key);
		}
	}
}
