/*
 * WpfConverterTests covers the WPF program without opening a window. It checks the Measurements
 * conversions as the window formats them, and it loads the Converter assembly to read the
 * generated resource classes its designer strings come from.
 */
using System.Linq;
using System.Reflection;
using Cymemex;
using Xunit;

namespace Converter.Tests
{
    /// <summary>The WPF program's jobs: what Window1 and Page compute and the strings they show.</summary>
    public class WpfConverterTests
    {
        [Fact]
        public void LengthConvertsBothWays()
        {
            // ToString("F") rounds to the current culture's default number of decimals, so "0.62"
            // assumes two decimals and a dot separator.
            Assert.Equal("0.62", Measurements.metricLengthToUsLength(1, TLaMetricLength.mlKm, TLaUsLength.ulMile).ToString("F"));
            Assert.Equal("1.61", Measurements.usLengthToMetricLength(1, TLaUsLength.ulMile, TLaMetricLength.mlKm).ToString("F"));
            Assert.Equal("39.37", Measurements.metricLengthToUsLength(100, TLaMetricLength.mlCm, TLaUsLength.ulInch).ToString("F"));
            Assert.Equal("304.80", Measurements.usLengthToMetricLength(1, TLaUsLength.ulFoot, TLaMetricLength.mlMm).ToString("F"));
        }

        [Fact]
        public void TemperatureConvertsBothWaysFromCelsiusAndKelvin()
        {
            Assert.Equal("212.00", Measurements.metricTemperatureToUsTemperature(100, TLaMetricTemperature.mtCelsius, TLaUsTemperature.utFahrenheit).ToString("F"));
            // 300 K is 26.85 °C, which is 80.33 °F.
            Assert.Equal("80.33", Measurements.metricTemperatureToUsTemperature(300, TLaMetricTemperature.mtKelvin, TLaUsTemperature.utFahrenheit).ToString("F"));
            Assert.Equal("100.00", Measurements.usTemperatureToMetricTemperature(212, TLaUsTemperature.utFahrenheit, TLaMetricTemperature.mtCelsius).ToString("F"));
            Assert.Equal("373.15", Measurements.usTemperatureToMetricTemperature(212, TLaUsTemperature.utFahrenheit, TLaMetricTemperature.mtKelvin).ToString("F"));
        }

        [Theory]
        [InlineData("Converter.Properties.Resources", 15)]
        [InlineData("Converter.Resources.Resources", 13)]
        public void DesignerStringsResolveFromTheShippedResources(string className, int count)
        {
            // Only static non-public string properties are read, each through its getter, which
            // returns the shipped resource value.
            var strings = Assembly.Load("Converter").GetType(className, true)
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string))
                .ToDictionary(p => p.Name, p => (string) p.GetValue(null));
            // The count pins how many strings each resource class exposes, and each must be
            // non-empty. The failure names the key that is missing.
            Assert.Equal(count, strings.Count);
            Assert.All(strings, s => Assert.False(string.IsNullOrEmpty(s.Value), s.Key));
            Assert.Equal("Kilometers", strings["Kilometers"]);
        }
    }
}
