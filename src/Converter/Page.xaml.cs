/*
 * Runs a two-way unit converter page. A quantity combo chooses length or temperature, TypeChanged
 * refills the metric and US unit combos for it, and typing in either text box converts into the
 * other through the Measurements routines. The typed properties cast combo indices straight to
 * enums, so each combo's item order has to line up with its enum's values. The value setters raise
 * the shared updating flag so their own write does not come back as a reverse conversion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Cymemex;
using Converter.Resources;

namespace Converter {
    public partial class Page : UserControl {
        /// <summary>
        /// Set just before a programmatic write to the other text box, so its TextChanged handler
        /// skips converting back; the setter clears it again after the write, since no TextChanged
        /// fires when the text stays the same. Without it each conversion would trigger the reverse
        /// one.
        /// </summary>
        private bool updating = false;

        public Page() {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the selected index directly, so the order in which WindowLoaded adds Length and
        /// Temperature decides which TQuantity each entry means.
        /// </summary>
        public TQuantity Quantity {
            get {
                return (TQuantity) typeCombo.SelectedIndex;
            }
        }

        public TLaMetricLength MetricLength {
            get {
                return (TLaMetricLength) metricCombo.SelectedIndex;
            }
        }

        public TLaUsLength UsLength {
            get {
                return (TLaUsLength) usCombo.SelectedIndex;
            }
        }

        /// <summary>
        /// Reads the same metricCombo index as MetricLength; which of the two is meaningful depends
        /// on the current Quantity.
        /// </summary>
        public TLaMetricTemperature MetricTemperature {
            get {
                return (TLaMetricTemperature) metricCombo.SelectedIndex;
            }
        }

        public TLaUsTemperature UsTemperature {
            get {
                return (TLaUsTemperature) usCombo.SelectedIndex;
            }
        }

        /// <summary>
        /// Text that fails to parse, such as "abc" or a lone "-", reads as 0 instead of throwing,
        /// so a half-typed entry converts as zero.
        /// </summary>
        public double MetricValue {
            get {
                try {
                    return Convert.ToDouble(metricText.Text);
                }
                catch {
                    return 0;
                }
            }
            set {
                updating = true;
                // Format "F" rounds to the culture's default decimal digits, typically two, so
                // 1609.344 shows as "1609.34".
                metricText.Text = value.ToString("F");
                updating = false;
            }
        }

        public double UsValue {
            get {
                try {
                    return Convert.ToDouble(usText.Text);
                }
                catch {
                    return 0;
                }
            }
            set {
                updating = true;
                usText.Text = value.ToString("F");
                updating = false;
            }
        }

        private void addMetric(string value) {
            metricCombo.Items.Add(value);
        }

        private void addUs(string value) {
            usCombo.Items.Add(value);
        }

        private void WindowLoaded(object sender, RoutedEventArgs e) {
            typeCombo.Items.Add(Converter.Resources.Resources.Length);
            typeCombo.Items.Add(Converter.Resources.Resources.Temperature);
            // Choosing the first quantity here is a selection change on typeCombo, and TypeChanged
            // is the method that fills the two unit combos for it.
            typeCombo.SelectedIndex = 0;
            metricCombo.SelectedIndex = 0;
        }

        public void TypeChanged(object sender, SelectionChangedEventArgs e) {
            // Clearing first stops the previous quantity's units from piling up, and it leaves no
            // selection, which is why index 0 is selected again at the end.
            metricCombo.Items.Clear();
            usCombo.Items.Clear();
            // Each branch adds units in an order that must match the matching TLa enum, since the
            // unit properties cast these indices.
            switch (Quantity) {
                case TQuantity.qaLength:
                    addMetric(Converter.Resources.Resources.Kilometers);
                    addMetric(Converter.Resources.Resources.Meters);
                    addMetric(Converter.Resources.Resources.Centimeters);
                    addMetric(Converter.Resources.Resources.Millimeters);
                    addUs(Converter.Resources.Resources.Miles);
                    addUs(Converter.Resources.Resources.Yards);
                    addUs(Converter.Resources.Resources.Feet);
                    addUs(Converter.Resources.Resources.Inches);
                    break;
                case TQuantity.qaTemperature:
                    addMetric(Converter.Resources.Resources.Celsius);
                    addMetric(Converter.Resources.Resources.Kelvin);
                    addUs(Converter.Resources.Resources.Fahrenheit);
                    break;
            }
            // For temperature the US list holds only Fahrenheit, so index 0 is its only choice.
            metricCombo.SelectedIndex = 0;
            usCombo.SelectedIndex = 0;
        }

        private void MetricTextChanged(object sender, TextChangedEventArgs e) {
            // Empty text is ignored rather than converted, and so is a setter's write, whose flag
            // the setter itself clears.
            if (updating || metricText.Text == "")
                return;
            // Converts using the number just typed and the currently selected units on both sides,
            // then writes the result through UsValue so the reverse handler is skipped.
            switch (Quantity) {
                case TQuantity.qaLength:
                    UsValue = Measurements.metricLengthToUsLength(MetricValue, MetricLength, UsLength);
                    break;
                case TQuantity.qaTemperature:
                    UsValue = Measurements.metricTemperatureToUsTemperature(MetricValue, MetricTemperature, UsTemperature);
                    break;
            }
        }

        /// <summary>
        /// Mirrors MetricTextChanged in the US-to-metric direction, with the same empty-text and
        /// updating checks.
        /// </summary>
        private void UsTextChanged(object sender, TextChangedEventArgs e) {
            if (updating || usText.Text == "")
                return;
            switch (Quantity) {
                case TQuantity.qaLength:
                    MetricValue = Measurements.usLengthToMetricLength(UsValue, UsLength, MetricLength);
                    break;
                case TQuantity.qaTemperature:
                    MetricValue = Measurements.usTemperatureToMetricTemperature(UsValue, UsTemperature, MetricTemperature);
                    break;
            }
        }
    }
}
