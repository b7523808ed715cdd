/*
 * Declares two temperature lookups, each taking and returning a double: GetReferenceTemperature
 * from a y value and GetCalibratedTemperature from an x value. ITemperatureFilterService exposes
 * the concrete OtvInterpolator class rather than this interface.
 */
namespace Device.VALRIFEN.ThermalModel
{
    using System.Diagnostics.CodeAnalysis;

    public interface IOtvInterpolator
    {
        [SuppressMessage(
                "Microsoft.Naming",
                "CA1704:IdentifiersShouldBeSpelledCorrectly",
                MessageId = "yvalue",
                Justification = "MR: The spelling is as it should be.")]
        double GetReferenceTemperature(double yvalue);

        [SuppressMessage(
                "Microsoft.Naming",
                "CA1704:IdentifiersShouldBeSpelledCorrectly",
                MessageId = "xvalue",
                Justification = "MR: The spelling is as it should be.")]
        double GetCalibratedTemperature(double xvalue);
    }
}
