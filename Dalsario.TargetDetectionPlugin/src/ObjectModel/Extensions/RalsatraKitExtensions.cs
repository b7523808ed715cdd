/*
 * Compares kits and kit lots by value on their string properties rather than by reference. A lot
 * matches another lot only when their kit properties, lot numbers and expiry dates all agree.
 */
using System;
using Dalsario.ObjectModel.Kits;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.Extensions
{
    public static class RalsatraKitExtensions
    {
        public static bool AreEqual(this RalsatraKit first, object second)
        {
            if (second == null)
            {
                return false;
            }

            // A lot passed as second is compared on the six kit properties only, so a kit equals a
            // lot of the same kit.
            var ralsatraKitLot = second as RalsatraKitLot;
            if (!ReferenceEquals(ralsatraKitLot, null))
            {
                return Equals(first, ralsatraKitLot);
            }

            var ralsatraKit = second as RalsatraKit;
            return !ReferenceEquals(ralsatraKit, null) && Equals(first, ralsatraKit);
        }

        /// <summary>
        /// Calls with two kits bind to this overload rather than to object.Equals. string.Equals is
        /// ordinal and treats two nulls as equal, while a null first throws.
        /// </summary>
        private static bool Equals(RalsatraKit first, RalsatraKit second)
        {
            return string.Equals(first.Application, second.Application) && string.Equals(first.CatalogNumber, second.CatalogNumber)
                && string.Equals(first.MaterialNumber, second.MaterialNumber) && string.Equals(first.KitName, second.KitName)
                && string.Equals(first.ReagentType, second.ReagentType) && string.Equals(first.StartMaterial, second.StartMaterial);
        }
    }

    public static class RalsatraKitLotExtensions
    {
        public static bool AreEqual(this RalsatraKitLot first, object second)
        {
            if (second == null)
            {
                return false;
            }

            var ralsatraKitLot = second as RalsatraKitLot;
            return !ReferenceEquals(ralsatraKitLot, null) && Equals(first, ralsatraKitLot);
        }

        private static bool Equals(RalsatraKitLot first, RalsatraKitLot second)
        {
            // Here second is a lot, so the kit check takes its lot branch and compares the kit
            // fields before the lot number and expiry date.
            var areRalsatraKitsEqual = RalsatraKitExtensions.AreEqual(first, second);
            return areRalsatraKitsEqual
                ? (string.Equals(first.LotNumber, second.LotNumber) && first.ExpiryDate.Equals(second.ExpiryDate))
                : false;
        }
    }
}
