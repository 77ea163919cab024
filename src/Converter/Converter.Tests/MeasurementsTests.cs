/*
 * Checks the Measurements class's four static conversions against hand-derived results using
 * xUnit, calling each with a value, its source unit and its target unit. Facts cover one unit pair
 * per direction, and theories feed further unit pairs through the same calls. Each comparison's
 * precision argument is the expected value times Tolerance, so the allowed error scales with the
 * size of the answer.
 */
using Cymemex;
using Xunit;

namespace Converter.Tests
{
    /// <Description>
    /// Tests of the conversions that Window1's handlers call. Expected values come from
    /// 1 yd = 0.9144 m, 1 mile = 1760 yd, 1 ft = 12 in, 0 °C = 32 °F and 0 °C = 273.15 K,
    /// compared within a billionth of the expected value.
    /// </Description>
    public class MeasurementsTests
    {
        /// <summary>
        /// Used as a relative factor. Where the expected value is 1.0, as in
        /// MetricLengthToUsLength, it serves directly as the absolute precision.
        /// </summary>
        private const double Tolerance = 1e-9;

        #region jobs, with the window's first units selected

        [Fact]
        public void MetricLengthToUsLength()
        {
            // 1760 yd times 0.9144 m gives 1609.344 m, so 1.609344 km is exactly one mile.
            Assert.Equal(1.0, Measurements.metricLengthToUsLength(1.609344, TLaMetricLength.mlKm, TLaUsLength.ulMile), Tolerance);
        }

        [Fact]
        public void UsLengthToMetricLength()
        {
            Assert.Equal(1.609344, Measurements.usLengthToMetricLength(1.0, TLaUsLength.ulMile, TLaMetricLength.mlKm), 1.609344 * Tolerance);
        }

        [Fact]
        public void MetricTemperatureToUsTemperature()
        {
            // 100 °C times 9/5 plus 32 gives 212 °F.
            Assert.Equal(212.0, Measurements.metricTemperatureToUsTemperature(100.0, TLaMetricTemperature.mtCelsius, TLaUsTemperature.utFahrenheit), 212.0 * Tolerance);
        }

        [Fact]
        public void UsTemperatureToMetricTemperature()
        {
            Assert.Equal(100.0, Measurements.usTemperatureToMetricTemperature(212.0, TLaUsTemperature.utFahrenheit, TLaMetricTemperature.mtCelsius), 100.0 * Tolerance);
        }

        #endregion

        #region the other units on each side

        /// <summary>
        /// In the first row, 0.9144 km is 914.4 m, which at 0.9144 m per yard is 1000 yd. The rows
        /// expecting 1.0 each test one whole target unit.
        /// </summary>
        [Theory]
        [InlineData(0.9144, TLaMetricLength.mlKm, TLaUsLength.ulYard, 1000.0)]
        [InlineData(1609.344, TLaMetricLength.mlM, TLaUsLength.ulMile, 1.0)]
        [InlineData(2.54, TLaMetricLength.mlCm, TLaUsLength.ulInch, 1.0)]
        [InlineData(304.8, TLaMetricLength.mlMm, TLaUsLength.ulFoot, 1.0)]
        public void MetricLengthUnits(double value, TLaMetricLength metricLength, TLaUsLength usLength, double expected)
        {
            // With an expected value of 1000, the allowed error is 1e-6.
            Assert.Equal(expected, Measurements.metricLengthToUsLength(value, metricLength, usLength), expected * Tolerance);
        }

        [Theory]
        [InlineData(1.0, TLaUsLength.ulMile, TLaMetricLength.mlM, 1609.344)]
        [InlineData(1000.0, TLaUsLength.ulYard, TLaMetricLength.mlKm, 0.9144)]
        [InlineData(1.0, TLaUsLength.ulFoot, TLaMetricLength.mlMm, 304.8)]
        [InlineData(1.0, TLaUsLength.ulInch, TLaMetricLength.mlCm, 2.54)]
        public void UsLengthUnits(double value, TLaUsLength usLength, TLaMetricLength metricLength, double expected)
        {
            Assert.Equal(expected, Measurements.usLengthToMetricLength(value, usLength, metricLength), expected * Tolerance);
        }

        /// <summary>
        /// 373.15 K less 273.15 is 100 °C, which is 212 °F. The US unit is fixed to Fahrenheit, so
        /// only the metric unit varies.
        /// </summary>
        [Theory]
        [InlineData(373.15, TLaMetricTemperature.mtKelvin, 212.0)]
        public void MetricTemperatureUnits(double value, TLaMetricTemperature metricTemperature, double expected)
        {
            Assert.Equal(expected, Measurements.metricTemperatureToUsTemperature(value, metricTemperature, TLaUsTemperature.utFahrenheit), expected * Tolerance);
        }

        [Theory]
        [InlineData(212.0, TLaMetricTemperature.mtKelvin, 373.15)]
        public void UsTemperatureUnits(double value, TLaMetricTemperature metricTemperature, double expected)
        {
            Assert.Equal(expected, Measurements.usTemperatureToMetricTemperature(value, TLaUsTemperature.utFahrenheit, metricTemperature), expected * Tolerance);
        }

        #endregion
    }
}
