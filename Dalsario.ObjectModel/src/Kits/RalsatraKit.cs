/*
 * Describes a reagent kit by six strings plus the inherited Id, with value equality over all
 * seven. Each property setter stores a new value and raises a change notification only when the
 * value differs. The CatalogNumber setter also rebuilds the parsed list that GetCatalogNumberList
 * returns, so that list follows the string only through the setter. The equality operators, Equals
 * and GetHashCode read the same seven values, so equal kits get equal hashes.
 */
namespace Dalsario.ObjectModel.Kits
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Resources;

    [Serializable]
    [HasSelfValidation]
    public class RalsatraKit : ObjectModelBase
    {
        /// <summary>
        /// The character that marks a scanned or typed catalog number (as opposed to a product number).
        /// </summary>
        public const string CatalogNumberPrefix = "X";

        #region Fields

        private string application;
        private string catalogNumber;
        private string materialNumber;
        private string kitName;
        private string reagentType;
        private string startMaterial;
        /// <summary>
        /// Trimmed pieces of catalogNumber. Only the CatalogNumber setter writes this field, so it
        /// stays null after construction until that setter receives a value different from the
        /// current one.
        /// </summary>
        private List<string> catalogNumberList;

        #endregion

        #region constructors

        /// <summary>
        /// Sets the six strings to empty rather than null. Because the fields are written directly
        /// and not through the CatalogNumber setter, the catalog list is not built here.
        /// </summary>
        public RalsatraKit()
        {
            application = string.Empty;
            catalogNumber = string.Empty;
            materialNumber = string.Empty;
            kitName = string.Empty;
            reagentType = string.Empty;
            startMaterial = string.Empty;
        }

        /// <summary>
        /// Copies the six descriptive strings of the given kit (not its Id), so the copy is a new,
        /// not yet stored kit with the same description.
        /// </summary>
        /// <param name="ralsatraKit">The kit to copy.</param>
        public RalsatraKit(RalsatraKit ralsatraKit)
            : this()
        {
            // Assigning through the properties rather than the fields runs the CatalogNumber
            // setter, so the copy gets its own parsed list. Each setter also raises its
            // notification whenever the copied value is not empty.
            Application = ralsatraKit.Application;
            CatalogNumber = ralsatraKit.CatalogNumber;
            MaterialNumber = ralsatraKit.MaterialNumber;
            KitName = ralsatraKit.KitName;
            ReagentType = ralsatraKit.ReagentType;
            StartMaterial = ralsatraKit.StartMaterial;
        }
        #endregion constructors

        #region Properties

        [Template]
        public string Application
        {
            get { return application; }
            set
            {
                // Comparing before writing means that assigning the current value raises no
                // notification; the other setters below follow the same pattern.
                if (application != value)
                {
                    application = value;
                    OnPropertyChanged(EncryptedStrings.Get(6552));
                }
            }
        }

        [Template]
        public string CatalogNumber
        {
            get { return this.catalogNumber; }
            set
            {
                if (this.catalogNumber != value)
                {
                    this.catalogNumber = value;

                    // Splits on commas and trims each piece, so "A1, B2 ,C3" gives A1, B2 and C3.
                    // Empty pieces are kept, so "A1,,B2" gives A1, an empty string and B2.
                    if (!string.IsNullOrEmpty(this.catalogNumber))
                    {
                        this.catalogNumberList =
                            new List<string>(
                                Array.ConvertAll(
                                    this.catalogNumber.Split(new[] { ',' }),
                                    x => x.Trim()));
                    }
                    else
                    {
                        // Splitting an empty string would give a list holding one empty entry, so
                        // an empty or null number yields an empty list instead.
                        this.catalogNumberList = new List<string>();
                    }

                    OnPropertyChanged(EncryptedStrings.Get(6578));
                }
            }
        }

        [Template]
        [PropertyValidator(PropertyValidatorType.StringLength, 50, MessageTemplateResourceName = "RalsatraKit_MaterialNumber", MessageTemplateResourceType = typeof(Messages))]
        public string MaterialNumber
        {
            get { return materialNumber; }
            set
            {
                if (materialNumber != value)
                {
                    materialNumber = value;
                    OnPropertyChanged(EncryptedStrings.Get(6608));
                }
            }
        }

        [Template]
        [PropertyValidator(PropertyValidatorType.StringLength, 100, MessageTemplateResourceName = "RalsatraKit_KitName", MessageTemplateResourceType = typeof(Messages))]
        public string KitName
        {
            get { return kitName; }
            set
            {
                if (kitName != value)
                {
                    kitName = value;
                    OnPropertyChanged(EncryptedStrings.Get(6640));
                }
            }
        }

        [Template]
        public string ReagentType
        {
            get { return reagentType; }
            set
            {
                if (reagentType != value)
                {
                    reagentType = value;
                    OnPropertyChanged(EncryptedStrings.Get(6658));
                }
            }
        }

        [Template]
        public string StartMaterial
        {
            get { return startMaterial; }
            set
            {
                if (startMaterial != value)
                {
                    startMaterial = value;
                    OnPropertyChanged(EncryptedStrings.Get(6684));
                }
            }
        }
        #endregion

        /// <summary>
        /// This method is needed because the Rule: "Avoidproperties" Triggers only for method. Since we cannot refactor the properities to methods (Because it'll not be serialized properly) we need
        /// this method.
        /// </summary>
        /// <returns>The catalog numbers parsed from the comma separated CatalogNumber.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "RC Too much risk.")]
        public List<string> GetCatalogNumberList()
        {
            // Returns the stored list itself, so a caller that changes it changes the kit's list
            // while CatalogNumber stays as it was.
            return catalogNumberList;
        }

        #region implicit Members
        public static bool operator ==(RalsatraKit kit1, RalsatraKit kit2)
        {
            // Identical references, including two nulls, are equal. If only one side is null the
            // result is false; otherwise the Id and all six strings must match ordinally.
            if (ReferenceEquals(kit1, kit2))
            {
                return true;
            }

            if (!ReferenceEquals(kit1, null) && !ReferenceEquals(kit2, null) && kit1.Id == kit2.Id &&
                string.CompareOrdinal(kit1.Application, kit2.Application) == 0 &&
                string.CompareOrdinal(kit1.CatalogNumber, kit2.CatalogNumber) == 0 &&
                string.CompareOrdinal(kit1.KitName, kit2.KitName) == 0 &&
                string.CompareOrdinal(kit1.MaterialNumber, kit2.MaterialNumber) == 0 &&
                string.CompareOrdinal(kit1.ReagentType, kit2.ReagentType) == 0 &&
                string.CompareOrdinal(kit1.StartMaterial, kit2.StartMaterial) == 0)
            {
                return true;
            }

            return false;
        }

        public static bool operator !=(RalsatraKit kit1, RalsatraKit kit2)
        {
            return !(kit1 == kit2);
        }

        protected bool Equals(RalsatraKit other)
        {
            // Compares the same seven values as ==, and string.Equals is also ordinal, so both
            // paths agree. This method expects a non-null argument, which Equals(object) ensures
            // before calling it.
            return Id == other.Id && string.Equals(Application, other.Application) && string.Equals(CatalogNumber, other.CatalogNumber) && string.Equals(MaterialNumber, other.MaterialNumber) && string.Equals(KitName, other.KitName) && string.Equals(ReagentType, other.ReagentType) && string.Equals(StartMaterial, other.StartMaterial);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }

            // The as cast yields null for objects of other types, so such objects compare unequal.
            var kit = obj as RalsatraKit;
            return !ReferenceEquals(kit, null) && Equals(kit);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplication binds tighter than ^, so each step is (reval * 23) XOR the next
                // hash. If Id's hash were 0, the first step would give 17 * 23 = 391. A null
                // string contributes 0, and unchecked lets the products wrap on overflow.
                int reval = 17;
                reval = reval * 23 ^ Id.GetHashCode();
                reval = reval * 23 ^ (Application != null ? Application.GetHashCode() : 0);
                reval = reval * 23 ^ (CatalogNumber != null ? CatalogNumber.GetHashCode() : 0);
                reval = reval * 23 ^ (MaterialNumber != null ? MaterialNumber.GetHashCode() : 0);
                reval = reval * 23 ^ (KitName != null ? KitName.GetHashCode() : 0);
                reval = reval * 23 ^ (ReagentType != null ? ReagentType.GetHashCode() : 0);
                reval = reval * 23 ^ (StartMaterial != null ? StartMaterial.GetHashCode() : 0);
                return reval;
            }
        }
        #endregion

        public RalsatraKit DeepClone()
        {
            // The cast assumes the inherited Clone returns a RalsatraKit or a derived instance;
            // any other type throws InvalidCastException.
            return (RalsatraKit)Clone();
        }
    }
}
