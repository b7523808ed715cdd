/*
 * Backs a data grid that edits the acquisitions of the currently active temperature step. Setting
 * ActiveStep hands that step's own acquisition collection to Acquisitions, whose setter hooks the
 * collection's change events. Each collection change, each activation and each custom-channel
 * event rebuilds a map from every acquisition to the channels it may switch to, and that map
 * differs when the selected run phase is a melt. Three row commands duplicate (a confirmed clone
 * passed to the ordering service), delete (confirmed only when the experiment has user-defined
 * targets) and edit gain settings (a dialog, then audit entries for each changed value before
 * applying). CODE_ANALYSIS is defined so that the SuppressMessage attributes below, which are
 * conditional on that symbol, are compiled in.
 */
#define CODE_ANALYSIS

namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.Composite;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Unity;

    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.Events;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.ObjectModel;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Dialogs.Gain;

    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using MessageKeys = Dalsario.Process.Resources.Messages.MessageKeys;

    /// <summary>
    /// The field isAcquisitionsNotAvailable backs both IsAcquisitionActive and
    /// AreAcquisitionsNotAvailable, so a change made through IsAcquisitionActive notifies both
    /// properties; the custom-channel subscription is held only between OnActivate and
    /// OnDeactivate.
    /// </summary>
    public class AcquisitionsDataGridViewModel : ViewModelBase, IAcquisitionsDataGridViewModel
    {
        #region Fields

        /// <summary>
        /// Reference to the experiment controler
        /// </summary>
        private readonly IExperimentController experimentController;

        /// <summary>
        /// Reference to the acquisitions ordering service
        /// </summary>
        private readonly IAcquisitionsOrderingService acquisitionsOrderingService;

        /// <summary>
        /// Event aggregator reference: 
        /// </summary>
        private IEventAggregator eventAggregator;

        /// <summary>
        /// Field connected to the ActiveStep property
        /// </summary>
        private ITemperatureStepViewModel activeStep;

        /// <summary>
        /// Field connected to the SelectedRunPhase property
        /// </summary>
        private IRunPhase selectedRunPhase;

        /// <summary>
        /// Field connected to the Acquisitions property
        /// </summary>
        private ObservableCollection<Acquisition> acquisitions;

        /// <summary>
        /// Field connected to the RunPhases VM property
        /// </summary>
        private ReadOnlyObservableCollection<IRunPhase> runPhases;

        /// <summary>
        /// indicates the state of the viewmodel from external with validation errors
        /// </summary>
        private bool hasValidationErrors;

        /// <summary>
        /// Field connected to the AcquisitionsNotAvailable VM property
        /// </summary>
        private bool isAcquisitionsNotAvailable;

        /// <summary>
        /// Field connected to the AvailableChannelsPerAcquisition VM property
        /// </summary>
        private Dictionary<Acquisition, ObservableCollection<Channel>> availableChannelsPerAcquisition;

        /// <summary>
        /// Delegate Property backing field for editGainSettingsCommand
        /// </summary>
        private RalsatraParameterCommand<Acquisition> editGainSettingsCommand;

        /// <summary>
        /// Delegate Property backing field for duplicateAcquisitionCommand
        /// </summary>
        private RalsatraParameterCommand<Acquisition> duplicateAcquisitionCommand;

        /// <summary>
        /// Property backing field for deleteAcquisitionCommand
        /// </summary>
        private IRalsatraCommand deleteAcquisitionCommand;
        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsDataGridViewModel"/> class.
        /// </summary>
        /// <param name="container">
        /// The Unity container
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator provided by Unity
        /// </param>
        /// <param name="experimentController">
        /// The experiment controller
        /// </param>
        /// <param name="acquisitionsOrderingService">
        /// The acquisitions ordering service
        /// </param>
        public AcquisitionsDataGridViewModel(IUnityContainer container, IEventAggregator eventAggregator, IExperimentController experimentController, IAcquisitionsOrderingService acquisitionsOrderingService)
            : base(container)
        {
            // Commands are built first, so DuplicateAcquisitionCommand already exists when the
            // collection handler later calls RaiseCanExecuteChanged on it.
            this.CreateLocalCommands();
            this.DisplayName = "Acquisitions"; // internal use only
            this.eventAggregator = eventAggregator;
            this.experimentController = experimentController;
            this.acquisitionsOrderingService = acquisitionsOrderingService;
            // Starts as an empty map rather than null, so bindings read an empty dictionary until
            // UpdateAvailableChannelsPerAcquisition runs on a non-empty collection.
            this.availableChannelsPerAcquisition = new Dictionary<Acquisition, ObservableCollection<Channel>>();
        }

        #endregion Constructor

        #region Event handling

        protected override void OnActivate()
        {
            base.OnActivate();
            // Rebuilds the channel map from the current Acquisitions and SelectedRunPhase before
            // subscribing, so the grid starts from current data.
            this.UpdateAvailableChannelsPerAcquisition();
            // Each activation adds one subscription and each deactivation removes it, so
            // custom-channel events are handled only while this view model is active.
            this.eventAggregator.GetEvent<CustomChannelsChangedEvent>().Subscribe(OnCustomChannelsChanged);
        }

        protected override void OnDeactivate()
        {
            // Unsubscribes before the base deactivation runs, the reverse of the order in
            // OnActivate.
            this.eventAggregator.GetEvent<CustomChannelsChangedEvent>().Unsubscribe(OnCustomChannelsChanged);

            base.OnDeactivate();
        }

        /// <summary>
        /// Reacts to a change of custom channels by reassigning the same acquisition collection.
        /// </summary>
        private void OnCustomChannelsChanged(EmptyEventArgument arguments)
        {
            var oldAcquisitions = this.Acquisitions;
            // The Acquisitions setter ignores an equal reference, so clearing it first forces a
            // real change: the null step unhooks the handler, and reassigning rehooks it, rebuilds
            // the channel map and raises the three notifications. The map itself is not cleared by
            // the null step.
            this.Acquisitions = null;
            this.Acquisitions = oldAcquisitions;
        }
        #endregion Event handling

        #region Properties

        /// <summary>
        /// Indicates if acquisitions are available, exposed as property
        /// </summary>
        public bool AreAcquisitionsNotAvailable 
        {
            get 
            {
                // Without a collection only the flag decides, e.g. IsAcquisitionActive true with
                // Acquisitions null gives true.
                if(this.Acquisitions == null)
                {
                    return this.isAcquisitionsNotAvailable;
                }

                // With a collection the flag must be set and the collection empty: flag true with
                // 2 acquisitions gives false, flag true with 0 gives true.
                return this.isAcquisitionsNotAvailable && (this.Acquisitions.Count == 0);
            }
        }

        /// <summary>
        /// Gets/sets whether the acquisitions can be edited
        /// </summary>
        public bool IsAcquisitionActive
        {
            get 
            { 
                // Reads the same backing field as AreAcquisitionsNotAvailable; both gain dialogs
                // receive this value as IsEditable.
                return this.isAcquisitionsNotAvailable; 
            }

            set 
            {
                if (this.isAcquisitionsNotAvailable != value)
                {
                    this.isAcquisitionsNotAvailable = value;
                    this.OnPropertyChanged("IsAcquisitionActive");
                    // AreAcquisitionsNotAvailable is computed from this field, so it is notified
                    // together with IsAcquisitionActive.
                    this.OnPropertyChanged("AreAcquisitionsNotAvailable");
                }
            }
        }

        /// <summary>
        /// Gets/sets the selected step
        /// </summary> 
        public ITemperatureStepViewModel ActiveStep
        {
            get
            {
                return this.activeStep;
            }

            set
            {
                if (this.activeStep != value)
                {
                    this.activeStep = value;
                    if (this.activeStep != null)
                    {
                        // Adopts the step's own collection instance, so rows added or removed in
                        // the grid change the step directly; the Acquisitions setter then rebuilds
                        // the channel map.
                        this.Acquisitions = this.activeStep.Acquisitions;
                    }
                    else
                    {
                        // Clears both the rows and the map; the map stays null until
                        // UpdateAvailableChannelsPerAcquisition creates a new one for a non-empty
                        // collection.
                        this.Acquisitions = null;
                        this.AvailableChannelsPerAcquisition = null;
                    }

                    // Raised after Acquisitions has been replaced, so listeners of ActiveStep
                    // already see the new rows.
                    this.OnPropertyChanged("ActiveStep");
                }
            }
        }

        /// <summary>
        /// Gets/sets the selected RunPhase
        /// </summary>
        public IRunPhase SelectedRunPhase
        {
            get
            {
                return this.selectedRunPhase;
            }

            set
            {
                if (this.selectedRunPhase != value)
                {
                    // Only stores and notifies; the channel map and the duplicate command's
                    // CanExecute read this value the next time they run.
                    this.selectedRunPhase = value;
                    this.OnPropertyChanged("SelectedRunPhase");
                }
            }
        }

        /// <summary>
        /// Gets the available channels per Acquisition
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "AB: Rean only makes no sense here")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "AB: No way to change.")]
        public Dictionary<Acquisition, ObservableCollection<Channel>> AvailableChannelsPerAcquisition
        {
            get
            {
                return this.availableChannelsPerAcquisition;
            }

            set
            {
                // Compares references, so assigning another dictionary with the same contents
                // still raises the notification.
                if (this.availableChannelsPerAcquisition != value)
                {
                    this.availableChannelsPerAcquisition = value;
                    this.OnPropertyChanged("AvailableChannelsPerAcquisition");
                }
            }
        }

        /// <summary>
        /// Gets/sets the acquisitions of the active step.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "AB: Rean only makes no sense here")]
        public ObservableCollection<Acquisition> Acquisitions
        {
            get
            {
                return this.acquisitions;
            }

            set
            {
                // Reference check, so assigning the current collection again does nothing;
                // OnCustomChannelsChanged passes through null to get past it.
                if (this.acquisitions != value)
                {
                    // remove the event handler from the old list
                    if (this.acquisitions != null)
                    {
                        // Detaching keeps a previous step's collection from still driving audit
                        // logging and map rebuilds for this grid.
                        this.acquisitions.CollectionChanged -= new NotifyCollectionChangedEventHandler(OnAcquisitionCollectionChanged);
                    }

                    this.acquisitions = value;

                    // add an event handler for a new list
                    if (this.acquisitions != null)
                    {
                        this.acquisitions.CollectionChanged += new NotifyCollectionChangedEventHandler(OnAcquisitionCollectionChanged);
                        // The map is rebuilt only for a non-null collection; a null assignment
                        // leaves the previous map in place.
                        this.UpdateAvailableChannelsPerAcquisition();
                    }

                    // All three are raised even when the map was not rebuilt, since
                    // AreAcquisitionsNotAvailable depends on the collection and its count.
                    this.OnPropertyChanged("Acquisitions");
                    this.OnPropertyChanged("AvailableChannelsPerAcquisition");
                    this.OnPropertyChanged("AreAcquisitionsNotAvailable");
                }
            }
        }

        /// <summary>
        /// Method executed when collection gets modified
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="eventArgs">Event arguments.</param>
        private void OnAcquisitionCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // Only Add and Remove write to the audit trail; Replace, Move and Reset skip logging
            // but still reach the rebuild below.
            if (eventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var acquisition in eventArgs.NewItems)
                {
                    // Added rows are logged by their channel name; the cast expects every new item
                    // to be an Acquisition.
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                           new RalsatraMessage(MessageKeys.Experiment_AcquisitionAdded, (acquisition as Acquisition).Channel.Name), MessageType.Information);
                }
            }
            else if (eventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var acquisition in eventArgs.OldItems)
                {
                    // Removed rows are logged by the acquisition's own Name, unlike additions.
                    this.experimentController.ExperimentAuditTrailService.LogMessage(
                            new RalsatraMessage(MessageKeys.Experiment_AcquisitionRemoved, (acquisition as Acquisition).Name), MessageType.Information);
                }
            }

            // Rebuilds on every action because the number of rows matters: in a melt phase, two or
            // more acquisitions remove the NO channel from the offer.
            this.UpdateAvailableChannelsPerAcquisition();
            
            // UpdateAvailableChannelsPerAcquisition writes the field directly and raises nothing,
            // so the notification is sent here.
            this.OnPropertyChanged("AvailableChannelsPerAcquisition");
            this.OnPropertyChanged("AreAcquisitionsNotAvailable");

            // Explicitly raising property change notification for non-property member
            // not required for above members as they are properties
            this.DuplicateAcquisitionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Rebuilds the channels available for each acquisition
        /// </summary>
        private void UpdateAvailableChannelsPerAcquisition()
        {
            // The channel controller is resolved from the container on each call rather than held
            // in a field.
            var channelController = this.Container.Resolve<IChannelController>();
            ObservableCollection<Channel> availableChannels = new ObservableCollection<Channel>();

            // A missing or empty collection returns early and keeps whatever dictionary was there
            // before, which is null after ActiveStep was cleared.
            if (this.Acquisitions == null || this.Acquisitions.Count < 1)
            {
                return;
            }

            // A fresh dictionary replaces the old one, so entries of removed acquisitions
            // disappear; every current acquisition first gets an empty list.
            this.availableChannelsPerAcquisition = new Dictionary<Acquisition, ObservableCollection<Channel>>();
            this.Acquisitions.ForEach(acq => this.AvailableChannelsPerAcquisition.Add(acq, new ObservableCollection<Channel> { }));

            if (this.SelectedRunPhase is Melt)
            {
                var melt = this.SelectedRunPhase as Melt;
                // Collects the distinct channel names already acquired in the melt phase, e.g.
                // melt acquisitions on channels A, A and B give [A, B].
                var acquisitionsForMelt = melt.Acquisitions.GroupBy(x => x.Channel.Name).Distinct().Select(item => item.Key).ToList();
                availableChannels.AddRange(channelController.GetAvailableChannels().Where(c =>
                                                                                          {
                                                                                              // A channel is offered only if no melt acquisition
                                                                                              // uses it yet and the controller reports it
                                                                                              // compatible with the selected melt phase.
                                                                                              if (!acquisitionsForMelt.Contains(c.Name))
                                                                                              {
                                                                                                  return channelController.IsChannelCompatibleForMeltPhase(c, null, this.SelectedRunPhase);
                                                                                              }
                                                                                              return false;
                                                                                          }).ToList());

                // With two or more acquisitions the NO channel is dropped; with a single
                // acquisition it stays available.
                if (this.Acquisitions != null && this.Acquisitions.Count > 1)
                {
                    // Holding shift would affect two acquisitions, so disallow NO 
                    if (availableChannels.Any(c => c.Name == "NO"))
                    {
                        // Removes only the first channel named NO.
                        availableChannels.Remove(availableChannels.First(c => c.Name == "NO"));
                    }
                }

                // Every acquisition gets its own collection: the shared free channels plus its
                // current channel, which was filtered out above as already used; e.g. free [C, D]
                // and an acquisition on A give [C, D, A].
                foreach (Acquisition acq in this.AvailableChannelsPerAcquisition.Keys.ToList())
                {
                    this.AvailableChannelsPerAcquisition[acq].AddRange(availableChannels);
                    this.AvailableChannelsPerAcquisition[acq].Add(acq.Channel);
                }
            }
            else
            {
                // Outside a melt phase, all available channels are offered without the usage or
                // compatibility filter.
                availableChannels = channelController.GetAvailableChannels();

                // Here NO is removed whatever the number of acquisitions.
                if (availableChannels.Any(c => c.Name == "NO"))
                {
                    // This Remove acts on the collection instance the controller returned.
                    availableChannels.Remove(availableChannels.First(c => c.Name == "NO"));
                }

                // Keys are copied first since the loop assigns through the indexer; every
                // acquisition receives the same collection instance, and its current channel is
                // not added separately.
                foreach (Acquisition acq in this.AvailableChannelsPerAcquisition.Keys.ToList())
                {
                    this.AvailableChannelsPerAcquisition[acq] = availableChannels;
                }
            }
        }

        /// <summary>
        /// Gets/sets the run phases
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "AB: Rean only makes no sense here")]
        public ReadOnlyObservableCollection<IRunPhase> RunPhases
        {
            get
            {
                return this.runPhases;
            }

            set
            {
                if (this.runPhases != value)
                {
                    // The melt gain dialog reads the count of this collection to decide
                    // ForceAutogainOnAllTubes.
                    this.runPhases = value;
                    this.OnPropertyChanged("RunPhases");
                }
            }
        }

        /// <summary>
        /// Gets the hasValidationErrors value used to represent the state.
        /// </summary>
        /// <value>The state.</value>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }
        }
        #endregion Properties

        #region Command Delegates

        /// <summary>
        /// Handles the Executed event of the EditGainSettingsCommand.
        /// </summary>
        /// <param name="acquisition">The acquisiation.</param>
        private void OnEditGainSettingsCommandExecute(Acquisition acquisition)
        {
            // A null row returns at once, without the CanExecute refresh at the end.
            if (acquisition == null) return;

            // Melt phases use their own dialog and apply new settings without any audit entries
            // and without touching the run profile's autogain values.
            if (this.SelectedRunPhase is Melt)
            {
                var dialog = this.Container.Resolve<IMeltGainSettingsViewModel>();
                // Autogain is forced on all tubes only when the run has exactly one phase: 1 phase
                // gives true, 3 give false.
                dialog.ForceAutogainOnAllTubes = this.RunPhases.Count == 1;
                dialog.Initialize(acquisition, this.SelectedRunPhase);
                // The dialog is read-only unless IsAcquisitionActive is true.
                dialog.IsEditable = this.IsAcquisitionActive;

                // Only OK with non-null settings replaces the acquisition's gain settings;
                // cancelling leaves them unchanged.
                if (MessageBoxResult.OK == dialog.ShowDialog())
                {
                    AbstractGainSettings newGainSettings = dialog.GetGainSettings();
                    if (newGainSettings != null)
                    {
                        acquisition.GainSettings = newGainSettings;
                    }
                }
            }
            else
            {
                // The experiment controller is handed to the dialog as the constructor parameter
                // named experimentController.
                var dialog = this.Container.Resolve<IGainSettingsViewModel>(new ParameterOverride("experimentController", this.experimentController));

                dialog.Initialize(acquisition, this.SelectedRunPhase);
                dialog.IsEditable = this.IsAcquisitionActive;
                // The autogain timepoint and temperature are stored on the run profile, not on the
                // acquisition, so this dialog edits values shared by the whole run.
                dialog.AutogainTimepoint = this.experimentController.Experiment.RunProfile.AutogainTimepoint;
                dialog.AutogainTemperature = this.experimentController.Experiment.RunProfile.AutogainTemperature;

                if (MessageBoxResult.OK == dialog.ShowDialog())
                {
                    AbstractGainSettings newGainSettings = dialog.GetGainSettings();
                    if (newGainSettings != null)
                    {
                        // Logging runs before the new values are written back, since it compares
                        // the run profile's and the acquisition's current values with the
                        // dialog's; doing the assignments first would make every comparison equal
                        // and log nothing.
                        LogChangesToRunProfileAutogain(acquisition.Name,
                            this.experimentController.Experiment.RunProfile.AutogainTimepoint, dialog.AutogainTimepoint,
                            this.experimentController.Experiment.RunProfile.AutogainTemperature,
                            dialog.AutogainTemperature);

                        LogChangesToGainSettingsIfNeeded(acquisition.Name, acquisition.GainSettings, newGainSettings);

                        this.experimentController.Experiment.RunProfile.AutogainTimepoint = dialog.AutogainTimepoint;
                        this.experimentController.Experiment.RunProfile.AutogainTemperature = dialog.AutogainTemperature;

                        acquisition.GainSettings = newGainSettings;
                    }
                }
            }
            
            // Explicitly raising property change notification for non-property member
            // not required for above members as they are properties
            this.DuplicateAcquisitionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Writes one audit entry for each changed run-profile autogain value, labelled with the
        /// acquisition name.
        /// </summary>
        private void LogChangesToRunProfileAutogain(
            string acquisitionName, 
            AutogainTimepoint oldAutogainTimepoint, AutogainTimepoint newAutogainTimepoint, 
            double? oldAutogainTemperature, double? newAutogainTemperature)
        {
            // Nullable temperatures compare by value, with two nulls equal: 60.0 to null counts as
            // a change, null to null does not.
            if (oldAutogainTimepoint == newAutogainTimepoint && oldAutogainTemperature == newAutogainTemperature)
            {
                return;
            }

            if (oldAutogainTimepoint != newAutogainTimepoint)
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionAutogainTimepoint, acquisitionName, newAutogainTimepoint);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }

            if (oldAutogainTemperature != newAutogainTemperature)
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionAutogainTemperature, acquisitionName, newAutogainTemperature);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }
        }

        /// <summary>
        /// Runs the method check, then the fixed-gain check, then the auto-gain check; the last two
        /// log only when the new settings are of their type.
        /// </summary>
        private void LogChangesToGainSettingsIfNeeded(string acquisitionName,
            AbstractGainSettings oldGainSettings, AbstractGainSettings newGainSettings)
        {
            LogGainMethodChangeIfNeeded(acquisitionName, oldGainSettings, newGainSettings);
            LogFixedGainSettingsIfNeeded(acquisitionName, oldGainSettings, newGainSettings);
            LogAutoGainSettingsIfNeeded(acquisitionName, oldGainSettings, newGainSettings);
        }

        private void LogGainMethodChangeIfNeeded(string acquisitionName, AbstractGainSettings oldGainSettings,
            AbstractGainSettings newGainSettings)
        {
            // Reads GainMethod from both arguments, so the old settings must be present here.
            if (oldGainSettings.GainMethod == newGainSettings.GainMethod)
            {
                return;
            }

            var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionGainSettingsChanged,
                acquisitionName, newGainSettings.GainMethod);

            // Unlike the auto-gain entries, this entry and the fixed-gain one pass a third text
            // naming the changed parameter.
            this.experimentController.ExperimentAuditTrailService.LogMessage(
                message, MessageType.Information, $"{acquisitionName}: Parameter: GainMethod");
        }

        private void LogFixedGainSettingsIfNeeded(string acquisitionName, AbstractGainSettings oldGainSettings,
            AbstractGainSettings newGainSettings)
        {
            var oldFixedGainSettings = oldGainSettings as FixedGainSettings;
            var newFixedGainSettings = newGainSettings as FixedGainSettings;

            // Nothing is logged here when the new settings are not fixed gain; a switch away from
            // fixed gain is covered by the method and auto-gain checks.
            if (newFixedGainSettings == null)
            {
                return;
            }

            // A switch into fixed gain always logs the value; within fixed gain only a different
            // value is logged, e.g. 5 to 5 logs nothing, 5 to 7 logs 7.
            if (oldFixedGainSettings == null || (oldFixedGainSettings.GainValue != newFixedGainSettings.GainValue))
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionGainValueChanged,
                    acquisitionName, newFixedGainSettings.GainValue);

                this.experimentController.ExperimentAuditTrailService.LogMessage(
                    message, MessageType.Information, $"{acquisitionName}: Parameter: Gain");
            }
        }

        private void LogAutoGainSettingsIfNeeded(string acquisitionName, AbstractGainSettings oldGainSettings,
            AbstractGainSettings newGainSettings)
        {
            var oldAutoGainSettings = oldGainSettings as AutoGainSettings;
            var newAutoGainSettings = newGainSettings as AutoGainSettings;

            // Returns for anything other than auto-gain settings.
            if (newAutoGainSettings == null)
            {
                return;
            }

            // When the old settings were not auto gain, all four limits are logged; otherwise only
            // those that differ, one entry each.
            if (oldAutoGainSettings == null ||
                (oldAutoGainSettings.MinFluorescence != newAutoGainSettings.MinFluorescence))
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionMinFluorescence,
                    acquisitionName, newAutoGainSettings.MinFluorescence);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }

            if (oldAutoGainSettings == null ||
                (oldAutoGainSettings.MaxFluorescence != newAutoGainSettings.MaxFluorescence))
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionMaxFluorescence,
                    acquisitionName, newAutoGainSettings.MaxFluorescence);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }

            if (oldAutoGainSettings == null || (oldAutoGainSettings.MinGain != newAutoGainSettings.MinGain))
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionMinGain,
                    acquisitionName, newAutoGainSettings.MinGain);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }

            if (oldAutoGainSettings == null || (oldAutoGainSettings.MaxGain != newAutoGainSettings.MaxGain))
            {
                var message = new RalsatraMessage(MessageKeys.Experiment_AcquisitionMaxGain,
                    acquisitionName, newAutoGainSettings.MaxGain);

                this.experimentController.ExperimentAuditTrailService.LogMessage(message, MessageType.Information);
            }
        }

        /// <summary>
        /// Handles the Executed event of the DuplicateAcquisitionCommand.
        /// </summary>
        /// <param name="acquisition">The item.</param>
        public void DuplicateAcquisition(Acquisition acquisition)
        {
            // Needs both an active step and a row; otherwise nothing happens, not even the
            // confirmation.
            if (this.ActiveStep == null || acquisition == null) return;

            IConfirmationDialogViewModel dialogViewModel = this.Container.Resolve<IConfirmationDialogViewModel>();
            // The confirmation text names both the acquisition and its channel and is formatted
            // with the UI culture.
            string message = StringFormatter.Format(CultureInfo.CurrentUICulture, Dalsario.Process.Resources.Messages.RunProfileViewModel_DuplicateAcquisitionConfirmation, acquisition.Name, acquisition.Channel.Name);

            if (dialogViewModel.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(message),
                Dalsario.Process.Resources.Messages.RunProfileViewModel_DuplicateAcquisitationConfirmationPopUpCaption) == MessageBoxResult.OK)
            {
                // The clone is made without persistence information and given a new GUID as
                // AcquisitionPointID, so it does not share the source's identifier.
                Acquisition newAcquisition = acquisition.DeepCloneWithoutPersistenceInformation();
                newAcquisition.AcquisitionPointID = Guid.NewGuid().ToString();

                // The ordering service receives the live collection and the clone; any change it
                // makes to the collection reaches OnAcquisitionCollectionChanged, which logs and
                // rebuilds the map.
                this.acquisitionsOrderingService.CorrectAcquisitionOrder(this.Acquisitions, newAcquisition);
            }
        }

        /// <summary>
        /// Handles the Executed event of the DeleteAcquisitionCommand.
        /// </summary>
        /// <param name="acquisition">The item.</param>
        public void DeleteAcquisition(Acquisition acquisition)
        {
            // The dialog and message are prepared before the experiment type is checked, even on
            // the path that shows no confirmation.
            IConfirmationDialogViewModel dialogViewModel = this.Container.Resolve<IConfirmationDialogViewModel>();
            string message = StringFormatter.Format(CultureInfo.CurrentCulture, Dalsario.Process.Resources.Messages.AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmation, acquisition.Name);
            
            // The UserDefinedTargets flag picks the path: false removes at once, true asks for
            // confirmation first.
            bool isMeltCurveExperiment = this.experimentController.Experiment.UserDefinedTargets;
            if (isMeltCurveExperiment == false)
            {
                // Removing raises a Remove change, so the audit entry and map rebuild come from
                // the collection handler.
                this.Acquisitions.Remove(acquisition);
            }
            else
            {
                if (dialogViewModel.ShowConfirmation(RalsatraMessage.CreateMessageWrapperForFixedValue(message),
                    Dalsario.Process.Resources.Messages.AcquisitionsDataGridViewModel_DeleteAcquisitionConfirmationPopUpCaption) == MessageBoxResult.OK)
                {
                    this.Acquisitions.Remove(acquisition);
                }
            }
        }

        /// <summary>
        /// Indicates whether the command can execute
        /// </summary>
        /// <param name="arg">The acquisition.</param>
        /// <returns>True if the acquisition can be duplicated.</returns>
        private bool OnDuplicateAcquisitionCanExecute(Acquisition arg)
        {
            // Duplication is refused for a null row, a row without a channel, or whenever a melt
            // phase is selected.
            if ((arg == null || arg.Channel == null) || (this.SelectedRunPhase is Melt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get/sets Generic editGainSettingsCommand.
        /// </summary>
        /// <value>The Generic editGainSettingsCommand.</value>
        public RalsatraParameterCommand<Acquisition> EditGainSettingsCommand
        {
            get
            {
                return this.editGainSettingsCommand;
            }

            private set
            {
                this.editGainSettingsCommand = value;
            }
        }

        /// <summary>
        /// Get/sets Generic Command duplicateAcquisitionCommand.
        /// </summary>
        /// <value>The Generic duplicateAcquisitionCommand.</value>
        public RalsatraParameterCommand<Acquisition> DuplicateAcquisitionCommand
        {
            get
            {
                return this.duplicateAcquisitionCommand;
            }

            private set
            {
                this.duplicateAcquisitionCommand = value;
            }
        }

        /// <summary>
        /// Gets or sets generic Command deleteAcquisitionCommand.
        /// </summary>
        /// <value>The generic deleteAcquisitionCommand.</value>
        public IRalsatraCommand DeleteAcquisitionCommand
        {
            get
            {
                return this.deleteAcquisitionCommand;
            }

            private set
            {
                this.deleteAcquisitionCommand = value;
            }
        }

        /// <summary>
        /// Used to create <see cref="RalsatraParameterCommand{T}"/> based local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Only duplication gets a CanExecute predicate; delete and edit are created without
            // one.
            this.DuplicateAcquisitionCommand = new RalsatraParameterCommand<Acquisition>(this, this.DuplicateAcquisition, this.OnDuplicateAcquisitionCanExecute);
            // Built as a parameter command but exposed only through the IRalsatraCommand type of
            // its property.
            this.DeleteAcquisitionCommand = new RalsatraParameterCommand<Acquisition>(this, this.DeleteAcquisition);
            this.EditGainSettingsCommand = new RalsatraParameterCommand<Acquisition>(this, this.OnEditGainSettingsCommandExecute);
        }

        #endregion Command Delegates
    }
}
