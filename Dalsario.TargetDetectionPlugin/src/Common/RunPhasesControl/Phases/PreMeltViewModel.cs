/*
 * Pre-melt temperature step in the run profile editor, wrapping a Melt model object for display
 * and editing. Its target temperature is read from and written to the Melt's StartTemperature, and
 * every change refreshes validation errors before raising PropertyChanged. Acquisitions,
 * touchdown, long range and the context menu are switched off through constant overrides, and the
 * duration is fixed and read-only. The two edit commands are built once in the constructor and
 * exposed through read-only properties.
 */
namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.Events;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using System.Windows;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    [HasSelfValidation]
    public class PreMeltViewModel : TemperatureStepViewModelBase, IPreMeltViewModel
    {
        #region Fields

        /// <summary>
        /// Backing Melt; while it is null, TargetTemperature reads as null and ignores writes.
        /// </summary>
        private Melt objModelMelt;
        private ICommand localEditTouchdownCommand;
        private ICommand localEditLongRangeCommand;

        #endregion Fields

        #region Constructor

        public PreMeltViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController)
            : base(container, eventAggregator, wizardController)
        {
                // Builds the edit commands during construction, so EditTouchdownCommand and
                // EditLongRangeCommand are set before a view binds to them.
                CreateLocalCommands();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the model melt.
        /// </summary>
        /// <value> The model melt. </value>
        public Melt ObjModelMelt
        {
            get
            {
                return this.objModelMelt;
            }

            set
            {
                // Assigning the Melt already held skips both the validation refresh and the
                // notification.
                if (this.objModelMelt != value)
                {
                    this.objModelMelt = value;
                    // Errors are refreshed before the change is announced.
                    UpdateValidationErrors();
                    OnPropertyChanged("ObjModelMelt");
                }
            }
        }

        /// <summary>
        /// Gets or sets the TargetTemperature.
        /// </summary>
        /// <value> The TargetTemperature. </value>
        [PropertyValidator(PropertyValidatorType.Inherited, typeof(Melt), "StartTemperature")]
        public override double? TargetTemperature
        {
            get
            {
                // With no Melt assigned this yields null; with a Melt whose StartTemperature is 65
                // it yields 65.
                return ObjModelMelt != null ? ObjModelMelt.StartTemperature : default(double?);
            }

            set
            {
                // A write is dropped when no Melt is set or when the value is unchanged, for
                // example 65 written over 65, so no validation refresh or notification follows.
                if (ObjModelMelt != null && ObjModelMelt.StartTemperature != value)
                {
                    this.ObjModelMelt.StartTemperature = value;
                    UpdateValidationErrors();
                    OnPropertyChanged("TargetTemperature");
                }
            }
        }


        public override ObservableCollection<Acquisition> Acquisitions
        {
            // Yields null instead of an empty collection, so bindings must accept a null source;
            // HasAcquisitions reports false to match.
            get { return null; }
        }

        public override bool HasAcquisitions
        {
            get { return false; }
        }

        public override bool AreAcquisitionsEnabled
        {
            get { return false; }
        }

        public override bool IsDurationReadOnly
        {
            get { return true; }
        }

        public override int? Duration
        {
            // The pre-melt step always reports a duration of 90.
            get { return 90; }
            // Written values are discarded, in line with IsDurationReadOnly returning true.
            set { }
        }

        public bool IsTimeTextVisible
        {
            get { return false; }
        }

        public override bool HasContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Touchdown and long range are reported as neither active nor selected for this step.
        /// </summary>
        public override bool TouchdownActive
        {
            get { return false; }
        }

        public override bool TouchdownSelected
        {
            get { return false; }
        }

        public override bool LongRangeActive
        {
            get { return false; }
        }

        public override bool LongRangeSelected
        {
            get { return false; }
        }

        /// <summary>
        /// Only CreateLocalCommands assigns this, through the private setter.
        /// </summary>
        public ICommand EditTouchdownCommand
        {
            get { return this.localEditTouchdownCommand; }
            private set { this.localEditTouchdownCommand = value; }
        }

        public ICommand EditLongRangeCommand
        {
            get { return this.localEditLongRangeCommand; }
            private set { this.localEditLongRangeCommand = value; }
        }

        #endregion Properties

        #region Methods
        /// <Summary>
        /// Returns whether validation is active for the pre-melt step.
        /// </Summary>
        protected override bool IsValidationActive()
        {
            // Validation is always on for this step, unlike a base default that may depend on
            // state.
            return true;
        }

        private void CreateLocalCommands()
        {
            EditTouchdownCommand = new RalsatraCommand(this, EditTouchdown);
            EditLongRangeCommand = new RalsatraCommand(this, EditLongRange);
        }

        private void EditTouchdown(EmptyCommandArgument param)
        {
        }

        private void EditLongRange(EmptyCommandArgument param)
        {
        }

        #endregion Methods
    }
}
