/*
 * Main window that converts a value typed on one side, metric or US, into the unit chosen on the
 * other side using the Measurements functions. Choosing a quantity refills both unit lists. Each
 * list's selected index is cast directly to a Cymemex unit enum, so items must be added in enum
 * declaration order. Editing either text box converts into the other box. The updating flag is set
 * while a result is written back, which stops the resulting TextChanged from converting back
 * again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Converter.Properties;
using Cymemex;


namespace Converter
{
  /// <summary>
  /// Main window.
  /// </summary>
  public partial class Window1:Window
  {
    /// <summary>
    /// True only while the MetricValue or UsValue setter is writing a text box. Both text-changed
    /// handlers check it to avoid a conversion loop.
    /// </summary>
    private bool updating=false;


    public Window1()
    {
      InitializeComponent();
    }


    public TQuantity Quantity
    {
      get { return (TQuantity)typeCombo.SelectedIndex; }
    }


    public TLaMetricLength MetricLength
    {
      get { return (TLaMetricLength)metricCombo.SelectedIndex; }
    }


    public TLaUsLength UsLength
    {
      get { return (TLaUsLength)usCombo.SelectedIndex; }
    }


    public TLaMetricTemperature MetricTemperature
    {
      get { return (TLaMetricTemperature)metricCombo.SelectedIndex; }
    }


    public TLaUsTemperature UsTemperature
    {
      get { return (TLaUsTemperature)usCombo.SelectedIndex; }
    }


    public double MetricValue
    {
      get
      {
        try { return Convert.ToDouble(metricText.Text); }
        catch { return 0; }
      }


      set
      {
        try
        {
          updating=true;
          // Format "F" gives fixed-point text with the culture's default number of decimals; for
          // example, 1.609344 shows as 1.61 in en-US.
          metricText.Text=value.ToString("F");
        }
        finally
        {
          // The flag is cleared in finally, so a failed write cannot leave later edits ignored.
          updating=false;
        }
      }
    }


    public double UsValue
    {
      get
      {
        try { return Convert.ToDouble(usText.Text); }
        catch { return 0; }
      }


      set
      {
        try
        {
          updating=true;
          usText.Text=value.ToString("F");
        }
        finally
        {
          updating=false;
        }
      }
    }


    private void addMetric(String value)
    {
      metricCombo.Items.Add(value);
    }


    private void addUs(String value)
    {
      usCombo.Items.Add(value);
    }


    private void WindowLoaded(object sender, RoutedEventArgs e)
    {
      Uri iconUri=new Uri("pack://application:,,,/Converter.ico", UriKind.RelativeOrAbsolute);
      this.Icon=System.Windows.Media.Imaging.BitmapFrame.Create(iconUri);

      typeCombo.Items.Add(Properties.Resources.Length);
      typeCombo.Items.Add(Properties.Resources.Temperature);

      // Index 0 is Length, which matches TQuantity.qaLength because items were added in enum
      // order.
      typeCombo.SelectedIndex=0;
    }


    private void ExitClicked(object sender, RoutedEventArgs e)
    {
      Application.Current.Shutdown();
    }


    private void AboutClicked(object sender, RoutedEventArgs e)
    {
      MessageBox.Show(
        Properties.Resources.Converter_is_an_application_that_converts_metric_units_to_US_units_and_back_,
        Properties.Resources.About_Converter, MessageBoxButton.OK, MessageBoxImage.Asterisk);
    }


    /// <summary>
    /// Refills both unit lists in the order the Cymemex unit enums declare, then selects the first
    /// unit on each side.
    /// </summary>
    public void TypeChanged(object sender, SelectionChangedEventArgs e)
    {
      metricCombo.Items.Clear();
      usCombo.Items.Clear();

      // Both lists are cleared first, so the unit items never accumulate across quantity changes.
      switch (Quantity)
      {
        case TQuantity.qaLength:
          addMetric(Properties.Resources.Kilometers);
          addMetric(Properties.Resources.Meters);
          addMetric(Properties.Resources.Centimeters);
          addMetric(Properties.Resources.Millimeters);
          addUs(Properties.Resources.Miles);
          addUs(Properties.Resources.Yards);
          addUs(Properties.Resources.Feet);
          addUs(Properties.Resources.Inches);
          break;

        case TQuantity.qaTemperature:
          // Temperature has two metric units but only Fahrenheit on the US side, matching the
          // one-member TLaUsTemperature.
          addMetric(Properties.Resources.Celsius);
          addMetric(Properties.Resources.Kelvin);
          addUs(Properties.Resources.Fahrenheit);
          break;
      }

      // Resets both sides to their first unit, for example Kilometers and Miles for length.
      metricCombo.SelectedIndex=0;
      usCombo.SelectedIndex=0;
    }


    private void MetricTextChanged(object sender, TextChangedEventArgs e)
    {
      // Empty text is skipped, so clearing a box leaves the other side as it was. Non-empty
      // unparsable text converts as 0.
      if (!updating && metricText.Text!="")
        switch (Quantity)
        {
          case TQuantity.qaLength:
            // Writing UsValue sets updating, so the UsTextChanged raised by this write does
            // nothing.
            UsValue=Measurements.metricLengthToUsLength(MetricValue, MetricLength, UsLength);
            break;

          case TQuantity.qaTemperature:
            UsValue=Measurements.metricTemperatureToUsTemperature(MetricValue, MetricTemperature, UsTemperature);
            break;
        }
    }


    private void UsTextChanged(object sender, TextChangedEventArgs e)
    {
      if (!updating && usText.Text!="")
        switch (Quantity)
        {
          case TQuantity.qaLength:
            // Mirrors MetricTextChanged. Writing MetricValue suppresses the MetricTextChanged it
            // raises.
            MetricValue=Measurements.usLengthToMetricLength(UsValue, UsLength, MetricLength);
            break;

          case TQuantity.qaTemperature:
            MetricValue=Measurements.usTemperatureToMetricTemperature(UsValue, UsTemperature, MetricTemperature);
            break;
        }
    }
  }
}
