/*
 * VellaToTests calls the conversion unit's static rules directly, with no form involved. It covers
 * exact conversion factors, overflow on results that cannot be represented, splitting of locale
 * strings, and choosing the measurement system from a locale number.
 */
using System;
using VellaTo;
using Xunit;
using Rules = VellaTo.Units.VellaTo;

namespace Converter.Tests
{
    /// <summary>The rules of the Delphi version's conversion unit.</summary>
    public class VellaToTests
    {
        [Fact]
        public void ConversionsUseExactYardsAndKelvin()
        {
            // A mile is 1,609.344 m and an inch is 2.54 cm. A foot is 0.9144 / 3 m, so 1 m is 3 /
            // 0.9144 ft. The last argument is the number of decimal places that must match.
            Assert.Equal(1.609344, Rules.UsLengthToMetricLength(1, TLaUsLength.ulMile, TLaMetricLength.mlKm), 12);
            Assert.Equal(2.54, Rules.UsLengthToMetricLength(1, TLaUsLength.ulInch, TLaMetricLength.mlCm), 12);
            Assert.Equal(3 / 0.9144, Rules.MetricLengthToUsLength(1, TLaMetricLength.mlM, TLaUsLength.ulFoot), 9);
            // 212 °F is 100 °C, and adding 273.15 gives 373.15 K.
            Assert.Equal(373.15, Rules.UsTemperatureToMetricTemperature(212, TLaUsTemperature.utFahrenheit, TLaMetricTemperature.mtKelvin), 9);
        }

        /// <summary>
        /// Each of the four directions is checked, and the test expects an OverflowException for a
        /// NaN input as well as for an infinite result.
        /// </summary>
        [Fact]
        public void EachConversionRaisesOverflowOnAnInfiniteResult()
        {
            Assert.Throws<OverflowException>(() => Rules.MetricLengthToUsLength(1e308, TLaMetricLength.mlKm, TLaUsLength.ulMile));
            Assert.Throws<OverflowException>(() => Rules.MetricLengthToUsLength(1e308, TLaMetricLength.mlM, TLaUsLength.ulInch));
            Assert.Throws<OverflowException>(() => Rules.UsLengthToMetricLength(1e308, TLaUsLength.ulMile, TLaMetricLength.mlKm));
            Assert.Throws<OverflowException>(() => Rules.UsLengthToMetricLength(1e308, TLaUsLength.ulYard, TLaMetricLength.mlMm));
            Assert.Throws<OverflowException>(() => Rules.MetricTemperatureToUsTemperature(double.MaxValue, TLaMetricTemperature.mtCelsius, TLaUsTemperature.utFahrenheit));
            Assert.Throws<OverflowException>(() => Rules.UsTemperatureToMetricTemperature(double.NaN, TLaUsTemperature.utFahrenheit, TLaMetricTemperature.mtCelsius));
        }

        [Theory]
        [InlineData("en_US_x", "en", "US", "x")]
        [InlineData("de", "de", "", "")]
        [InlineData("", "", "", "")]
        public void ParseLocaleStringSplitsAtUnderscores(string value, string language, string country, string variant)
        {
            // The outputs start as null, so the empty case shows that every part is assigned an
            // empty string, never left null.
            string l = null, c = null, v = null;
            Rules.ParseLocaleString(value, ref l, ref c, ref v);
            Assert.Equal(new[] { language, country, variant }, new[] { l, c, v });
        }

        /// <summary>
        /// Only 1033 gives msUS. The other two numbers fall to msMetric.
        /// </summary>
        [Fact]
        public void OnlyLocale1033CountsAsUs()
        {
            Assert.Equal(TLaMeasurementSystem.msUS, Rules.GetMeasurementSystem(1033));
            Assert.Equal(TLaMeasurementSystem.msMetric, Rules.GetMeasurementSystem(2057));
            Assert.Equal(TLaMeasurementSystem.msMetric, Rules.GetMeasurementSystem(1031));
        }
    }
}
