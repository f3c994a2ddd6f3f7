/*
 * Defines unit enums and static conversions between metric and US lengths and temperatures. Length
 * conversions normalise the source to meters or yards, cross systems with YARD_AS_METERS, then
 * scale to the target unit. Temperature conversions pass through Celsius and Fahrenheit, adding or
 * removing CELSIUS_OFFSET for Kelvin. Callers that cast list indices to these enums depend on
 * their member order.
 */
using System.Linq;

namespace Cymemex
{
  public enum TLaMeasurementSystem
  {
    msMetric,
    msUS
  }


  public enum TQuantity
  {
    qaLength,
    qaTemperature
  }


  public enum TLaMetricLength
  {
    mlKm,
    mlM,
    mlCm,
    mlMm
  }


  public enum TLaUsLength
  {
    ulMile,
    ulYard,
    ulFoot,
    ulInch
  }


  public enum TLaMetricTemperature
  {
    mtCelsius,
    mtKelvin
  }


  public enum TLaUsTemperature
  {
    utFahrenheit
  }


  public class Measurements
  {
    public const double MILE_AS_METERS = 1609.300048828125;
    public const double YARD_AS_METERS = 0.9143999814987183;
    public const int INCH_IN_FEET = 12;
    public const int FEET_IN_YARD = 3;
    public const int YARDS_IN_MILE = 1760; //5280/3
    public const double CELSIUS_OFFSET = 273.1499938964844;

    public static TLaMeasurementSystem measurementSystem;


    public static double metricLengthToUsLength(double value, TLaMetricLength metricLength, TLaUsLength usLength)
    {
      double convertedMetric;
      switch (metricLength)
      {
          // Step one normalises to meters. mlM takes the default branch unchanged.
          case TLaMetricLength.mlKm: 	convertedMetric = 1000.0 * value; break;
          case TLaMetricLength.mlCm:	convertedMetric = value / 100.0; break;
          case TLaMetricLength.mlMm:	convertedMetric = value / 1000.0; break;
          default:	convertedMetric = value; break; 
      }

      // For example, 1 km gives 1000 m, and 1000 / 0.9144 is about 1093.6 yards.
      double convertedYards = convertedMetric / YARD_AS_METERS; //converted to yards!

      switch (usLength)
      {
          // Continuing the example, 1093.6 / 1760 is about 0.621 miles.
          case TLaUsLength.ulMile: return convertedYards/YARDS_IN_MILE;
          case TLaUsLength.ulFoot: return FEET_IN_YARD*convertedYards;
          // There are 12 × 3 = 36 inches per yard.
          case TLaUsLength.ulInch: return INCH_IN_FEET*FEET_IN_YARD*convertedYards;
          // The default branch covers ulYard, which needs no scaling.
          default: return convertedYards;
      }
    }


    public static double usLengthToMetricLength(double value, TLaUsLength usLength, TLaMetricLength metricLength)
    {
      double convertedYards;
      switch (usLength)
      {
          // For example, 1 mile gives 1760 yards, and 1760 × 0.9144 is about 1609.3 m.
          case TLaUsLength.ulMile: convertedYards = YARDS_IN_MILE*value; break;
          case TLaUsLength.ulFoot: convertedYards = value/FEET_IN_YARD; break;
          case TLaUsLength.ulInch: convertedYards = value/(FEET_IN_YARD*INCH_IN_FEET); break;
          // The default branch covers ulYard.
          default:	convertedYards = value; break; 
      }

      double convertedMetric = YARD_AS_METERS*convertedYards; //converted to meters!

      switch (metricLength)
      {
          // The meter value is scaled to the target. The default branch covers mlM.
          case TLaMetricLength.mlKm: 	return convertedMetric/1000.0;
          case TLaMetricLength.mlCm:  return 100.0*convertedMetric;
          case TLaMetricLength.mlMm:	return 1000.0*convertedMetric;
          default:	return convertedMetric; 
      }
    }


    public static double metricTemperatureToUsTemperature(double value, TLaMetricTemperature metricTemperature,
      TLaUsTemperature usTemperature)
    {
      double convertedCelsius;
      switch (metricTemperature)
      {
        // For example, 300 K minus the offset is about 26.85 °C, which then becomes about 80.33
        // °F.
        case TLaMetricTemperature.mtKelvin: convertedCelsius = value - CELSIUS_OFFSET; break; //from Kelvin to Celsius!
        default: convertedCelsius = value; break;
      }

      // Fahrenheit is 1.8 × Celsius + 32; for example, 100 °C gives 212 °F.
      return 1.8 * convertedCelsius + 32.0; //towards to Fahrenheit!
    }


    public static double usTemperatureToMetricTemperature(double value, TLaUsTemperature usTemperature,
      TLaMetricTemperature metricTemperature)
    {
      // Inverts the forward formula; for example, 212 °F gives 100 °C. The result stays Celsius
      // unless Kelvin is requested.
      double convertedMetric = (value - 32.0) / 1.8; //from Fahrenheit

      switch (metricTemperature)
      {
        // Adding the offset turns Celsius into Kelvin; for example, 0 °C gives about 273.15 K.
        case TLaMetricTemperature.mtKelvin: return convertedMetric + CELSIUS_OFFSET;
        default: return convertedMetric;
      }
    }
  }
}
