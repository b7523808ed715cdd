using System;

using Dalsario.ObjectModel.Kits;


namespace Dalsario.TargetDetectionPlugin.Events.Arguments
{
    /// <summary>
    /// helper class containing the ralsatra lot number
    /// </summary>
    public class TargetDetectionKitBarcodeAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionKitBarcodeAddedEventArgs"/> class.
        /// </summary>
        /// <param name="ralsatraKitLot">The ralsatra kit lot.</param>
        public TargetDetectionKitBarcodeAddedEventArgs(RalsatraKitLot ralsatraKitLot)
        {
            // The lot is stored as given and cannot be changed afterwards, since the setter is
            // private; a null lot is passed through unchecked.
            this.RalsatraKitLot = ralsatraKitLot;
        }

        /// <summary>
        /// Gets or sets the kit lot.
        /// </summary>
        /// <value>The kit lot.</value>
        public RalsatraKitLot RalsatraKitLot { get; private set; }
    }
}
