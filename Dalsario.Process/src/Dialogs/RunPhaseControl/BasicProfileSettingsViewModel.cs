namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;

    /// <summary>
    /// The basic settings of the run profile: the carrier (rotor) the run uses and the reaction
    /// volume. Changing the carrier changes the number of tubes, so it is confirmed first when
    /// the tubes already hold samples.
    /// </summary>
    public class BasicProfileSettingsViewModel : ViewModelBase, IBasicProfileSettingsViewModel
    {
        private readonly IExperimentController experimentController;

        private readonly List<CarrierInformation> carriers;

        private bool isEditable;

        private bool hasValidationErrors;

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicProfileSettingsViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="experimentController">The controller of the experiment.</param>
        public BasicProfileSettingsViewModel(IUnityContainer container, IExperimentController experimentController)
            : base(container)
        {
            this.experimentController = experimentController;
            this.isEditable = true;
            this.carriers = container.IsRegistered<ICarrierInformationController>()
                ? container.Resolve<ICarrierInformationController>().GetCarrierInformations().ToList()
                : new List<CarrierInformation>();
        }

        /// <summary>
        /// Gets the carriers of the cycler.
        /// </summary>
        public List<CarrierInformation> Carriers
        {
            get { return this.carriers; }
        }

        /// <summary>
        /// Gets or sets the carrier of the run.
        /// </summary>
        public CarrierInformation SelectedCarrierType
        {
            get
            {
                var name = this.RunProfile.Carrier;
                return this.carriers.FirstOrDefault(c => c.Name == name);
            }

            set
            {
                if (value == null || value.Name == this.RunProfile.Carrier || !this.ConfirmCarrierChange())
                {
                    this.OnPropertyChanged("SelectedCarrierType");
                    return;
                }

                this.RunProfile.Carrier = value.Name;
                if (!this.RunProfile.IsReactionVolumeChangedByUser)
                {
                    this.RunProfile.ReactionVolume = value.DefaultReactionVolume;
                    this.OnPropertyChanged("ReactionVolume");
                }

                this.OnPropertyChanged("SelectedCarrierType");
                this.Validate();
            }
        }

        /// <summary>
        /// Gets or sets the reaction volume in µl.
        /// </summary>
        public double? ReactionVolume
        {
            get
            {
                return this.RunProfile.ReactionVolume;
            }

            set
            {
                if (this.RunProfile.ReactionVolume != value)
                {
                    this.RunProfile.ReactionVolume = value;
                    this.RunProfile.IsReactionVolumeChangedByUser = true;
                    this.OnPropertyChanged("ReactionVolume");
                    this.Validate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the settings can be changed.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            set
            {
                if (this.isEditable != value)
                {
                    this.isEditable = value;
                    this.OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the settings are invalid.
        /// </summary>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            private set
            {
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    this.OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        private RunProfile RunProfile
        {
            get { return this.experimentController.Experiment.RunProfile; }
        }

        /// <see cref="ViewModelBase"/>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.Validate();
        }

        /// <see cref="ViewModelBase"/>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// The reaction volume must lie within the valid range of the carrier.
        /// </summary>
        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            var carrier = this.SelectedCarrierType;
            var volume = this.RunProfile.ReactionVolume;
            if (carrier != null && volume.HasValue && (volume.Value < carrier.MinValidReactionVolume || volume.Value > carrier.MaxValidReactionVolume))
            {
                results.AddResult(new ValidationResult(new RalsatraMessage(Labels.MessageKeys.RunProfile_BasicProfileSettings_ReactionVolume), this, "ReactionVolume", null, null));
            }

            foreach (var result in this.RunProfile.Validate())
            {
                results.AddResult(result);
            }

            this.HasValidationErrors = !results.IsValid;
        }

        /// <summary>
        /// Asks before a carrier change removes tubes that hold samples.
        /// </summary>
        private bool ConfirmCarrierChange()
        {
            var experiment = this.experimentController.Experiment;
            var tubesInUse = experiment.Runs.Count > 0 && experiment.Runs[0].Tubes.Any(t => t.Sample != null && !string.IsNullOrEmpty(t.Sample.Name));
            if (!tubesInUse || Application.Current == null)
            {
                return true;
            }

            var confirmation = this.Container.Resolve<IConfirmationDialogViewModel>();
            return confirmation.ShowConfirmation(new RalsatraMessage(Messages.MessageKeys.BasicProfileSettings_RotorChangeConfirmation), Labels.BasicProfileSettings_RotorConfirmationLabel, ConfirmationDialogType.OkCancel) == MessageBoxResult.OK;
        }
    }
}
