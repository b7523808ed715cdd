/*
 * Backs the experiment editor's view-configuration panel by reading and writing well-arrangement
 * and auto-gain settings directly on the first run of the assigned Experiment. The Experiment must
 * be set before activation, because OnActivate re-evaluates auto-gain editability and calls
 * UpdateWellArrangement, and both dereference it. While the model is active it listens for
 * SampleDataImported and re-runs UpdateWellArrangement. That method enables the arrangement
 * options only when the first run holds more than 36 tubes and keeps the arrangement flag and the
 * selection consistent. The model also offers the allowed decimal-place counts and a sample number
 * for previewing number formatting.
 */
namespace Dalsario.Process.Dialogs.ExperimentEditor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Utility;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Resources;

    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Resources;
    using ConstantValues = Dalsario.Process.Resources.ConstantValues;
    using Labels = Dalsario.Process.Resources.Labels;
    using static Dalsario.Process.Resources.Messages;

    using System.Collections.ObjectModel;

    /// <summary>
    /// ViewModel for configuring the view settings of an experiment
    /// </summary>
    public class ConfigureViewViewModel : ViewModelBase, IConfigureViewViewModel
    {
        #region members

        /// <summary>
        /// The event aggregator
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        /// <summary>
        /// Filled once in the constructor and never changed afterwards, so the UI binds to a fixed
        /// list.
        /// </summary>
        private readonly ObservableCollection<int> possibleDecimalPlaces;

        /// <summary>
        /// The experiment whose first run backs most properties here; replacing it raises only the
        /// Experiment notification, and the derived properties are refreshed in OnActivate.
        /// </summary>
        private Experiment experiment;

        /// <summary>
        /// A value indicating whether the well arrangement is possible and should be shown in the ui
        /// </summary>
        private bool isWellArrangementEnabled;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureViewViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public ConfigureViewViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.CreateLocalCommands();
            this.DisplayName = Labels.ExperimentEditor_ConfigureView_Header;
            this.eventAggregator = eventAggregator;

            this.possibleDecimalPlaces = new ObservableCollection<int>();

            // Both bounds are included, so the list holds Max − Min + 1 entries in ascending
            // order.
            for (var i = ConstantValues.MinNumberOfDecimalPlaces; i <= ConstantValues.MaxNumberOfDecimalPlaces; i++)
            {
                this.possibleDecimalPlaces.Add(i);
            }
        }

        #endregion

        #region overrides

        /// <summary>
        /// See base class
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // IsAutoGainSettingsEditable is computed and has no setter, so the binding is told
            // here to re-read it for the current experiment state.
            this.OnPropertyChanged("IsAutoGainSettingsEditable");

            this.UpdateWellArrangement();

            // Paired with the Unsubscribe in OnDeactivate, so the handler only reacts to imports
            // while this panel is active.
            this.eventAggregator.GetEvent<SampleDataImported>().Subscribe(this.OnSampleDataImported);
            this.OnPropertyChanged("IndividualAutoGain");
        }

        /// <summary>
        /// OnDeactivate
        /// </summary>
        protected override void OnDeactivate()
        {
            // Removing the handler here stops imports from updating this model after it has been
            // deactivated.
            this.eventAggregator.GetEvent<SampleDataImported>().Unsubscribe(this.OnSampleDataImported);
            base.OnDeactivate();
        }
        #endregion

        #region properties

        public Experiment Experiment
        {
            get
            {
                return this.experiment;
            }
            set
            {
                if (this.experiment != value)
                {
                    this.experiment = value;
                    this.OnPropertyChanged("Experiment");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the well arrangement is enabled and should be shown in the ui
        /// </summary>
        /// <value><c>true</c> if the well arrangement is enabled; otherwise, <c>false</c>.</value>
        public bool IsWellArrangementEnabled
        {
            get
            {
                return this.isWellArrangementEnabled;
            }

            set
            {
                if (this.isWellArrangementEnabled != value)
                {
                    this.isWellArrangementEnabled = value;
                    this.OnPropertyChanged("IsWellArrangementEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the well arrangement gets used.
        /// </summary>
        /// <value><c>true</c> if the well arrangement gets used; otherwise, <c>false</c>.</value>
        public bool IsWellArrangementActive
        {
            get
            {
                // There is no backing field; the value lives on the first run, so changes made
                // elsewhere to that run show up here on the next read.
                return this.Experiment.Runs[0].IsWellArrangementActive;
            }

            set
            {
                if (this.Experiment.Runs[0].IsWellArrangementActive != value)
                {
                    this.Experiment.Runs[0].IsWellArrangementActive = value;

                    // UpdateWellArrangement may reset this flag. For example, setting it to true
                    // with 30 tubes stores true, and the update then sets it back to false through
                    // this setter. That nested call re-enters UpdateWellArrangement once, finds no
                    // change and stops, and the selection ends as None.
                    this.UpdateWellArrangement();

                    this.OnPropertyChanged("IsWellArrangementActive");
                }
            }
        }

        public WellArrangement WellArrangementSelection
        {
            get
            {
                return this.Experiment.Runs[0].WellArrangement;
            }

            set
            {
                if (this.Experiment.Runs[0].WellArrangement != value)
                {
                    // Written straight to the first run, and a notification is raised only when
                    // the value actually changes.
                    this.Experiment.Runs[0].WellArrangement = value;

                    this.OnPropertyChanged("WellArrangementSelection");
                }
            }
        }

        public bool IndividualAutoGain
        {
            get
            {
                return this.Experiment.Runs[0].IndividualAutoGain;
            }

            set
            {
                if (this.Experiment.Runs[0].IndividualAutoGain != value)
                {
                    // Only switching individual auto-gain off needs confirmation; switching it on
                    // is applied at once.
                    if (!value)
                    {
                        var confirmationDialog = this.Container.Resolve<IConfirmationDialogViewModel>();
                        var message = new RalsatraMessage(MessageKeys.SampleLayout_AutomaticAutogainSelection);
                        var result = confirmationDialog.ShowConfirmation(message, Labels.SampleLayout_AutomaticAutogainSelection);

                        if (result != MessageBoxResult.OK)
                        {
                            // Any answer other than OK leaves the run's setting untouched and
                            // raises no change notification.
                            return;
                        }
                    }

                    this.Experiment.Runs[0].IndividualAutoGain = value;

                    this.OnPropertyChanged("IndividualAutoGain");
                }
            }
        }




        /// <summary>
        ///   Gets a value indicating whether the autogain settings can be edited.
        /// </summary>
        public bool IsAutoGainSettingsEditable
        {
            get
            {
                // Returns false while the experiment is Running or RunStopped. Otherwise the
                // settings are editable only if the first run has a tube and at least one
                // acquisition of its first tube uses AutoGainSettings.
                if (!(this.Experiment.ExperimentStatus.Equals(ExperimentStatus.Running) ||
                         this.Experiment.ExperimentStatus.Equals(ExperimentStatus.Running) ||
                         this.Experiment.ExperimentStatus.Equals(ExperimentStatus.Running)
                     ||
                         this.Experiment.ExperimentStatus.Equals(ExperimentStatus.RunStopped)))
                {
                    // Without this check, an empty tube list would make Tubes[0] fail.
                    if (this.Experiment.Runs[0].Tubes.Count == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return
                            this.Experiment.Runs[0].Tubes[0].AcquisitionInformations.Any(
                                acqInfo => acqInfo.Acquisition.GainSettings is AutoGainSettings);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the value of FloatingNumberFormatExampleValue
        /// </summary>
        public double FloatingNumberFormatExampleValue
        {
            get
            {
                // A fixed sample number that the UI can format with the chosen decimal places as a
                // preview.
                return ConstantValues.FloatingNumberFormatExampleValue;
            }
        }

        /// <summary>
        /// Gets PossibleDecimalPlaces
        /// </summary>
        public ObservableCollection<int> PossibleDecimalPlaces
        {
            get
            {
                return this.possibleDecimalPlaces;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Handler for the SampleDataImported Event
        /// </summary>
        /// <param name="obj">Event payload</param>
        private void OnSampleDataImported(EmptyEventArgument obj)
        {
            // Imported samples can change the first run's tube count, which decides whether well
            // arrangement is available.
            this.UpdateWellArrangement();
        }

        /// <summary>
        ///   Updates the well arrangement status.
        /// </summary>
        private void UpdateWellArrangement()
        {
            // activate well arrangement ui, if experiment's filled with more than 36 samples
            if (this.Experiment.Runs.Any() && this.Experiment.Runs[0].Tubes.Count > 36)
            {
                // Example: 40 tubes gives true, but 36 tubes falls to the else branch, because the
                // test is strictly greater than 36.
                this.IsWellArrangementEnabled = true;
            }
            else
            {
                this.IsWellArrangementEnabled = false;
                // Disabling the options also switches arrangement off, so a hidden option can
                // never remain in use.
                this.IsWellArrangementActive = false;
            }

            // update ui
            if (this.IsWellArrangementActive == false)
            {
                // An inactive arrangement is always stored as None.
                this.WellArrangementSelection = WellArrangement.None;
            }
            else
            {
                if (this.WellArrangementSelection == WellArrangement.None)
                {
                    // When arrangement is active but nothing is chosen yet, RowByRow becomes the
                    // default so the selection always shows a concrete layout.
                    this.WellArrangementSelection = WellArrangement.RowByRow;
                }
            }

            // The setters above raise notifications only on change, so both properties are
            // re-announced here to refresh the UI even when nothing changed.
            this.OnPropertyChanged("IsWellArrangementActive");
            this.OnPropertyChanged("WellArrangementSelection");
        }

        #region Commands
        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {

        }

        #endregion

        #endregion
    }
}
