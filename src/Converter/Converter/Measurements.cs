using System.Linq;

namespace Cymemex
{
    #region enumerations

    /// <Description>
    /// Measurements used in converter
    /// </Description>
    public enum TLaMeasurementSystem { msMetric, msUS };

    /// <summary>
    /// Order must match the left combo items added for length, because the window casts
    /// SelectedIndex to this type.
    /// </summary>
    public enum TLaMetricLength { mlKm, mlM, mlCm, mlMm };

    /// <summary>
    /// Order must match the right combo items: miles, yards, feet, inches.
    /// </summary>
    public enum TLaUsLength { ulMile, ulYard, ulFoot, ulInch };

    public enum TLaMetricTemperature { mtCelsius, mtKelvin };

    public enum TLaUsTemperature { utFahrenheit };

    public enum TQuantity { qaLength, qaTemperature };

    #endregion
    /// <Description>
    /// Measurements used in converter
    /// </Description>
    public class Measurements
    {
        #region constants

        /// <summary>
        /// Equals 1760 * 0.9144, so it agrees with converting through yards.
        /// </summary>
        public const double MILE_AS_METERS = 1609.344;

        public const double YARD_AS_METERS = 0.9144;

        public const int INCH_IN_FEET = 12;

        public const int FEET_IN_YARD = 3;

        public const int YARDS_IN_MILE = 1760;

        /// <summary>
        /// Kelvin minus this gives Celsius; 0 K is -273.15 °C.
        /// </summary>
        public const double CELSIUS_OFFSET = 273.15;

        #endregion

        #region fields

        public static TLaMeasurementSystem measurementSystem = TLaMeasurementSystem.msMetric;

        #endregion

        #region functions

        /// <Description>
        /// Converts a length measurement from metric to us.
        /// </Description>
        /// <param name="value">The value to convert</param>
        /// <param name="metricLength">The metric unit of the value</param>
        /// <param name="usLength">The us unit of the result</param>
        /// <returns>The converted length value</returns>
        public static double metricLengthToUsLength(double value, TLaMetricLength metricLength, TLaUsLength usLength)
        {
            // Goes through meters, then yards, so each unit needs one case per side. Example: 1 km
            // is 1000 m, which is 1093.61 yards, which is 0.6214 miles.
            double meters;
            switch (metricLength)
            {
                case TLaMetricLength.mlKm: meters = 1000.0 * value; break;
                case TLaMetricLength.mlCm: meters = value / 100.0; break;
                case TLaMetricLength.mlMm: meters = value / 1000.0; break;
                // Covers meters and any out-of-range value, such as a cast of -1.
                default: meters = value; break;
            }
            double yards = meters / YARD_AS_METERS;

            switch (usLength)
            {
                case TLaUsLength.ulMile: return yards / YARDS_IN_MILE;
                case TLaUsLength.ulFoot: return FEET_IN_YARD * yards;
                // 12 * 3 = 36 inches per yard, so 1 m is about 39.37 inches.
                case TLaUsLength.ulInch: return INCH_IN_FEET * FEET_IN_YARD * yards;
                default: return yards;
            }
        }

        /// <Description>
        /// Converts a length measurement from us to metric.
        /// </Description>
        /// <param name="value">The value to convert</param>
        /// <param name="usLength">The us unit of the value</param>
        /// <param name="metricLength">The metric unit of the result</param>
        /// <returns>The converted length value</returns>
        public static double usLengthToMetricLength(double value, TLaUsLength usLength, TLaMetricLength metricLength)
        {
            // Inverse path. Example: 1 mile is 1760 yards, which is 1609.344 m.
            double yards;
            switch (usLength)
            {
                case TLaUsLength.ulMile: yards = YARDS_IN_MILE * value; break;
                case TLaUsLength.ulFoot: yards = value / FEET_IN_YARD; break;
                // The int product 36 is promoted because value is double, so no integer division
                // happens.
                case TLaUsLength.ulInch: yards = value / (INCH_IN_FEET * FEET_IN_YARD); break;
                // Covers yards and any out-of-range value.
                default: yards = value; break;
            }
            double meters = YARD_AS_METERS * yards;

            switch (metricLength)
            {
                case TLaMetricLength.mlKm: return meters / 1000.0;
                case TLaMetricLength.mlCm: return 100.0 * meters;
                case TLaMetricLength.mlMm: return 1000.0 * meters;
                default: return meters;
            }
        }

        /// <Description>
        /// Converts a temperature measurement from metric to us.
        /// </Description>
        /// <param name="value">The value to convert</param>
        /// <param name="metricTemperature">The metric unit of the value</param>
        /// <param name="usTemperature">The us unit of the result</param>
        /// <returns>The converted temperature value</returns>
        public static double metricTemperatureToUsTemperature(double value, TLaMetricTemperature metricTemperature, TLaUsTemperature usTemperature)
        {
            // Fahrenheit is the only US unit, so the result is always Fahrenheit.
            double celsius;
            switch (metricTemperature)
            {
                case TLaMetricTemperature.mtKelvin: celsius = value - CELSIUS_OFFSET; break;
                // Covers Celsius and any out-of-range value.
                default: celsius = value; break;
            }

            // Double literals avoid the integer result 9 / 5 = 1. Examples: 100 °C is 212 °F, and
            // 0 K is -459.67 °F.
            return (9.0 / 5.0) * celsius + 32.0;
        }

        /// <Description>
        /// Converts a temperature measurement from us to metric.
        /// </Description>
        /// <param name="value">The value to convert</param>
        /// <param name="usTemperature">The us unit of the value</param>
        /// <param name="metricTemperature">The metric unit of the result</param>
        /// <returns>The converted temperature value</returns>
        public static double usTemperatureToMetricTemperature(double value, TLaUsTemperature usTemperature, TLaMetricTemperature metricTemperature)
        {
            // Inverse of the Fahrenheit formula: 212 °F is 100 °C, and 32 °F is 0 °C.
            double celsius = (5.0 / 9.0) * (value - 32.0);
            switch (metricTemperature)
            {
                case TLaMetricTemperature.mtKelvin: return celsius + CELSIUS_OFFSET;
                default: return celsius;
            }
        }
        #endregion
    }
    /* End of file */
}
