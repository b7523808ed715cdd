/*
 * Declares a holder of calibrated shoot values keyed by string, together with a thermal model
 * version.
 */
namespace Device.VALRIFEN.ThermalModel
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Device.VALRIFEN.Enums;

    public interface IShootCalibrationsProvider
    {
        [SuppressMessage(
                "Microsoft.Usage",
                "CA2227:CollectionPropertiesShouldBeReadOnly",
                Justification = "MR: Refactoring of the signature is not feasible.")]
        Dictionary<string, double> CalibratedShootValues { get; set; }

        [SuppressMessage(
                "Microsoft.Design",
                "CA1044:PropertiesShouldNotBeWriteOnly",
                Justification = "MR: Refactoring of the signature is not feasible.")]
        ThermalModelVersion ThermalModelVersion { set; }
    }
}
