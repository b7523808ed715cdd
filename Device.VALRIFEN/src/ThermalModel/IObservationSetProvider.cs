/*
 * Declares a provider that is initialized with a carrier. It finds an ObservationSet from a
 * thermal model version and string-keyed shoot values.
 */
namespace Device.VALRIFEN.ThermalModel
{
    using System.Collections.Generic;

    using Device.VALRIFEN.Enums;

    public interface IObservationSetProvider
    {
        ObservationSet FindObservationSet(
                ThermalModelVersion thermalModelVersion,
                Dictionary<string, double> calibratedShootValues);

        void Initialize(string carrier);
    }
}
