/*
 * Runs a length and temperature unit converter on a VCL form. The main form lists the quantities,
 * fills both unit combo boxes for the chosen quantity, and converts whichever edit box the user
 * types into toward the other one. It does this through VellaTo's routines, which go through
 * meters and yards or through Celsius. The FUpdating flag is set only while a value is written
 * back into an edit, so the two change handlers do not convert back and forth. Static constructors
 * run in a chain from Converter to Unit1 to VellaTo, so the thread culture is set from a
 * command-line locale argument before Main builds the form and runs the message loop.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using VellaTo;
using VellaTo.Units;

namespace Unit1
{
	[Borland.Delphi.TUnitNameAttribute("Unit1")]
	public partial class TMainForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TMainMenu MainMenu;
		public Borland.Vcl.TMenuItem FileMenu;
		public Borland.Vcl.TMenuItem ExitMenu;
		public Borland.Vcl.TMenuItem HelpMenu;
		public Borland.Vcl.TMenuItem AboutMenu;
		public Borland.Vcl.TLabel TypeLabel;
		public Borland.Vcl.TComboBox TypeCombo;
		public Borland.Vcl.TLabel MetricUnitLabel;
		public Borland.Vcl.TComboBox MetricCombo;
		public Borland.Vcl.TLabel MetricAmountLabel;
		public Borland.Vcl.TEdit MetricEdit;
		public Borland.Vcl.TLabel UsUnitLabel;
		public Borland.Vcl.TComboBox UsCombo;
		public Borland.Vcl.TLabel UsAmountLabel;
		public Borland.Vcl.TEdit UsEdit;
		public Borland.Vcl.TStatusBar StatusBar;
		/// <summary>
		/// True only inside SetMetricValue and SetUsValue. If writing an edit's Text raises the
		/// other change handler, this flag makes that handler return without converting back into
		/// the edit being typed in.
		/// </summary>
		internal bool FUpdating = false;
		
		/// <summary>
		/// Metaclass for TMainForm. Create and CreateNew build the form, and FClassParent links it
		/// to TForm's class object.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliantAttribute(false)]
		public class TMainFormClass : Borland.Vcl.TForm.TFormClass
		{
			public static new TMainFormClass Instance;
			
			public TMainFormClass()
			{
				FInstanceTypeHandle  = typeof(TMainForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.TFormClass.Instance;
			}
			/// <summary>
			/// Sets Instance first and then runs TMainForm's static constructor. That constructor
			/// runs Unit1's initializer, so the locale is applied before any form is created
			/// through Instance.
			/// </summary>
			static TMainFormClass()
			{
				Instance = new TMainForm.TMainFormClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMainForm).TypeHandle);
			}
			public override object Create(
				System.ComponentModel.Component AOwner)
			{
				return new TMainForm(AOwner);
			}
			
			public override object CreateNew(
				System.ComponentModel.Component AOwner,
				[DefaultParameterValue(0)] int Dummy,
				[In, DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewParameter) 0)] 
				Borland.Vcl.TCustomForm.TCreateNewParameter _p2)
			{
				return new TMainForm(AOwner, Dummy, _p2);
			}
			
		}
		
		#region Property accessors
		[System.ComponentModel.BrowsableAttribute(false)]
		public VellaTo.TQuantity Quantity
		{
			get
			{
				return GetQuantity();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public VellaTo.TLaMetricLength MetricLength
		{
			get
			{
				return GetMetricLength();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public VellaTo.TLaUsLength UsLength
		{
			get
			{
				return GetUsLength();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public VellaTo.TLaMetricTemperature MetricTemperature
		{
			get
			{
				return GetMetricTemperature();
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public VellaTo.TLaUsTemperature UsTemperature
		{
			get
			{
				return GetUsTemperature();
			}
		}
		
		/// <summary>
		/// Reading parses MetricEdit in the current culture. Writing formats the value under the
		/// FUpdating guard.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public double MetricValue
		{
			get
			{
				return GetMetricValue();
			}
			set
			{
				SetMetricValue(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public double UsValue
		{
			get
			{
				return GetUsValue();
			}
			set
			{
				SetUsValue(value);
			}
		}
		#endregion
		/// <summary>
		/// Routes the application's hint text to the status bar and fills the combo boxes through
		/// Initialize.
		/// </summary>
		public void FormCreate(System.Object Sender)
		{
			Borland.Vcl.Units.Forms.Application.OnHint = ShowHint;
			Initialize();
		}
		/// <summary>
		/// Rebuilds both unit lists for the selected quantity and selects the first unit of each.
		/// The numbers already in the edits are left unchanged and are not reconverted. Each item
		/// carries its enum value as an int, which the unit getters cast back.
		/// </summary>
		public void TypeComboChange(System.Object Sender)
		{
			MetricCombo.Items.Clear();
			UsCombo.Items.Clear();
			switch ( Quantity )
			{
				case VellaTo.TQuantity.qaLength:
					// The bounds cover enum values 0 to 3. A member added outside mlKm..mlMm would
					// never be listed.
					for ( VellaTo.TLaMetricLength I = VellaTo.TLaMetricLength.mlKm; I <= VellaTo.TLaMetricLength.mlMm; I++ )
						AddMetricItem(this, GetMetricLengthName(I), (sbyte) I);
					for ( VellaTo.TLaUsLength I = VellaTo.TLaUsLength.ulMile; I <= VellaTo.TLaUsLength.ulInch; I++ )
						AddUsItem(this, GetUsLengthName(I), (sbyte) I);
				break;
				case VellaTo.TQuantity.qaTemperature:
					for ( VellaTo.TLaMetricTemperature I = VellaTo.TLaMetricTemperature.mtCelsius; I <= VellaTo.TLaMetricTemperature.mtKelvin; I++ )
						AddMetricItem(this, GetMetricTemperatureName(I), (sbyte) I);
					// TLaUsTemperature has a single member, so this loop adds exactly one item.
					for ( VellaTo.TLaUsTemperature I = VellaTo.TLaUsTemperature.utFahrenheit; I <= VellaTo.TLaUsTemperature.utFahrenheit; I++ )
						AddUsItem(this, GetUsTemperatureName(I), (sbyte) I);
				break;
			}
			MetricCombo.ItemIndex = 0;
			UsCombo.ItemIndex = 0;
		}
		/// <summary>
		/// Skips work while an edit is being written or when the box is empty. Example: 1 km to
		/// miles gives 1000 m, then 1093.6133 yards, then 0.621371. UsValue shows this as "0.62".
		/// </summary>
		public void MetricEditChange(System.Object Sender)
		{
			if ( FUpdating == false && Borland.Delphi.Units.System.WStrCmp(MetricEdit.Text, "") != 0 )
			{
				switch ( Quantity )
				{
					case VellaTo.TQuantity.qaLength:
						UsValue = VellaTo.Units.VellaTo.MetricLengthToUsLength(MetricValue, MetricLength, UsLength);
					break;
					case VellaTo.TQuantity.qaTemperature:
						UsValue = VellaTo.Units.VellaTo.MetricTemperatureToUsTemperature(MetricValue, MetricTemperature, UsTemperature);
					break;
				}
			}
		}
		/// <summary>
		/// Mirror of MetricEditChange. Example: 12 inches to centimeters gives 0.3333 yards, then
		/// 0.3048 m, then 30.48.
		/// </summary>
		public void UsEditChange(System.Object Sender)
		{
			if ( FUpdating == false && Borland.Delphi.Units.System.WStrCmp(UsEdit.Text, "") != 0 )
			{
				switch ( Quantity )
				{
					case VellaTo.TQuantity.qaLength:
						MetricValue = VellaTo.Units.VellaTo.UsLengthToMetricLength(UsValue, UsLength, MetricLength);
					break;
					case VellaTo.TQuantity.qaTemperature:
						MetricValue = VellaTo.Units.VellaTo.UsTemperatureToMetricTemperature(UsValue, UsTemperature, MetricTemperature);
					break;
				}
			}
		}
		public void ExitMenuClick(System.Object Sender)
		{
			Close();
		}
		public void AboutMenuClick(System.Object Sender)
		{
			Borland.Vcl.Units.Dialogs.ShowMessage(String.Concat(Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.AboutMenuClick:SAboutConverter"), "\r\n\r\n", Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.AboutMenuClick:SAbout")));
		}
		/// <summary>
		/// Initialize stores a boxed TQuantity here, so a single unboxing cast is enough.
		/// </summary>
		internal VellaTo.TQuantity GetQuantity()
		{
			return (VellaTo.TQuantity) TypeCombo.Items.get_Objects(TypeCombo.ItemIndex);
		}
		
		/// <summary>
		/// The unit combos hold boxed Int32 values from AddMetricItem and AddUsItem. Unboxing to a
		/// byte-based enum needs an exact type match, so each getter unboxes to Int32 first and
		/// then converts.
		/// </summary>
		internal VellaTo.TLaMetricLength GetMetricLength()
		{
			// The stored object is the Int32 that TypeComboChange adds through AddMetricItem, so
			// it is only valid while the combo holds length units.
			return (VellaTo.TLaMetricLength) (Int32) MetricCombo.Items.get_Objects(MetricCombo.ItemIndex);
		}
		
		internal VellaTo.TLaUsLength GetUsLength()
		{
			return (VellaTo.TLaUsLength) (Int32) UsCombo.Items.get_Objects(UsCombo.ItemIndex);
		}
		
		/// <summary>
		/// Reads the same MetricCombo as GetMetricLength. If length units are listed, the stored 1
		/// (meters) would read as mtKelvin.
		/// </summary>
		internal VellaTo.TLaMetricTemperature GetMetricTemperature()
		{
			return (VellaTo.TLaMetricTemperature) (Int32) MetricCombo.Items.get_Objects(MetricCombo.ItemIndex);
		}
		
		internal VellaTo.TLaUsTemperature GetUsTemperature()
		{
			return (VellaTo.TLaUsTemperature) (Int32) UsCombo.Items.get_Objects(UsCombo.ItemIndex);
		}
		
		/// <summary>
		/// Reads an edit box in the current culture, with the thousand separators that
		/// SetMetricValue and SetUsValue write; text that is not a number reads as 0.
		/// </summary>
		private static double GetEditValue(Borland.Vcl.TEdit edit)
		{
			double result;
			// Float allows a sign, a decimal point and an exponent. With AllowThousands, "1,234.5"
			// reads as 1234.5 under an en-US culture. When parsing fails, the result is 0.
			double.TryParse(edit.Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out result);
			return result;
		}
		
		internal double GetMetricValue()
		{
			return GetEditValue(MetricEdit);
		}
		
		internal double GetUsValue()
		{
			return GetEditValue(UsEdit);
		}
		
		/// <summary>
		/// ffNumber with precision 10 and two digits writes thousand separators and rounds to two
		/// decimals, so 1093.6133 shows as "1,093.61" in en-US. The finally block clears FUpdating
		/// even if the write throws, so later typing is not ignored.
		/// </summary>
		internal void SetMetricValue(double value)
		{
			FUpdating = true;
			try
			{
				MetricEdit.Text = Borland.Vcl.Units.SysUtils.FloatToStrF(value, Borland.Vcl.TFloatFormat.ffNumber, 10, 2);
			}
			finally {
				FUpdating = false;
			}
		}
		
		internal void SetUsValue(double value)
		{
			FUpdating = true;
			try
			{
				UsEdit.Text = Borland.Vcl.Units.SysUtils.FloatToStrF(value, Borland.Vcl.TFloatFormat.ffNumber, 10, 2);
			}
			finally {
				FUpdating = false;
			}
		}
		
		/// <summary>
		/// GetLongHint keeps the part of the application's hint after the '|' separator for the
		/// status bar.
		/// </summary>
		internal void ShowHint(System.Object Sender)
		{
			StatusBar.SimpleText = Borland.Vcl.Units.Controls.GetLongHint(Borland.Vcl.Units.Forms.Application.Hint);
		}
		
		public TMainForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// Overload that TMainFormClass.CreateNew calls.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TMainForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewParameter) 0)] Borland.Vcl.TCustomForm.TCreateNewParameter _p3) : base(AOwner, Dummy, _p3)
		{
		}
		
		/// <summary>
		/// Lists every TQuantity with its value boxed as the item object, then selects the first
		/// one. TypeComboChange is called directly so the unit combos are filled before any getter
		/// indexes them.
		/// </summary>
		internal void Initialize()
		{
			TypeCombo.Clear();
			for ( VellaTo.TQuantity I = VellaTo.TQuantity.qaLength; I <= VellaTo.TQuantity.qaTemperature; I++ )
			{
				TypeCombo.AddItem(GetQuantityName(I), I);
			}
			TypeCombo.ItemIndex = 0;
			TypeComboChange(this);
		}
		
		/// <summary>
		/// Loads the localized name for each quantity. A value outside both cases returns null.
		/// </summary>
		private static string GetQuantityName(VellaTo.TQuantity value) 
		{
			string result = default;
			switch ( value )
			{
				case VellaTo.TQuantity.qaLength:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.Initialize$GetQuantity:SLength");
				break;
				case VellaTo.TQuantity.qaTemperature:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.Initialize$GetQuantity:STemperature");
				break;
			}
			return result;
		}
		
		/// <summary>
		/// The int parameter is why the stored objects are boxed Int32 rather than enum values.
		/// </summary>
		private static void AddMetricItem([In] TMainForm Self, [In] string str, int value) 
		{
			Self.MetricCombo.AddItem(str, value);
		}
		
		private static void AddUsItem([In] TMainForm Self, [In] string str, int value) 
		{
			Self.UsCombo.AddItem(str, value);
		}
		
		/// <summary>
		/// The default branch supplies the name for mlM and for any unlisted value.
		/// </summary>
		private static string GetMetricLengthName(VellaTo.TLaMetricLength value) 
		{
			string result;
			switch ( value )
			{
				case VellaTo.TLaMetricLength.mlKm:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricLength:SKilometers");
				break;
				case VellaTo.TLaMetricLength.mlCm:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricLength:SCentimeters");
				break;
				case VellaTo.TLaMetricLength.mlMm:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricLength:SMillimeters");
				break;
				default:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricLength:SMeters");
				break;
			}
			return result;
		}
		
		/// <summary>
		/// The default branch supplies the name for ulYard and for any unlisted value.
		/// </summary>
		private static string GetUsLengthName(VellaTo.TLaUsLength value) 
		{
			string result;
			switch ( value )
			{
				case VellaTo.TLaUsLength.ulMile:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetUsLength:SMiles");
				break;
				case VellaTo.TLaUsLength.ulFoot:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetUsLength:SFeet");
				break;
				case VellaTo.TLaUsLength.ulInch:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetUsLength:SInches");
				break;
				default:
					result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetUsLength:SYards");
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Every value other than mtKelvin gets the Celsius name.
		/// </summary>
		private static string GetMetricTemperatureName(VellaTo.TLaMetricTemperature value) 
		{
			string result;
			if ( value == VellaTo.TLaMetricTemperature.mtKelvin)
				result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricTemperature:SKelvin");
			else
				result = Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetMetricTemperature:SCelcius");
			return result;
		}
		
		/// <summary>
		/// Ignores its argument, because Fahrenheit is the only US temperature unit.
		/// </summary>
		private static string GetUsTemperatureName(VellaTo.TLaUsTemperature value) 
		{
			return Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), "Unit1:TMainForm.TypeComboChange$GetUsTemperature:SFahrenheit");
		}
		
		/// <summary>
		/// Running Unit1's static constructor here means the thread culture chosen in
		/// Unit1.InitializeUnit is in place before a TMainForm is built.
		/// </summary>
		static TMainForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}
		
	}
}

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Runs the System and Types class constructors before its own InitializeUnit, which does
	/// nothing.
	/// </summary>
	internal sealed class Windows
	{
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Borland.Vcl.Units.Windows.InitializeUnit();
		}
		internal static void InitializeUnit()
		{
		}
		
	}
	
}

namespace VellaTo.Units
{
	/// <summary>
	/// Holds the conversion routines and the locale handling. MeasurementSystem is computed once,
	/// when this class is initialized.
	/// </summary>
	public sealed class VellaTo
	{
		public static TLaMeasurementSystem MeasurementSystem;
		
		/// <summary>
		/// Turns NaN or infinity into an OverflowException so such values never reach an edit box.
		/// For example, 1000 × 1e308 is infinity and throws.
		/// </summary>
		private static double CheckOverflow(double value)
		{
			if ( double.IsNaN(value) || double.IsInfinity(value) )
				throw new System.OverflowException();
			return value;
		}
		
		/// <summary>
		/// Converts the input to meters, then to yards at 0.9144 m per yard, then to the target
		/// unit. mlM and ulYard pass through unchanged. Example: 5 km becomes 5000 m, then 5468.066
		/// yards, then 16404.2 ft.
		/// </summary>
		public static double MetricLengthToUsLength(double value, TLaMetricLength metricLength, TLaUsLength usLength)
		{
			double meters;
			switch ( metricLength )
			{
				case TLaMetricLength.mlKm:
					meters = CheckOverflow(1000.0 * value);
				break;
				case TLaMetricLength.mlCm:
					meters = CheckOverflow(value / 100.0);
				break;
				case TLaMetricLength.mlMm:
					meters = CheckOverflow(value / 1000.0);
				break;
				default:
					meters = value;
				break;
			}
			double yards = CheckOverflow(meters / 0.9144);
			double result;
			switch ( usLength )
			{
				case TLaUsLength.ulMile:
					result = CheckOverflow(yards / 1760.0);
				break;
				case TLaUsLength.ulFoot:
					result = CheckOverflow(3.0 * yards);
				break;
				case TLaUsLength.ulInch:
					result = CheckOverflow(36.0 * yards);
				break;
				default:
					result = yards;
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Reverse of MetricLengthToUsLength, with yards and meters as the pivot. Example: 2 miles
		/// becomes 3520 yards, then 3218.688 m, then 3.218688 km.
		/// </summary>
		public static double UsLengthToMetricLength(double value, TLaUsLength usLength, TLaMetricLength metricLength)
		{
			double yards;
			switch ( usLength )
			{
				case TLaUsLength.ulMile:
					yards = CheckOverflow(1760.0 * value);
				break;
				case TLaUsLength.ulFoot:
					yards = CheckOverflow(value / 3.0);
				break;
				case TLaUsLength.ulInch:
					yards = CheckOverflow(value / 36.0);
				break;
				default:
					yards = value;
				break;
			}
			double meters = CheckOverflow(0.9144 * yards);
			double result;
			switch ( metricLength )
			{
				case TLaMetricLength.mlKm:
					result = CheckOverflow(meters / 1000.0);
				break;
				case TLaMetricLength.mlCm:
					result = CheckOverflow(100.0 * meters);
				break;
				case TLaMetricLength.mlMm:
					result = CheckOverflow(1000.0 * meters);
				break;
				default:
					result = meters;
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Kelvin is first shifted to Celsius, then F = 1.8·C + 32. Example: 300 K becomes 26.85
		/// °C, then 80.33 °F.
		/// </summary>
		public static double MetricTemperatureToUsTemperature(double value, TLaMetricTemperature metricTemperature, TLaUsTemperature usTemperature)
		{
			double celsius;
			if ( metricTemperature == TLaMetricTemperature.mtKelvin)
				celsius = CheckOverflow(value - 273.15);
			else
				celsius = value;
			return CheckOverflow(1.8 * celsius + 32.0);
		}
		
		/// <summary>
		/// Example: 212 °F becomes 100 °C, which is 373.15 when Kelvin is the target.
		/// </summary>
		public static double UsTemperatureToMetricTemperature(double value, TLaUsTemperature usTemperature, TLaMetricTemperature metricTemperature)
		{
			double celsius = CheckOverflow((value - 32.0) / 1.8);
			double result;
			if ( metricTemperature == TLaMetricTemperature.mtKelvin)
				result = CheckOverflow(celsius + 273.15);
			else
				result = celsius;
			return result;
		}
		
		/// <summary>
		/// Returns the text before the first '_' and removes that text and the underscore from
		/// tokens. Pos is 1-based, so "en_US" yields "en" and leaves "US". With no underscore, it
		/// returns the whole remainder and empties it.
		/// </summary>
		internal static string ExtractToken([System.Runtime.InteropServices.In] ref LocaleTokens tokens)
		{
			Int32 i;
			string result;
			i = Borland.Delphi.Units.System.Pos("_", tokens.value);
			if ( i > 0 )
			{
				result = Borland.Delphi.Units.System.Copy(tokens.value, 1, i - 1);
				Borland.Delphi.Units.System.Delete(ref tokens.value, 1, i);
			}
			else
			{
				result = tokens.value;
				tokens.value = "";
			}
			return result;
		}
		
		/// <summary>
		/// Splits the string into up to three underscore-separated parts. Missing parts come back
		/// empty, so "de" gives "de", "" and "".
		/// </summary>
		public static void ParseLocaleString(string value, [In, Out] ref string language, [In, Out] ref string country, [In, Out] ref string variant)
		{
			LocaleTokens tokens = default(LocaleTokens);
			tokens.value = value;
			language = ExtractToken(ref tokens);
			country = ExtractToken(ref tokens);
			variant = ExtractToken(ref tokens);
		}
		
		/// <summary>
		/// Tries each option character in turn and checks every argument for each one. A non-space
		/// character must begin the argument and is then stripped. A space accepts the argument as
		/// it stands. The first argument with a two-letter language and a country that is empty or
		/// two letters is returned. With no match, or no arguments at all, the result is "".
		/// Example: with "-/ ", the argument "-fr_CA" returns "fr_CA".
		/// </summary>
		public static string GetLocaleParameter([System.Runtime.InteropServices.In] [DefaultParameterValue("-/ ")] string optionChars)
		{
			Int32 J;
			char optionChar;
			string str;
			Int32 count;
			Int32 index;
			string language = default;
			string country = default;
			string variant = default;
			if ( Borland.Delphi.Units.System.ParamCount() != 0 )
			{
				// A null or empty optionChars gives a count of 0, so no argument is examined.
				count = optionChars?.Length ?? 0;
				index = 1;
				if ( count >= index )
					do
					{
						optionChar = optionChars[index - 1];
						J = 0;
						while ( J < Borland.Delphi.Units.System.ParamCount() )
						{
							J += 1;
							str = Borland.Delphi.Units.System.ParamStr(J);
							if ( optionChar != ' ' )
							{
								// An empty argument has no prefix character, so it is skipped.
								if ( Borland.Delphi.Units.System.WStrCmp(str, "") == 0 || str[0] != optionChar )
									continue;
								Borland.Delphi.Units.System.Delete(ref str, 1, 1);
							}
							ParseLocaleString(str, ref language, ref country, ref variant);
							if ( (language?.Length ?? 0) == 2)
							{
								if ( Borland.Delphi.Units.System.WStrCmp(country, "") != 0 )
								{
									if ( (country?.Length ?? 0) != 2 )
										continue;
								}
								// The first match ends the search, so a later one cannot overwrite it.
								return str;
							}
						}
						index += 1;
					}
					while ( index != count + 1 );
			}
			return "";
		}
		
		public static void SetLocaleParameter([System.Runtime.InteropServices.In] [DefaultParameterValue("-/ ")] string optionChars)
		{
			string str;
			System.Globalization.CultureInfo culture;
			str = GetLocaleParameter(optionChars);
			if ( Borland.Delphi.Units.System.WStrCmp(str, "") != 0 )
			{
				// .NET culture names use hyphens, so "fr_CA" becomes "fr-CA". A neutral culture
				// such as "fr" changes only the UI culture, and formatting keeps the previous
				// culture.
				culture = new System.Globalization.CultureInfo(str.Replace('_', '-'));
				System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
				if ( ! culture.IsNeutralCulture )
					System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			else
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
		}
		
		public static int GetCurrentLocale()
		{
			return System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
		}
		
		/// <summary>
		/// Zero means the current UI culture's LCID. Only 1033 yields msUS, and every other value
		/// gives msMetric.
		/// </summary>
		public static TLaMeasurementSystem GetMeasurementSystem([DefaultParameterValue(0)] int locale)
		{
			if ( locale == 0 )
				locale = GetCurrentLocale();
			TLaMeasurementSystem result;
			if ( locale == 1033 )
				result = TLaMeasurementSystem.msUS;
			else
				result = TLaMeasurementSystem.msMetric;
			return result;
		}
		
		/// <summary>
		/// Unit1's static constructor runs this one before calling SetLocaleParameter.
		/// MeasurementSystem therefore reflects the UI culture in effect before any command-line
		/// locale is applied.
		/// </summary>
		static VellaTo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
			MeasurementSystem = GetMeasurementSystem(0);
		}
		
		/// <summary>
		/// Carries the not-yet-parsed remainder, passed by ref so each ExtractToken call consumes
		/// it.
		/// </summary>
		internal struct LocaleTokens
		{
			public string value;
		};
	}
	
}

namespace Unit1.Units
{
	/// <summary>
	/// Holds the resource keys that the form loads its captions with, and the main form instance
	/// set by Main.
	/// </summary>
	public sealed class Unit1
	{
		public static TMainForm MainForm;
		
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SLength = "Unit1:TMainForm.Initialize$GetQuantity:SLength";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string STemperature = "Unit1:TMainForm.Initialize$GetQuantity:STemperature";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SKilometers = "Unit1:TMainForm.TypeComboChange$GetMetricLength:SKilometers";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SMeters = "Unit1:TMainForm.TypeComboChange$GetMetricLength:SMeters";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SCentimeters = "Unit1:TMainForm.TypeComboChange$GetMetricLength:SCentimeters";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SMillimeters = "Unit1:TMainForm.TypeComboChange$GetMetricLength:SMillimeters";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SMiles = "Unit1:TMainForm.TypeComboChange$GetUsLength:SMiles";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SYards = "Unit1:TMainForm.TypeComboChange$GetUsLength:SYards";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SFeet = "Unit1:TMainForm.TypeComboChange$GetUsLength:SFeet";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SInches = "Unit1:TMainForm.TypeComboChange$GetUsLength:SInches";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SCelcius = "Unit1:TMainForm.TypeComboChange$GetMetricTemperature:SCelcius";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SKelvin = "Unit1:TMainForm.TypeComboChange$GetMetricTemperature:SKelvin";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SFahrenheit = "Unit1:TMainForm.TypeComboChange$GetUsTemperature:SFahrenheit";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SAboutConverter = "Unit1:TMainForm.AboutMenuClick:SAboutConverter";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string SAbout = "Unit1:TMainForm.AboutMenuClick:SAbout";
		/// <summary>
		/// Initializes the listed units in order, including VellaTo, and only then applies the
		/// locale argument.
		/// </summary>
		static Unit1()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VellaTo.Units.VellaTo).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{
			// Accepts the locale argument prefixed with '-' or '/', or given bare, tried in that
			// order.
			VellaTo.Units.VellaTo.SetLocaleParameter("-/ ");
		}
	}
	
}

namespace Converter.Units
{
	/// <summary>
	/// Application entry point. It initializes the VCL application, creates the main form through
	/// its metaclass, and runs the message loop.
	/// </summary>
	public sealed class Converter
	{
		
		[System.STAThreadAttribute()]
		public static void Main()
		{
			Borland.Vcl.Units.Forms.Application.Initialize();
			// CreateForm takes an object by ref, so the static field is copied into an object
			// variable and cast back afterwards.
			object mainForm = Unit1.Units.Unit1.MainForm;
			// TMainFormClass.Instance is the metaclass instance set in its static constructor, and
			// CreateForm builds the form through it.
			Borland.Vcl.Units.Forms.Application.CreateForm(Unit1.TMainForm.TMainFormClass.Instance, ref mainForm);
			Unit1.Units.Unit1.MainForm = mainForm as Unit1.TMainForm;
			Borland.Vcl.Units.Forms.Application.Run();
		}
		
		
		/// <summary>
		/// Ensures Unit1's initialization, and with it the locale setup, has run before Main's body
		/// starts.
		/// </summary>
		static Converter()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VellaTo.Units.VellaTo).TypeHandle);
		}
	}
	
}
namespace VellaTo
{
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TLaMeasurementSystem : byte
	{
		msMetric = 0,
		msUS = 1
	}
	
	/// <summary>
	/// TypeComboChange lists the members from mlKm to mlMm by value, and the conversions treat mlM
	/// as the default branch.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TLaMetricLength : byte
	{
		mlKm = 0,
		mlM = 1,
		mlCm = 2,
		mlMm = 3
	}
	
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TLaMetricTemperature : byte
	{
		mtCelsius = 0,
		mtKelvin = 1
	}
	
	/// <summary>
	/// TypeComboChange lists the members from ulMile to ulInch by value, and the conversions treat
	/// ulYard as the default branch.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TLaUsLength : byte
	{
		ulMile = 0,
		ulYard = 1,
		ulFoot = 2,
		ulInch = 3
	}
	
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TLaUsTemperature : byte
	{
		utFahrenheit = 0
	}
	
	/// <summary>
	/// Initialize adds every member from qaLength to qaTemperature to TypeCombo.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("VellaTo")]
	public enum TQuantity : byte
	{
		qaLength = 0,
		qaTemperature = 1
	}
}
