// Stand-in for the units of Borland's VCL for .NET (Borland.Vcl.Units), which no registry serves:
// only the members that src/Unit1/Unit1.cs calls; the rest are the unit classes it only names.
using System.Globalization;
using System.Windows.Forms;

namespace Borland.Vcl.Units
{
	public sealed class Forms
	{
		public static readonly TApplication Application = new TApplication();
	}

	public sealed class Dialogs
	{
		public static void ShowMessage(string Msg)
		{
			MessageBox.Show(Msg);
		}
	}

	public sealed class SysUtils
	{
		/// <summary>
		/// ffNumber: Digits decimals with the current culture's thousand separators, after
		/// rounding to Precision significant digits.
		/// </summary>
		public static string FloatToStrF(double Value, TFloatFormat Format, int Precision, int Digits)
		{
			double rounded = double.Parse(Value.ToString("E" + (Precision - 1), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			return rounded.ToString("N" + Digits, CultureInfo.CurrentCulture);
		}
	}

	public sealed class Controls
	{
		/// <summary>The part of a hint after '|', or the whole hint when it has none.</summary>
		public static string GetLongHint(string Hint)
		{
			return Hint.Substring(Hint.IndexOf('|') + 1);
		}
	}

	public sealed class Types { }
	public sealed class Messages { }
	public sealed class Variants { }
	public sealed class Classes { }
	public sealed class Graphics { }
	public sealed class StdCtrls { }
	public sealed class ComCtrls { }
	public sealed class Menus { }
}
