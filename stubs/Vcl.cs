// Stand-in for Borland's VCL for .NET (Borland.Vcl), which no registry serves: only the members
// that src/Unit1/Unit1.cs calls, written from those callers. Windows Forms does the real work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);

	public enum TFloatFormat
	{
		ffNumber
	}

	public class TCustomForm : Form
	{
		public enum TCreateNewParameter
		{
		}
	}

	public class TForm : TCustomForm
	{
		public TNotifyEvent OnCreate;

		/// <summary>Create: builds the form from its view, the unit's .nfm file, then runs OnCreate.</summary>
		public TForm(Component AOwner)
		{
			var unit = (TUnitNameAttribute) Attribute.GetCustomAttribute(GetType(), typeof(TUnitNameAttribute));
			Stream stream = unit == null ? null : GetType().Assembly.GetManifestResourceStream(unit.UnitName + ".nfm");
			if ( stream == null )
				return;
			using ( var reader = new StreamReader(stream) )
			{
				reader.ReadLine();
				ReadObject(reader, this);
			}
			OnCreate?.Invoke(this);
		}

		/// <summary>CreateNew: a form without its view.</summary>
		public TForm(Component AOwner, int Dummy, TCreateNewParameter _p2)
		{
		}

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Reads the lines of one object up to its "end": "object Name: TClass" creates a child
		/// into the form's field Name, "OnEvent = Method" binds the form's method, any other
		/// "Property = Value" sets a quoted string or a whole number.
		/// </summary>
		private void ReadObject(TextReader reader, object component)
		{
			string line;
			while ( (line = reader.ReadLine().Trim()) != "end" )
			{
				if ( line.StartsWith("object ") )
				{
					int colon = line.IndexOf(':');
					object child = Activator.CreateInstance(typeof(TForm).Assembly.GetType("Borland.Vcl." + line.Substring(colon + 1).Trim(), true));
					GetType().GetField(line.Substring(7, colon - 7)).SetValue(this, child);
					if ( child is MainMenu )
						Menu = (MainMenu) child;
					else if ( child is MenuItem )
						((Menu) component).MenuItems.Add((MenuItem) child);
					else
						((Control) component).Controls.Add((Control) child);
					ReadObject(reader, child);
					continue;
				}
				int equals = line.IndexOf('=');
				string name = line.Substring(0, equals).Trim();
				string value = line.Substring(equals + 1).Trim();
				FieldInfo handler = component.GetType().GetField(name);
				if ( handler != null )
					handler.SetValue(component, Delegate.CreateDelegate(handler.FieldType, this, value));
				else
					component.GetType().GetProperty(name).SetValue(component, value.StartsWith("'") ? (object) value.Trim('\'') : int.Parse(value));
			}
		}

		/// <summary>The class reference of TForm, which a form's own class reference extends.</summary>
		public class TFormClass
		{
			public RuntimeTypeHandle FInstanceTypeHandle = typeof(TForm).TypeHandle;
			public TFormClass FClassParent;
			public static TFormClass Instance = new TFormClass();

			public virtual object Create(Component AOwner)
			{
				return new TForm(AOwner);
			}

			public virtual object CreateNew(Component AOwner, int Dummy, TCustomForm.TCreateNewParameter _p2)
			{
				return new TForm(AOwner, Dummy, _p2);
			}
		}
	}

	public class TApplication : Component
	{
		private string hint = "";
		public TNotifyEvent OnHint;
		public TForm MainForm;

		public void Initialize()
		{
		}

		/// <summary>Creates a form through its class reference; the first one is the main form.</summary>
		public void CreateForm(TForm.TFormClass InstanceClass, ref object Reference)
		{
			Reference = InstanceClass.Create(this);
			if ( MainForm == null )
				MainForm = (TForm) Reference;
		}

		/// <summary>Shows the main form until it closes; an exception in a handler is shown to the user.</summary>
		public void Run()
		{
			System.Windows.Forms.Application.ThreadException += (sender, e) => Dialogs.ShowMessage(e.Exception.Message);
			System.Windows.Forms.Application.Run(MainForm);
		}

		public string Hint
		{
			get { return hint; }
			set
			{
				if ( hint == value )
					return;
				hint = value;
				OnHint?.Invoke(this);
			}
		}
	}

	public class TMainMenu : MainMenu
	{
	}

	public class TMenuItem : MenuItem
	{
		public new TNotifyEvent OnClick;
		public string Hint { get; set; } = "";

		public TMenuItem()
		{
			Click += (sender, e) => OnClick?.Invoke(this);
			Select += (sender, e) => Forms.Application.Hint = Hint;
		}

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	public class TLabel : Label
	{
		public TLabel()
		{
			AutoSize = true;
		}

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	/// <summary>The strings of a combo box, each with an object beside it.</summary>
	public class TStrings
	{
		private readonly ComboBox.ObjectCollection strings;
		private readonly List<object> objects = new List<object>();

		internal TStrings(ComboBox.ObjectCollection strings)
		{
			this.strings = strings;
		}

		public void Clear()
		{
			strings.Clear();
			objects.Clear();
		}

		public object get_Objects(int index)
		{
			return objects[index];
		}

		internal void AddObject(string s, object obj)
		{
			objects.Add(obj);
			strings.Add(s);
		}
	}

	public class TComboBox : ComboBox
	{
		/// <summary>Raised when the user chooses an item, not when ItemIndex is set from code.</summary>
		public TNotifyEvent OnChange;
		public new readonly TStrings Items;
		public string Hint { get; set; } = "";

		public TComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			Items = new TStrings(base.Items);
			SelectionChangeCommitted += (sender, e) => OnChange?.Invoke(this);
			MouseEnter += (sender, e) => Forms.Application.Hint = Hint;
		}

		public int ItemIndex
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value; }
		}

		public void Clear()
		{
			Items.Clear();
		}

		public void AddItem(string item, object obj)
		{
			Items.AddObject(item, obj);
		}
	}

	public class TEdit : TextBox
	{
		/// <summary>Raised on every change of Text, from code too.</summary>
		public TNotifyEvent OnChange;
		public string Hint { get; set; } = "";

		public TEdit()
		{
			TextChanged += (sender, e) => OnChange?.Invoke(this);
			MouseEnter += (sender, e) => Forms.Application.Hint = Hint;
		}
	}

	public class TStatusBar : StatusBar
	{
		public string SimpleText
		{
			get { return Text; }
			set { Text = value; }
		}
	}
}
