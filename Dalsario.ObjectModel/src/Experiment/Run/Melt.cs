/*
 * Stores one melt phase of a run: start and end temperatures, a hold time per step, a temperature
 * step, a melt type and the acquisitions to take, with the same skip bookkeeping a hold carries.
 * The temperature, hold and delta values are nullable and range-checked only through validation
 * attributes, never by the setters. Each setter except PhaseName's raises OnPropertyChanged with a
 * Resources.Constants name only when the new value differs from the stored one. PhaseType and
 * PhaseTypesType report a melt for every instance, and the two clone methods defer to the base
 * clone routines and cast the copy back to Melt.
 */
using System;

using Dalsario.ObjectModel.Resources;

using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Dalsario.ObjectModel.Datatypes;
using System.Collections.ObjectModel;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// A single melt to be executed during a run.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Melt : IRunPhase
    {
        #region Private Fields
        /// <summary>
        /// Both temperatures share the 4 to 99 validator range and the same message resource; no
        /// code here compares one with the other.
        /// </summary>
        private double? startTemperature;
        private double? endTemperature;
        /// <summary>
        /// Hold time per step, null until set; its validator range is 1 to 60000.
        /// </summary>
        private int? holdFor;
        private double? temperatureDelta;
        private int? indexOfSkippedCycle;
        private int? indexOfSkippedStep;
        private bool wasPhaseSkipped;
        /// <summary>
        /// Replaceable through the Acquisitions setter, including by null, since that setter only
        /// compares references.
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;
        /// <summary>
        /// Holds the enum's zero value until MeltType is assigned.
        /// </summary>
        private MeltType meltType;
        #endregion

        #region CTor
        /// <summary>
        /// Constructor
        /// </summary>
        public Melt()
            : base()
        {
            // Created before any property is read, so a new Melt reports an empty acquisition list
            // rather than null.
            acquisitions = new ObservableCollection<Acquisition>();
            // PhaseName's setter calls phaseName.Equals, which would throw on a null field;
            // starting with an empty string keeps the first assignment from throwing.
            phaseName = String.Empty;
        }
        #endregion

        #region Public Properties
        private string phaseName;
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override string PhaseName
        {
            get { return phaseName; }
            set
            {
                // Ordinal equality check; a differing name is stored without raising a change
                // notification, unlike the other setters in this class.
                if (!phaseName.Equals(value))
                {
                    phaseName = value;
                }
            }
        }

        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override string PhaseType
        {
            // Same constant for every Melt; PhaseTypesType gives the matching enum value.
            get { return Resources.Constants.RunPhase_Type_Melt; }
        }

        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override RunPhaseTypes PhaseTypesType
        {
            get { return RunPhaseTypes.Melt; }
        }

        /// <summary>
        /// Sets or gets the melt type (TempDelta or Continous).
        /// </summary>
        [Template]
        public MeltType MeltType
        {
            get { return meltType; }
            set
            {
                // Compared by enum value: switching to a different member raises the MeltType
                // notification once, while setting the same member again raises none.
                if (meltType != value)
                {
                    meltType = value;
                    OnPropertyChanged(Resources.Constants.MeltType);
                }
            }
        }

        /// <summary>
        /// Sets or gets the start temperature of an melt.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 4d, 99d, 35d, MessageTemplateResourceName = "Melt_Temperature", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public double? StartTemperature
        {
            get { return startTemperature; }
            set
            {
                // Any value is stored, including ones outside 4 to 99 such as 120; range errors
                // are left for the validation attributes to report.
                if ((startTemperature != value))
                {
                    startTemperature = value;
                    OnPropertyChanged(Resources.Constants.StartTemperature);
                }
            }
        }

        /// <summary>
        /// Sets or gets the end temperature of an melt.
        /// </summary>
        [Template]
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 4d, 99d, 35d, MessageTemplateResourceName = "Melt_Temperature", MessageTemplateResourceType = typeof(Messages))]
        public double? EndTemperature
        {
            get { return endTemperature; }
            set
            {
                // EndTemperature is not checked against StartTemperature here, so an end below the
                // start is stored as given.
                if ((endTemperature != value))
                {
                    endTemperature = value;
                    OnPropertyChanged(Resources.Constants.EndTemperature);
                }
            }
        }

        /// <summary>
        /// Sets or gets the hold time of each melt step.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 1, 60000, 1, MessageTemplateResourceName = "Melt_HoldFor", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public int? HoldFor
        {
            get { return holdFor; }
            set
            {
                // Lifted int? comparison: null to 10 is a change and notifies, null to null is
                // not.
                if ((holdFor != value))
                {
                    holdFor = value;
                    OnPropertyChanged(Resources.Constants.HoldFor);
                }
            }
        }

        /// <summary>
        /// Sets or gets the temperature delta.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 0.02d, 1d, 0.1d, MessageTemplateResourceName = "Melt_TemperatureDelta", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public double? TemperatureDelta
        {
            get { return temperatureDelta; }
            set
            {
                // Exact double? comparison; the attribute's range is 0.02 to 1, but the setter
                // itself stores 0 or 2 without complaint.
                if ((temperatureDelta != value))
                {
                    temperatureDelta = value;
                    OnPropertyChanged(Resources.Constants.TemperatureDelta);
                }
            }
        }

        /// <summary>
        /// Sets or gets the list of acquisitions to be used in this melt.
        /// </summary>
        [Template]
        public ObservableCollection<Acquisition> Acquisitions
        {
            get { return acquisitions; }
            set
            {
                // Reference comparison: assigning a different collection with identical items
                // still notifies, while adding or removing items in the current collection raises
                // no Acquisitions notification here; listeners need the collection's own
                // CollectionChanged event for that.
                if (acquisitions != value)
                {
                    acquisitions = value;
                    OnPropertyChanged(Resources.Constants.Acquisitions);
                }
            }
        }

        /// <summary>
        /// Sets or gets the index of the skipped cycle.
        /// </summary>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override int? IndexOfSkippedCycle
        {
            get { return indexOfSkippedCycle; }
            set
            {
                // Skip bookkeeping kept the same way as in Hold; null means no skipped cycle has
                // been recorded.
                if ((indexOfSkippedCycle != value))
                {
                    indexOfSkippedCycle = value;
                    OnPropertyChanged(Resources.Constants.IndexOfSkippedCycle);
                }
            }
        }

        /// <summary>
        /// Sets or gets the index of the skipped step.
        /// </summary>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override int? IndexOfSkippedStep
        {
            get { return indexOfSkippedStep; }
            set
            {
                if ((indexOfSkippedStep != value))
                {
                    indexOfSkippedStep = value;
                    OnPropertyChanged(Resources.Constants.IndexOfSkippedStep);
                }
            }
        }

        /// <summary>
        /// Sets or gets if the phase was skipped during the runtime.
        /// </summary>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override bool WasPhaseSkipped
        {
            get { return wasPhaseSkipped; }
            set
            {
                // Notifies only on a real flip, so setting true twice raises WasPhaseSkipped once.
                if (wasPhaseSkipped != value)
                {
                    wasPhaseSkipped = value;
                    OnPropertyChanged(Resources.Constants.WasPhaseSkipped);
                }
            }
        }
        #endregion

        #region Public Methods
        /// <returns>The cloned melt.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public Melt DeepClone()
        {
            // The cast succeeds only if base.Clone returns a Melt; any other object type throws
            // InvalidCastException.
            return (Melt)base.Clone();
        }

        /// <returns>The cloned melt.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public Melt DeepCloneWithoutPersistenceInformation()
        {
            // Same cast as DeepClone, applied to the base copy made without persistence
            // information.
            return (Melt)base.CloneWithoutPersistenceInformation();
        }
        #endregion
    }
}
