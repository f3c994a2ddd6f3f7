/*
 * Unit1ConverterTests drives the conversion form the way a user would, building it through
 * Forms.Application.CreateForm as the program's start does. Text boxes and combo boxes are set
 * from code, and the test reads the text the form writes back, or the status bar.
 * Forms.Application is one static object with one Hint, shared by every form these tests create.
 * Parallel runs are turned off so that one test's hint or form cannot reach into another's.
 */
using System;
using System.Linq;
using Borland.Vcl.Units;
using Unit1;
using VellaTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Converter.Tests
{
    /// <summary>The Delphi-version program's jobs, on a form created as Main creates it.</summary>
    public class Unit1ConverterTests : IDisposable
    {
        private readonly TMainForm form;

        /// <summary>
        /// CreateForm makes only the first form it creates the MainForm, so every later test's form
        /// is an ordinary form.
        /// </summary>
        public Unit1ConverterTests()
        {
            object created = null;
            Forms.Application.CreateForm(TMainForm.TMainFormClass.Instance, ref created);
            form = (TMainForm) created;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static string[] Texts(System.Windows.Forms.ComboBox combo)
        {
            return combo.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// A TComboBox raises OnChange only when the user commits a choice, not when ItemIndex is
        /// set. The handler is therefore called by hand so the form refills its unit lists.
        /// </summary>
        private void ChooseQuantity(TQuantity quantity)
        {
            form.TypeCombo.ItemIndex = (int) quantity;
            form.TypeCombo.OnChange(form.TypeCombo);
        }

        [Fact]
        public void StartFillsTypeAndLengthUnits()
        {
            Assert.Equal(new[] { "Length", "Temperature" }, Texts(form.TypeCombo));
            Assert.Equal(new[] { "Kilometers", "Meters", "Centimeters", "Millimeters" }, Texts(form.MetricCombo));
            Assert.Equal(new[] { "Miles", "Yards", "Feet", "Inches" }, Texts(form.UsCombo));
            Assert.Equal(TQuantity.qaLength, form.Quantity);
        }

        [Fact]
        public void StartsWithALocaleThatNamesACountry()
        {
            // The test passes when the program is still running after five seconds with the
            // argument -de_AT, meaning it did not fail at startup. If it exited, its error output
            // becomes the failure message.
            var start = new System.Diagnostics.ProcessStartInfo(new Uri(typeof(TMainForm).Assembly.CodeBase).LocalPath, "-de_AT")
                { UseShellExecute = false, RedirectStandardError = true };
            using (var program = System.Diagnostics.Process.Start(start))
            {
                bool exited = program.WaitForExit(5000);
                if (!exited)
                    program.Kill();
                Assert.False(exited, program.StandardError.ReadToEnd());
            }
        }

        /// <summary>
        /// A TEdit raises OnChange on every Text change, so each assignment converts into the other
        /// box. The expected strings assume a current culture with comma groups and a dot decimal.
        /// For example, 10000 km gives 10,000,000 / 0.9144 yd, which is 10,936,132.98.
        /// </summary>
        [Fact]
        public void LengthConvertsBothWaysWithThousandSeparators()
        {
            form.MetricEdit.Text = "1";
            Assert.Equal("0.62", form.UsEdit.Text);
            form.UsEdit.Text = "1";
            Assert.Equal("1.61", form.MetricEdit.Text);
            form.UsCombo.ItemIndex = (int) TLaUsLength.ulYard;
            form.MetricEdit.Text = "10000";
            Assert.Equal("10,936,132.98", form.UsEdit.Text);
            // Clearing first makes the next assignment a real text change, so it converts from the
            // US box. Going back, 10,936,132.98 yd is 9,999.99998 km, shown as 10,000.00.
            form.UsEdit.Text = "";
            form.UsEdit.Text = "10,936,132.98";
            Assert.Equal("10,000.00", form.MetricEdit.Text);
        }

        [Fact]
        public void TemperatureRefillsUnitsAndConvertsBothWays()
        {
            ChooseQuantity(TQuantity.qaTemperature);
            Assert.Equal(new[] { "Celsius", "Kelvin" }, Texts(form.MetricCombo));
            Assert.Equal(new[] { "Fahrenheit" }, Texts(form.UsCombo));
            form.MetricEdit.Text = "100";
            Assert.Equal("212.00", form.UsEdit.Text);
            form.UsEdit.Text = "212";
            Assert.Equal("100.00", form.MetricEdit.Text);
            // 300 K is 26.85 °C, which gives 26.85 × 1.8 + 32 = 80.33 °F.
            form.MetricCombo.ItemIndex = (int) TLaMetricTemperature.mtKelvin;
            form.MetricEdit.Text = "300";
            Assert.Equal("80.33", form.UsEdit.Text);
        }

        [Fact]
        public void ClearingABoxLeavesTheOther()
        {
            form.MetricEdit.Text = "1";
            form.MetricEdit.Text = "";
            Assert.Equal("0.62", form.UsEdit.Text);
            form.UsEdit.Text = "";
            Assert.Equal("", form.MetricEdit.Text);
        }

        /// <summary>
        /// 2 km is 2000 / 0.3048, or 6,561.68 ft. The OverflowException for 1e308 km leaves the
        /// Text setter, and the US box keeps its last value.
        /// </summary>
        [Fact]
        public void OverflowIsRaisedAndTheOtherBoxIsNotWritten()
        {
            form.UsCombo.ItemIndex = (int) TLaUsLength.ulFoot;
            form.MetricEdit.Text = "2";
            Assert.Throws<OverflowException>(() => form.MetricEdit.Text = "1e308");
            Assert.Equal("6,561.68", form.UsEdit.Text);
        }

        [Fact]
        public void AboutStringsResolveAndExitClosesTheForm()
        {
            // LoadResString reads the string through a ResourceManager named after the Unit1 type.
            Assert.Equal("Converter", Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), Unit1.Units.Unit1.SAboutConverter));
            Assert.Equal("Converter is an application that converts metric units to US units and back!",
                Borland.Delphi.Units.System.LoadResString(typeof(Unit1.Units.Unit1), Unit1.Units.Unit1.SAbout));
            form.Show();
            form.ExitMenu.PerformClick();
            Assert.False(form.Visible);
        }

        [Fact]
        public void StatusBarShowsTheLongHint()
        {
            // The Hint setter raises OnHint only when the value changes. Setting it back to empty
            // also leaves the shared hint empty for the other tests.
            Forms.Application.Hint = form.UsEdit.Hint;
            Assert.Equal("Type an amount in the US unit", form.StatusBar.SimpleText);
            Forms.Application.Hint = "";
            Assert.Equal("", form.StatusBar.SimpleText);
        }
    }
}
