using System;
using System.Collections.Generic;
using Device.ApplicationInterface.Enums;

namespace Device.ApplicationInterface.Events
{
    /// <summary>
    /// Arguments of the event raised after each reading of an autogain step.
    /// </summary>
    public class AutogainChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutogainChangedEventArgs"/> class.
        /// </summary>
        /// <param name="gainValue">The gain the reading was taken with, or the gain found.</param>
        /// <param name="acquisitionId">The acquisition point id of the acquisition.</param>
        /// <param name="autogainStatus">The result of the reading.</param>
        /// <param name="autogainType">The kind of autogain.</param>
        /// <param name="fluorescence">The fluorescence the decision was based on.</param>
        /// <param name="tubes">The positions of the tubes used for the autogain.</param>
        public AutogainChangedEventArgs(
            double gainValue,
            string acquisitionId,
            AutogainStatus autogainStatus,
            AutogainType autogainType,
            double fluorescence,
            IList<int> tubes)
        {
            this.GainValue = gainValue;
            this.AcquisitionId = acquisitionId;
            this.AutogainStatus = autogainStatus;
            this.AutogainType = autogainType;
            this.Fluorescence = fluorescence;
            this.Tubes = tubes;
        }

        /// <summary>
        /// Gets the gain the reading was taken with, or the gain found.
        /// </summary>
        public double GainValue { get; private set; }

        /// <summary>
        /// Gets the acquisition point id of the acquisition.
        /// </summary>
        public string AcquisitionId { get; private set; }

        /// <summary>
        /// Gets the result of the reading.
        /// </summary>
        public AutogainStatus AutogainStatus { get; private set; }

        /// <summary>
        /// Gets the kind of autogain.
        /// </summary>
        public AutogainType AutogainType { get; private set; }

        /// <summary>
        /// Gets the fluorescence the decision was based on.
        /// </summary>
        public double Fluorescence { get; private set; }

        /// <summary>
        /// Gets the positions of the tubes used for the autogain.
        /// </summary>
        public IList<int> Tubes { get; private set; }
    }
}
