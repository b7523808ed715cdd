namespace Dalsario.Process.Dialogs.Gain
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;

    /// <summary>
    /// The gain settings dialog of a cycling acquisition: no gain setting, an automatic gain
    /// (with the fluorescence and gain ranges to reach) or a fixed gain, and for the automatic
    /// gain when and at which temperature the run optimises it.
    /// </summary>
    public class GainSettingsViewModel : ModalDialogViewModelBase, IGainSettingsViewModel
    {
        private readonly IExperimentController experimentController;

        private AutoGainSettings autoGainSettings;

        private FixedGainSettings fixedGainSettings;

        private GainMethod selectedGainMethod;

        private string acquisitionName;

        private string headerText;

        private bool isEditable;

        private AutogainTimepoint autogainTimepoint;

        private double? autogainTemperature;

        /// <summary>
        /// Initializes a new instance of the <see cref="GainSettingsViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the dialog.</param>
        /// <param name="componentDispatcher">The component dispatcher of the dialog.</param>
        /// <param name="experimentController">The controller of the experiment the acquisition belongs to.</param>
        public GainSettingsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, IExperimentController experimentController)
            : base(container, dispatcher, componentDispatcher)
        {
            this.experimentController = experimentController;
            this.DisplayName = "GainSettingsView";
            this.isEditable = true;
            this.autoGainSettings = new AutoGainSettings();
            this.fixedGainSettings = new FixedGainSettings();
        }

        /// <summary>
        /// Gets the gain methods offered.
        /// </summary>
        public IList<GainMethod> GainMethods
        {
            get { return Enum.GetValues(typeof(GainMethod)).Cast<GainMethod>().ToList(); }
        }

        /// <summary>
        /// Gets or sets the gain method chosen.
        /// </summary>
        public GainMethod SelectedGainMethod
        {
            get
            {
                return this.selectedGainMethod;
            }

            set
            {
                if (this.selectedGainMethod != value)
                {
                    this.selectedGainMethod = value;
                    this.OnPropertyChanged("SelectedGainMethod");
                    this.OnPropertyChanged("IsAutoGain");
                    this.OnPropertyChanged("IsFixedGain");
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the automatic gain is chosen.
        /// </summary>
        public bool IsAutoGain
        {
            get { return this.SelectedGainMethod == GainMethod.AutoGain; }
        }

        /// <summary>
        /// Gets a value indicating whether a fixed gain is chosen.
        /// </summary>
        public bool IsFixedGain
        {
            get { return this.SelectedGainMethod == GainMethod.FixedGain; }
        }

        /// <summary>
        /// Gets the settings of the automatic gain.
        /// </summary>
        public AutoGainSettings AutoGainSettings
        {
            get { return this.autoGainSettings; }
        }

        /// <summary>
        /// Gets the settings of the fixed gain.
        /// </summary>
        public FixedGainSettings FixedGainSettings
        {
            get { return this.fixedGainSettings; }
        }

        /// <summary>
        /// Gets or sets the name of the acquisition.
        /// </summary>
        public string AcquisitionName
        {
            get
            {
                return this.acquisitionName;
            }

            set
            {
                if (this.acquisitionName != value)
                {
                    this.acquisitionName = value;
                    this.OnPropertyChanged("AcquisitionName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the header of the dialog.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return this.headerText;
            }

            set
            {
                if (this.headerText != value)
                {
                    this.headerText = value;
                    this.OnPropertyChanged("HeaderText");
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
        /// Gets or sets when the run optimises the automatic gains (it applies to the whole run profile).
        /// </summary>
        public AutogainTimepoint AutogainTimepoint
        {
            get
            {
                return this.autogainTimepoint;
            }

            set
            {
                if (this.autogainTimepoint != value)
                {
                    this.autogainTimepoint = value;
                    this.OnPropertyChanged("AutogainTimepoint");
                }
            }
        }

        /// <summary>
        /// Gets or sets the temperature the run optimises the automatic gains at; <c>null</c> for
        /// the temperature of the first acquisition (it applies to the whole run profile).
        /// </summary>
        public double? AutogainTemperature
        {
            get
            {
                return this.autogainTemperature;
            }

            set
            {
                if (this.autogainTemperature != value)
                {
                    this.autogainTemperature = value;
                    this.OnPropertyChanged("AutogainTemperature");
                }
            }
        }

        /// <summary>
        /// Shows the settings of an acquisition.
        /// </summary>
        /// <param name="acquisition">The acquisition.</param>
        /// <param name="runPhase">The run phase holding it.</param>
        public void Initialize(Acquisition acquisition, IRunPhase runPhase)
        {
            this.AcquisitionName = acquisition.Name;
            if (string.IsNullOrEmpty(this.AcquisitionName))
            {
                var stepName = runPhase == null ? string.Empty : runPhase.GetType().Name;
                this.HeaderText = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GainSettings_HeaderText_Format, acquisition.Channel.Name, stepName, Labels.GainSettings_GainSettings_lbl);
            }
            else
            {
                this.HeaderText = StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.GainSettings_HeaderText_Format_1, this.AcquisitionName, Labels.GainSettings_GainSettings_lbl);
            }

            var auto = acquisition.GainSettings as AutoGainSettings;
            var fixedGain = acquisition.GainSettings as FixedGainSettings;
            this.autoGainSettings = auto != null ? (AutoGainSettings)auto.DeepClone() : new AutoGainSettings();
            this.fixedGainSettings = fixedGain != null ? (FixedGainSettings)fixedGain.DeepClone() : new FixedGainSettings();
            this.SelectedGainMethod = acquisition.GainSettings == null ? GainMethod.None : acquisition.GainSettings.GainMethod;
            this.OnPropertyChanged("AutoGainSettings");
            this.OnPropertyChanged("FixedGainSettings");
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns><see cref="MessageBoxResult.OK"/> if the user confirmed the settings.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowModal();
        }

        /// <summary>
        /// Gets the settings chosen.
        /// </summary>
        /// <returns>The gain settings of the chosen method.</returns>
        public AbstractGainSettings GetGainSettings()
        {
            switch (this.SelectedGainMethod)
            {
                case GainMethod.AutoGain:
                    return this.autoGainSettings;
                case GainMethod.FixedGain:
                    return this.fixedGainSettings;
                default:
                    return new CyclingGainSettings();
            }
        }

        /// <see cref="ModalDialogViewModelBase"/>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            if (result == MessageBoxResult.OK && this.experimentController != null)
            {
                this.experimentController.ExperimentHasChanges = true;
            }

            this.Close();
        }

        /// <see cref="ModalDialogViewModelBase"/>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            if (result != MessageBoxResult.OK)
            {
                return true;
            }

            var settings = this.GetGainSettings();
            return settings.Validate().IsValid;
        }

        /// <see cref="ViewModelBase"/>
        protected override bool IsValidationActive()
        {
            return true;
        }
    }
}
