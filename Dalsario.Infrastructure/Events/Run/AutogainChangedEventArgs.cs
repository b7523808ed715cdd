namespace Dalsario.Infrastructure.Events.Run
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Enums;

    /// <summary>
    /// Payload of the <see cref="AutogainChangedEvent"/>: the gain the autogain found.
    /// </summary>
    public class AutogainChangedEventArgs
    {
        /// <summary>
        /// Gets or sets the gain found.
        /// </summary>
        public double GainValue { get; set; }

        /// <summary>
        /// Gets or sets the id of the acquisition point.
        /// </summary>
        public string AcquisitionId { get; set; }

        /// <summary>
        /// Gets or sets the tubes measured.
        /// </summary>
        public IList<int> Tubes { get; set; }

        /// <summary>
        /// Gets or sets the fluorescence measured.
        /// </summary>
        public double Fluorescence { get; set; }

        /// <summary>
        /// Gets or sets how the gain changed.
        /// </summary>
        public AutogainStatus AutogainStatus { get; set; }

        /// <summary>
        /// Gets or sets the kind of autogain.
        /// </summary>
        public AutogainType AutogainType { get; set; }
    }
}
