using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Composite.Events;

using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;

using static Dalsario.TargetDetectionPlugin.Common.TargetPlateConstants;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// Defines functions for RotorMappingService
    /// </summary>
    public class RotorMappingService : ServiceBase, IRotorMappingService
    {
        /// <summary>
        /// CarrierInformationController.
        /// </summary>
        private readonly ICarrierInformationController carrierInformationController;

        /// <summary>
        /// Initializes a new instance of the <see cref="RotorMappingService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">Logger object.</param>
        /// <param name="carrierInformationController">Carrier information controller.</param>
        public RotorMappingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ICarrierInformationController carrierInformationController)
            : base(eventAggregator, logger)
        {
            this.carrierInformationController = carrierInformationController;
        }

        /// <summary>
        /// Check whether labware material Number is compatible to plugin
        /// </summary>
        /// <param name="materialNumber">
        /// Material number to be checked
        /// </param>
        /// <param name="labwareType">
        /// Type of labware,i.e., Rotor / Plate
        /// </param>
        /// <returns>
        /// true or false
        /// </returns>
        public bool IsLabwareMaterialNumberCompatible(string materialNumber, string labwareType)
        {
            // The three listed rotor material numbers are compatible whatever the labware type;
            // any other number is accepted only for plate labware.
            switch (materialNumber)
            {
                case Rotor36Rotor:
                case Make37Rotor:
                case Rotor72Rotor:
                    return true;
                default:
                    return labwareType == Plate;
            }
        }

        /// <summary>
        /// Gets the mapped rotor.
        /// </summary>
        /// <param name="materialNumber">The material number.</param>
        /// <param name="labwareType">Type of the labware.</param>
        /// <returns>
        /// Mapped rotor
        /// </returns>
        public CarrierInformation GetMappedRotor(string materialNumber, string labwareType)
        {
            // Rotors are looked up by name on every call, so the result follows whatever the
            // controller currently holds.
            IList<CarrierInformation> rotors = this.carrierInformationController.GetCarrierInformations();

            // Each case must agree with IsLabwareMaterialNumberCompatible: a number accepted there
            // but not matched here falls through to the plate rule.
            switch (materialNumber)
            {
                case Rotor36Rotor:
                    // FirstOrDefault returns null when no carrier has this name, so callers must
                    // handle a null rotor even for a compatible number.
                    return rotors.FirstOrDefault(carrier => carrier.Name.Equals(Universal36RotorName));
                case Make37Rotor:
                    return rotors.FirstOrDefault(carrier => carrier.Name.Equals(Universal37RotorName));
                case Rotor72Rotor:
                    return rotors.FirstOrDefault(carrier => carrier.Name.Equals(Universal72RotorName));
                default:
                    // A non-plate labware with an unlisted material number always yields null,
                    // matching the false result of the compatibility check.
                    return labwareType == Plate ? rotors.FirstOrDefault(carrier => carrier.Name.Equals(EpSDrySwingingRotorPlate)) : null;
            }
        }
    }
}
