/*
 * Stores one run phase defined by a single temperature and a duration, both nullable and
 * range-checked only through validation attributes, plus runtime bookkeeping about whether and
 * where the phase was skipped. Each setter except PhaseName's stores a value only when it differs
 * from the stored one, then raises OnPropertyChanged with a name from Resources.Constants, so
 * listeners hear only of real changes. PhaseType and PhaseTypesType give the same value for every
 * Hold. The two clone methods defer to the base clone routines and cast the copy back to Hold.
 */
using System;

using Dalsario.ObjectModel.Resources;
using Dalsario.ObjectModel.Datatypes;

using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Dalsario.ObjectModel.Experiment.Run
{
    /// <summary>
    /// A single hold to be executed during a run.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class Hold : IRunPhase
    {
        #region Private Fields
        /// <summary>
        /// Null until set, so an unset duration or temperature can be told apart from zero; the
        /// lifted != in the setters treats null and null as equal, so assigning null to an unset
        /// field raises no notification.
        /// </summary>
        private int? duration;
        private double? temperature;
        /// <summary>
        /// Skip bookkeeping exposed through overrides of the base phase members; both indexes stay
        /// null until assigned.
        /// </summary>
        private int? indexOfSkippedCycle;
        private int? indexOfSkippedStep;
        private bool wasPhaseSkipped;
        #endregion

        #region CTor

        /// <summary>
        /// Constructor
        /// </summary>
        public Hold()
            : base()
        {
            // PhaseName's setter calls phaseName.Equals, so the field must not be null before the
            // first assignment; starting it as an empty string keeps that call from throwing
            // NullReferenceException.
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
                // Ordinal string comparison; a differing name is stored, but no property-change
                // notification is raised here.
                if (!phaseName.Equals(value))
                {
                    phaseName = value;
                }
            }
        }
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override string PhaseType
        {
            // Same constant for every Hold; PhaseTypesType gives the matching enum value.
            get { return Resources.Constants.RunPhase_Type_Hold; }
        }

        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public override RunPhaseTypes PhaseTypesType
        {
            get { return RunPhaseTypes.Hold; }
        }

        /// <summary>
        /// Sets or gets the duration of the hold.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 1d, 60000d, 1d, MessageTemplateResourceName = "Hold_duration", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public int? Duration
        {
            get { return duration; }
            set
            {
                // Example: stored 30, assigning 30 does nothing; assigning 45 stores it and raises
                // the Duration notification. The setter does not enforce the attribute's 1 to
                // 60000 range, so a value such as 0 is stored and left for validation to report.
                if ((duration != value))
                {
                    duration = value;
                    OnPropertyChanged(Resources.Constants.Duration);
                }
            }
        }

        /// <summary>
        /// Sets or gets the temperature of the hold.
        /// </summary>
        [PropertyValidator(Datatypes.PropertyValidatorType.Range, 4d, 99d, 35d, MessageTemplateResourceName = "Hold_Temperature", MessageTemplateResourceType = typeof(Messages))]
        [Template]
        public double? Temperature
        {
            get { return temperature; }
            set
            {
                // Comparison of two double? values is exact, so going from 35.0 to 35.0000001
                // counts as a change and notifies.
                if ((temperature != value))
                {
                    temperature = value;
                    OnPropertyChanged(Resources.Constants.Temperature);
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
                if (wasPhaseSkipped != value)
                {
                    wasPhaseSkipped = value;
                    OnPropertyChanged(Resources.Constants.WasPhaseSkipped);
                }
            }
        }
        #endregion

        #region Public Methods
        /// <returns>The cloned hold.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public Hold DeepClone()
        {
            // The cast succeeds only if base.Clone returns a Hold; any other object type throws
            // InvalidCastException.
            return (Hold)base.Clone();
        }

        /// <returns>The cloned hold.</returns>
        /// <seealso cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/>
        public Hold DeepCloneWithoutPersistenceInformation()
        {
            // Same cast as DeepClone, applied to the base copy made without persistence
            // information.
            return (Hold)base.CloneWithoutPersistenceInformation();
        }
        #endregion
    }
}
