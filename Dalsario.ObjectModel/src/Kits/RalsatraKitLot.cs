/*
 * Extends a kit with a lot number, an optional expiry date and a read-only identifier that is
 * generated once per instance. Equality and hashing first apply the kit's own rules and then add
 * the lot number and expiry date. The generated identifier takes no part in either.
 */
namespace Dalsario.ObjectModel.Kits
{
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Resources;

    [Serializable]
    [HasSelfValidation]
    public class RalsatraKitLot : RalsatraKit
    {
        #region fields

        private string lotNumber;
        private DateTime? expiryDate;
        /// <summary>
        /// Each constructed object gets new GUID text, so two lots built from the same kit still
        /// differ here even when they compare equal.
        /// </summary>
        private readonly string kitId;
        #endregion

        #region constructors

        public RalsatraKitLot()
        {
            this.lotNumber = string.Empty;
            this.kitId = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Takes the six strings from the kit through the base copy constructor. The lot number
        /// starts empty and the expiry date starts null, even when the argument is itself a lot.
        /// </summary>
        public RalsatraKitLot(RalsatraKit ralsatraKit)
            : base(ralsatraKit)
        {
            this.lotNumber = string.Empty;
            this.kitId = Guid.NewGuid().ToString();
        }

        #endregion

        #region properties

        public string KitID
        {
            get { return this.kitId; }
        }

        [PropertyValidator(
           PropertyValidatorType.StringLength,
           50,
           MessageTemplateResourceName = "RalsatraKitLot_LotNumber",
           MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public string LotNumber
        {
            get { return this.lotNumber; }
            set
            {
                if (lotNumber != value)
                {
                    lotNumber = value;
                    OnPropertyChanged(EncryptedStrings.Get(6714));
                }
            }
        }

        [Template]
        public DateTime? ExpiryDate
        {
            get { return this.expiryDate; }
            set
            {
                // Under Nullable comparison, null to null is no change, while null to a date
                // counts as a change.
                if (this.expiryDate != value)
                {
                    this.expiryDate = value;
                    OnPropertyChanged(EncryptedStrings.Get(6736));
                }
            }
        }
        #endregion
        #region implicit Members
        public static bool operator ==(RalsatraKitLot lot1, RalsatraKitLot lot2)
        {
            if (ReferenceEquals(lot1, lot2))
            {
                return true;
            }

            // The casts make the compiler pick RalsatraKit's == for the kit part; without them
            // this operator would call itself. A missing expiry date is compared as
            // DateTime.MinValue.
            if (!ReferenceEquals(lot1, null) && !ReferenceEquals(lot2, null) && ((RalsatraKit)lot1 == (RalsatraKit)lot2)
                && string.CompareOrdinal(lot1.LotNumber, lot2.LotNumber) == 0
                && DateTime.Compare(lot1.ExpiryDate ?? DateTime.MinValue, lot2.ExpiryDate ?? DateTime.MinValue) == 0)
            {
                return true;
            }

            return false;
        }

        public static bool operator !=(RalsatraKitLot lot1, RalsatraKitLot lot2)
        {
            return !(lot1 == lot2);
        }

        protected bool Equals(RalsatraKitLot other)
        {
            // Binds to RalsatraKit.Equals(RalsatraKit), which checks the Id and the six strings
            // before the lot fields are compared.
            bool baseReval = base.Equals(other);
            if (baseReval)
            {
                return string.Equals(LotNumber, other.LotNumber) && ExpiryDate.Equals(other.ExpiryDate);
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            var kit = obj as RalsatraKitLot;
            return !ReferenceEquals(kit, null) && Equals(kit);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from the kit hash so that the kit fields count, then folds in the lot
                // number and expiry date. A null date hashes to 0.
                int reval = base.GetHashCode();
                reval = reval * 23 ^ (LotNumber != null ? LotNumber.GetHashCode() : 0);
                reval = reval * 23 ^ ExpiryDate.GetHashCode();
                return reval;
            }
        }
        #endregion

    }
}
