/*
 * Converts between Celsius and Fahrenheit, with decimal and double overloads of the same linear
 * formulas.
 */
namespace MAX30210EVKit
{
    static class Temperature
    {
        public static decimal CelsiusToFahrenheit(decimal tempC)
        {
            // Example: 25 °C gives 25 × 1.8 + 32 = 77 °F.
            return tempC * 1.8m + 32;
        }

        public static decimal FahrenheitToCelsius(decimal tempF)
        {
            return (tempF - 32)/1.8m;
        }

        public static double CelsiusToFahrenheit(double tempC)
        {
            return tempC * 1.8 + 32;
        }

        public static double FahrenheitToCelsius(double tempF)
        {
            return (tempF - 32) / 1.8;
        }

    }
}
