/*
 * Backs the modal dialog that edits crosstalk compensation settings: the channel pairs to
 * compensate, the origin and affected channel pickers, the reference and NTC tube pairs with their
 * per-tube checkboxes, and loading or unloading coefficient factors. Edits go through the settings
 * controller rather than into the settings object directly. The view model then refreshes its own
 * state when an AnalysisParameterDataChangedEvent from that controller arrives, choosing a refresh
 * branch by the reported property name. OnPrepare builds the channel lists and tube pair
 * containers and subscribes, and OnRelease unsubscribes. Selecting a tube pair builds the tube
 * checkbox rows, which later change events revalidate, and command states are recomputed after
 * each action and each event batch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using static Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources.Messages;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Extensions;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    public partial class CrosstalkSettingsViewModel : ModalDialogViewModelBase, ICrosstalkSettingsViewModel
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly ITubeIntervalSummaryService _tubeIntervalSummaryService;
        private readonly ICrosstalkSettingsController _crosstalkSettingsController;
        private readonly ICrosstalkCompensationACE _crosstalkCompensationAce;
        private readonly IUIService _uiService;
        /// <summary>
        /// Settings entity compared by reference in OnAnalysisParameterChanged to decide whether a
        /// change notification concerns this dialog's settings.
        /// </summary>
        private readonly CrosstalkSettings _crosstalkSettings;
        /// <summary>
        /// Origin and crosstalk lists are separate container instances built from the same
        /// channels, so flags set on one side's rows never show on the other side.
        /// </summary>
        private ObservableCollection<SelectableChannelContainer> _selectableOriginChannels;
        private ObservableCollection<SelectableChannelContainer> _selectableCrosstalkChannels;
        /// <summary>
        /// Groups of channels; UpdateSelectableChannelProperties flags a row when a group holding
        /// the selected channel lacks that row's channel, and the load-factors dialog is
        /// initialised with the same groups.
        /// </summary>
        private List<ChannelCollection> _compatibleChannelsList;
        private Channel _origin;
        private Channel _affected;
        private string _addCompensationButtonTooltip;
        /// <summary>
        /// Null until SetSelectedCrosstalkPair is called; drives AllowTubeSelection, the tube table
        /// header and tooltip, and which entity changes refresh the tube rows.
        /// </summary>
        private CrosstalkTubesPairContainer _selectedCrosstalkPair;
        /// <summary>
        /// Null until UpdateTubeSelection first runs; each call replaces it with a new collection
        /// rather than editing it in place, so the view sees the new rows only through the
        /// TubeSelection notifications that callers raise.
        /// </summary>
        private ObservableCollection<TubeContainer> _tubeSelection;
        private bool _isBasedOnNTCReadOnly;
        private bool _isAllTubesReadOnly;
        private ObservableCollection<CrosstalkTubesPairContainer> _referenceTubesPairs;
        private ObservableCollection<CrosstalkTubesPairContainer> _ntcTubesPairs;
        private RalsatraParameterCommand<Channel> _setCrosstalkChannelCommand;
        private RalsatraParameterCommand<Channel> _setOriginChannelCommand;
        private RalsatraCommand _addCompensationCommand;
        private RalsatraParameterCommand<CrosstalkPair> _removeCompensationCommand;
        private RalsatraCommand _loadFactorsCommand;
        private RalsatraCommand _unloadFactorsCommand;
            

        #region ViewModelBase

        /// <summary>
        /// Builds the channel lists before the tube pairs and sets the read-only flags from the
        /// current settings before subscribing. The NTC and reference pair collections must already
        /// hold collection instances, since UpdateTubesPairContainers adds into them.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            _selectableOriginChannels = GetSelectableChannelsList();
            _selectableCrosstalkChannels = GetSelectableChannelsList();
            _compatibleChannelsList = _crosstalkCompensationAce.GetCompatibleChannelsList();
            UpdateTubesPairContainers(_crosstalkSettingsController.GetNTCTubesPairs(), NTCTubesPairs);
            UpdateTubesPairContainers(_crosstalkSettingsController.GetReferenceTubesPairs(), ReferenceTubesPairs);
            // Dynamic reference makes the NTC option read-only, and a limit based on NTC the
            // all-tubes option, as the two setters below do.
            IsBasedOnNTCReadOnly = _crosstalkSettings.CrosstalkReference == CrosstalkReference.DynamicCrosstalkReference;
            IsAllTubesReadOnly = CompensationLimit == CompensationLimit.BasedOnNTC;

            // keepSubscriberReferenceAlive is false, so the aggregator keeps only a weak reference
            // to this handler; the filter drops events raised for any other controller, and the
            // handler runs on the UI thread.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(OnAnalysisParameterChanged, ThreadOption.UIThread, false,
                    args => args.ControllerId == _crosstalkSettingsController.Id);
        }

        protected override void OnRelease()
        {
            // Removes the same delegate that OnPrepare subscribed, so a released dialog no longer
            // reacts to settings changes.
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(OnAnalysisParameterChanged);
            base.OnRelease();
        }

        #endregion

        #region Properties

        public CrosstalkSettings CrosstalkSettings
        {
            get { return _crosstalkSettings; }
        }

        public ObservableCollection<CrosstalkPair> CrosstalkPairs
        {
            get
            {
                // Returns the settings' own live list, so changes the controller makes to its
                // items show directly; the handler also raises CrosstalkPairs when the list
                // parameter is reported changed.
                return _crosstalkSettings.CrosstalkToCompensateList;
            }
        }

        public ObservableCollection<SelectableChannelContainer> SelectableOriginChannels
        {
            get
            {
                return _selectableOriginChannels;
            }
        }

        public ObservableCollection<SelectableChannelContainer> SelectableCrosstalkChannels
        {
            get
            {
                return _selectableCrosstalkChannels;
            }
        }

        public Channel Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                // Compared by reference, so a distinct but equal Channel instance still replaces
                // the value and raises the change.
                if (!ReferenceEquals(_origin, value))
                {
                    _origin = value;
                    OnPropertyChanged("Origin");
                }
            }
        }

        public Channel Affected
        {
            get
            {
                return _affected;
            }
            set
            {
                if (!ReferenceEquals(_affected, value))
                {
                    _affected = value;
                    OnPropertyChanged("Affected");
                }
            }
        }

        public string AddCompensationButtonTooltip
        {
            get
            {
                return _addCompensationButtonTooltip;
            }
            // Set as a side effect of OnAddCompensationCommandCanExecute; it raises on every set,
            // even when the text is the same.
            private set
            {
                _addCompensationButtonTooltip = value;
                OnPropertyChanged("AddCompensationButtonTooltip");
            }
        }

        public CrosstalkReference CrosstalkReference
        {
            get
            {
                // No backing field: the value lives in the settings and is read through the
                // controller each time.
                return _crosstalkSettingsController.GetCrosstalkReference();
            }
            set
            {
                // The setter does not raise CrosstalkReference itself; OnAnalysisParameterChanged
                // raises it when the controller reports the CrosstalkReference parameter as
                // changed.
                _crosstalkSettingsController.SetCrosstalkReference(value);
                IsBasedOnNTCReadOnly = value == CrosstalkReference.DynamicCrosstalkReference;
            }
        }

        public CompensationLimit CompensationLimit
        {
            get
            {
                return _crosstalkSettingsController.GetCompensationLimit();
            }
            set
            {
                // Like CrosstalkReference, notification for this property comes from the
                // change-event branch for CompensationLimit, not from this setter.
                _crosstalkSettingsController.SetCompensationLimit(value);
                IsAllTubesReadOnly = value == CompensationLimit.BasedOnNTC;
            }
        }

        public bool IsBasedOnNTCReadOnly
        {
            get
            {
                return _isBasedOnNTCReadOnly;
            }
            set
            {
                // Raises only when the value actually flips, so the setter calls from OnPrepare
                // and from the enum setters cost nothing when nothing changes.
                if (_isBasedOnNTCReadOnly != value)
                {
                    _isBasedOnNTCReadOnly = value;
                    OnPropertyChanged("IsBasedOnNTCReadOnly");
                }
            }
        }

        public bool IsAllTubesReadOnly
        {
            get
            {
                return _isAllTubesReadOnly;
            }
            set
            {
                if (_isAllTubesReadOnly != value)
                {
                    _isAllTubesReadOnly = value;
                    OnPropertyChanged("IsAllTubesReadOnly");
                }
            }
        }

        public ObservableCollection<CrosstalkTubesPairContainer> ReferenceTubesPairs
        {
            get
            {
                return _referenceTubesPairs;
            }
            // The private setter raises no notification; the contents are kept in step in place by
            // UpdateTubesPairContainers so the bound instance stays the same.
            private set
            {
                _referenceTubesPairs = value;
            }
        }

        public ObservableCollection<CrosstalkTubesPairContainer> NTCTubesPairs
        {
            get
            {
                return _ntcTubesPairs;
            }
            private set
            {
                _ntcTubesPairs = value;
            }
        }

        public ObservableCollection<TubeContainer> TubeSelection
        {
            get
            {
                return _tubeSelection;
            }
        }

        public bool AllowTubeSelection
        {
            get
            {
                // An NTC pair allows tube picking only when the limit is BasedOnNTC, and a
                // reference pair only when the reference is UseColorControlTubes. Example: a
                // reference pair selected under DynamicCrosstalkReference gives false. No
                // selection, or a pair found in neither list, also gives false.
                var allowTubeSelection = false;

                if (NTCTubesPairs.Any(x => x == _selectedCrosstalkPair))
                {
                    if (CompensationLimit == CompensationLimit.BasedOnNTC)
                    {
                        allowTubeSelection = true;
                    }
                }
                else if (ReferenceTubesPairs.Any(x => x == _selectedCrosstalkPair) && CrosstalkReference == CrosstalkReference.UseColorControlTubes)
                {
                    allowTubeSelection = true;
                }

                return allowTubeSelection;
            }
        }

        public string TubeSelectorTooltip
        {
            get
            {
                // Shows a hint only while no pair is selected; once a pair is selected, null
                // removes the tooltip.
                string tooltip = null;

                if (_selectedCrosstalkPair == null)
                {
                    tooltip = Labels.CrosstalkSettingsViewModel_EmptyTubeSelectorTooltip;
                }      

                return tooltip;
            }
        }

        public string TubeSelectorTableHeader
        {
            get
            {
                // Anything not found among the NTC pairs, including no selection, gets the
                // reference header.
                if (NTCTubesPairs.Any(x => x == _selectedCrosstalkPair))
                {
                    return Labels.CrosstalkSettingsViewModel_NTCTubeSelectorHeader;
                }

                return Labels.CrosstalkSettingsViewModel_CrosstalkReferenceTubeSelectorHeader;
            }
        }

        public bool AnyNTCTubesInvalid
        {
            // These two feed warnings and mirror OnCloseCommandCanExecute, which refuses OK while
            // either one would be true.
            get { return NTCTubesPairs.Any(t => !t.IsValid()); }
        }

        public bool AnyReferenceTubesInvalid
        {
            get { return ReferenceTubesPairs.Any(t => !t.IsValid()); }
        }

        public bool HasLoadedCompensationFactor
        {
            get
            {
                return _crosstalkSettingsController.HasLoadedCompensationFactor();
            }
        }

        public CoefficientFactors CoefficientFactors
        {
            get
            {
                // Read through the controller's CrosstalkSettings, not through the
                // _crosstalkSettings field.
                return _crosstalkSettingsController.CrosstalkSettings.LoadedCoefficientFactors;
            }
        }

        public ObservableCollection<CrosstalkPairContainer> AvailableCoefficients
        {
            get
            {
                // Builds a new collection on every read, keeping only coefficients that have a
                // factor; with no loaded factors it returns an empty collection. Example: three
                // coefficients of which one has a factor yield one container.
                var availableCoefficients = new ObservableCollection<CrosstalkPairContainer>();

                if (CoefficientFactors != null)
                {
                    foreach (var coefficient in CoefficientFactors.Coefficients)
                    {
                        if (coefficient.HasFactor())
                        {
                            // The container constructor receives Affected first and Origin second.
                            var availableCoefficient = new CrosstalkPairContainer(coefficient.Affected, coefficient.Origin); 
                            availableCoefficients.Add(availableCoefficient);
                        }
                    }
                }

                return availableCoefficients;
            }
        }
        #endregion

        private void OnAnalysisParameterChanged(DataChangedEventArgs obj)
        {
            // Each changed object is checked twice: once as the settings entity, where each
            // reported parameter name selects one refresh branch and unknown names are ignored,
            // and once as the selected tube pair.
            foreach (var changedObject in obj.DataChangedObjects)
            {
                if (changedObject.Entity == _crosstalkSettings)
                {
                    foreach (var parameter in changedObject.Parameters)
                    {
                        if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.ReferenceTubesPairs))
                        {
                            // Existing containers are kept, so the selected container is still
                            // found by reference in the lists after the sync.
                            UpdateTubesPairContainers(_crosstalkSettingsController.GetReferenceTubesPairs(), ReferenceTubesPairs);
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AnyReferenceTubesInvalid));
                        }
                        else if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.NTCTubes))
                        {
                            UpdateTubesPairContainers(_crosstalkSettingsController.GetNTCTubesPairs(), NTCTubesPairs);
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AnyNTCTubesInvalid));
                        }
                        else if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.CrosstalkToCompensateList))
                        {
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.CrosstalkPairs));
                            // Fresh containers drop the same-channel and cycling-step marks.
                            // Clearing Origin and Affected forces a new selection, which keeps
                            // AddCompensation disabled until both sides are picked again.
                            _selectableOriginChannels = GetSelectableChannelsList();
                            _selectableCrosstalkChannels = GetSelectableChannelsList();
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.SelectableOriginChannels));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.SelectableCrosstalkChannels));
                            Origin = null;
                            Affected = null;
                        }
                        else if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.CrosstalkReference))
                        {
                            // The reference mode affects the reference pairs, so every reference
                            // container's summary and validation are recomputed and the tube rows
                            // are rebuilt for the selected pair.
                            UpdateAndValidateTubeContainer(ReferenceTubesPairs);
                            UpdateTubeSelection();
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.CrosstalkReference));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AllowTubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelectorTableHeader));
                        }
                        else if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.CompensationLimit))
                        {
                            // The compensation limit affects the NTC pairs, so every NTC
                            // container's summary and validation are recomputed before the tube
                            // rows are rebuilt.
                            UpdateAndValidateTubeContainer(NTCTubesPairs);
                            UpdateTubeSelection();
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.CompensationLimit));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AllowTubeSelection));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelectorTableHeader));
                        }
                        else if (parameter == PropertyHelper.GetPropertyName<CrosstalkSettings>(SettingsObjectModel => SettingsObjectModel.LoadedCoefficientFactors))
                        {
                            // The reevaluation after the loop then enables or disables
                            // UnloadFactorsCommand to match.
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(x => x.HasLoadedCompensationFactor));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(x => x.CoefficientFactors));
                            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(x => x.AvailableCoefficients));
                        }
                    }
                }

                // Independent of the settings check: a change to the selected pair's own entity
                // refreshes its summary text and revalidates both its container and its tube rows.
                if (_selectedCrosstalkPair != null && changedObject.Entity == _selectedCrosstalkPair.CrosstalkTubesPair)
                {
                    _selectedCrosstalkPair.Tubes = _tubeIntervalSummaryService.GenerateTubeSelectionSummary(_selectedCrosstalkPair.CrosstalkTubesPair.Tubes);
                    ValidateCrosstalkPairContainer(_selectedCrosstalkPair);
                    ValidateTubeSelection(_selectedCrosstalkPair.CrosstalkTubesPair);
                }
            }

            // Runs once after all changes are handled, so the can-execute states reflect the final
            // state of the batch.
            ReevaluateCommandsCanExecute();
        }

        public MessageBoxResult ShowDialog()
        {

            // Blocks until the dialog closes and passes back the result it closed with.
            return ShowModal();
        }

        /// <summary>
        /// Rebuilds the checkbox rows for the selected pair; with no selection it leaves an empty
        /// collection. It raises no change itself, so callers must raise TubeSelection afterwards.
        /// </summary>
        private void UpdateTubeSelection()
        {
            _tubeSelection = new ObservableCollection<TubeContainer>();

            if (_selectedCrosstalkPair != null)
            {
                var tubes = _crosstalkSettingsController.GetTubes();
                // Tubes whose sample is NotInUse get no row.
                var analysisTubes = tubes.Where(tube => tube.Sample.SampleType != SampleType.NotInUse);

                foreach (var tube in analysisTubes)
                {
                    // A row starts checked when the pair's tube list already holds that tube,
                    // compared with ==.
                    var isChecked = _selectedCrosstalkPair.CrosstalkTubesPair.Tubes.Any(t => t == tube);

                    // Each row gets the controller and the pair, so toggling a row can act on the
                    // pair without going through this view model.
                    _tubeSelection.Add(new TubeContainer(_crosstalkSettingsController, _selectedCrosstalkPair.CrosstalkTubesPair, tube, isChecked));
                }

                // Validates at once so the new rows show the pair's current errors.
                ValidateTubeSelection(_selectedCrosstalkPair.CrosstalkTubesPair);
            }
        }

        /// <summary>
        /// Copies the pair-level validation results onto every tube row under the IsChecked
        /// property, so one pair error marks all rows. Needs _tubeSelection to be built, which
        /// UpdateTubeSelection does whenever a pair is selected.
        /// </summary>
        private void ValidateTubeSelection(CrosstalkTubesPair crosstalkTubesPair)
        {
            var validationResult = crosstalkTubesPair.Validate();
            foreach (var tubeContainer in _tubeSelection)
            {
                // Clears the row with null first, so a pair that has become valid removes earlier
                // marks.
                tubeContainer.SetExternalValidationResult(this, null);
                foreach (var result in validationResult)
                {
                    var results = new ValidationResults();
                    results.AddResult(new ValidationResult(result.Message, tubeContainer, "IsChecked", result.Tag, result.Validator));
                    tubeContainer.SetExternalValidationResult(this, results);
                }
            }
            // Both flags are raised because the pair may belong to either list.
            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AnyNTCTubesInvalid));
            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AnyReferenceTubesInvalid));
        }

        /// <summary>
        /// Called with the container the user picked. The rows are rebuilt only for a different
        /// pair, but the four dependent properties are raised every time, so picking the same pair
        /// again still refreshes the bindings.
        /// </summary>
        public void SetSelectedCrosstalkPair(CrosstalkTubesPairContainer sender)
        {
            if (_selectedCrosstalkPair != sender)
            {
                _selectedCrosstalkPair = sender;
                UpdateTubeSelection();
            }

            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelection));
            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelectorTooltip));
            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.AllowTubeSelection));
            OnPropertyChanged(PropertyHelper.GetPropertyName<CrosstalkSettingsViewModel>(CSVM => CSVM.TubeSelectorTableHeader));
        }

        private void ValidateCrosstalkPairContainer(CrosstalkTubesPairContainer container)
        {
            var tubesPairValidation = container.CrosstalkTubesPair.Validate();
            // An empty result clears this view model's error on the container.
            if (tubesPairValidation.Count == 0)
            {
                container.SetExternalValidationResult(this, null);
            }
            else
            {
                // Only the first validation result is shown, attached to the container's Tubes
                // property.
                var tubeCountValidation = tubesPairValidation.First();
                var validationResults = new ValidationResults();

                validationResults.AddResult(new ValidationResult(tubeCountValidation.Message, container, PropertyHelper.GetPropertyName<CrosstalkTubesPairContainer>(x => x.Tubes), tubeCountValidation.Tag, tubeCountValidation.Validator));
                container.SetExternalValidationResult(this, validationResults);
            }

        }

        private void UpdateAndValidateTubeContainer(IEnumerable<CrosstalkTubesPairContainer> tubesPairContainers)
        {
            // Recomputes summary text and validation for every container, iterating a copy of the
            // sequence.
            foreach (var tubesPairContainer in tubesPairContainers.ToList())
            {
                tubesPairContainer.Tubes = _tubeIntervalSummaryService.GenerateTubeSelectionSummary(tubesPairContainer.CrosstalkTubesPair.Tubes);
                ValidateCrosstalkPairContainer(tubesPairContainer);
            }
        }

        /// <summary>
        /// Syncs the containers with the model's pairs without replacing kept containers. Example:
        /// model pairs P1 and P2 with containers for P1 and P3 adds a container for P2 at the end,
        /// removes the one for P3 and keeps the P1 container object.
        /// </summary>
        private void UpdateTubesPairContainers(IList<CrosstalkTubesPair> objectModelReferenceTubesPair, IList<CrosstalkTubesPairContainer> tubePairsContainers)
        {
            foreach (var tubesPair in objectModelReferenceTubesPair)
            {
                if (!tubePairsContainers.Any(c => c.CrosstalkTubesPair == tubesPair))
                {
                    // New containers are summarised and validated before being added, so they
                    // never appear without their error state.
                    var referenceTubesPairContainer = new CrosstalkTubesPairContainer(tubesPair) { Tubes = _tubeIntervalSummaryService.GenerateTubeSelectionSummary(tubesPair.Tubes) };
                    ValidateCrosstalkPairContainer(referenceTubesPairContainer);
                    tubePairsContainers.Add(referenceTubesPairContainer);
                }
            }

            // Walks a copy because containers are removed from the list being iterated.
            foreach (var tubeContainer in tubePairsContainers.ToList())
            {
                if (!objectModelReferenceTubesPair.Contains(tubeContainer.CrosstalkTubesPair))
                {
                    tubePairsContainers.Remove(tubeContainer);

                }
            }
        }

        /// <summary>
        /// Marks rows that cannot pair with the channel just picked, on the opposite side's list.
        /// </summary>
        private void UpdateSelectableChannelProperties(Channel selectedChannel, bool originSelected)
        {
            // Picking an origin marks the crosstalk list and picking a crosstalk channel marks the
            // origin list; the list the choice came from is left unchanged.
            IList<SelectableChannelContainer> channelsList = originSelected ? SelectableCrosstalkChannels : SelectableOriginChannels;
            foreach (var channel in channelsList)
            {
                // Every row is reset first so marks from a previous selection do not linger; the
                // tooltip falls back to the multiple-acquisitions text or empty.
                channel.DifferentCyclingStepSelected = false;
                channel.SameChannelSelected = false;
                channel.Tooltip = channel.HasMultipleAcquisitions ? Labels.CrosstalkSettingsView_MultipleAcquisitions_Tooltip : string.Empty;
            }

            foreach (var channelToUpdate in channelsList)
            {
                // The same channel on the other side is marked and skips the group check.
                if (channelToUpdate.Channel.Equals(selectedChannel))
                {
                    channelToUpdate.SameChannelSelected = true;
                    channelToUpdate.Tooltip = Labels.CrossTalkSettingsView_SameChannelSelected_Tooltip;
                    continue;
                }

                foreach (ChannelCollection channels in _compatibleChannelsList)
                {
                    // Example: with groups {A, B} and {C}, picking A as origin leaves B unmarked
                    // and marks C as a different cycling step, because {A, B} holds A but not C.
                    // If the selected channel is in several groups, a channel missing from any one
                    // of them is marked.
                    if (channels.Any(a=> a.Equals(selectedChannel)) && !channels.Any(a=>  a.Equals(channelToUpdate.Channel)))
                    {
                        channelToUpdate.DifferentCyclingStepSelected = true;
                        channelToUpdate.Tooltip = Labels.CrossTalkSettingsView_DifferentCyclingStep_Tooltip;
                    }
                }
            }
        }

        private void SetMultipleAcquisitionsStatus(SelectableChannelContainer channel)
        {
            // Asks the controller whether the channel was acquired more than once.
            channel.HasMultipleAcquisitions = _crosstalkSettingsController.IsAcquiredMoreThanOnce(channel.Channel);
            channel.Tooltip = channel.HasMultipleAcquisitions ? Labels.CrosstalkSettingsView_MultipleAcquisitions_Tooltip : string.Empty;
        }

        private ObservableCollection<SelectableChannelContainer> GetSelectableChannelsList()
        {
            var selectableChannelsList = new ObservableCollection<SelectableChannelContainer>();
            IList<Channel> channels = _crosstalkSettingsController.GetChannels();
            // Where is deferred, so each channel is tested against the list as it stands when
            // enumeration reaches it; a channel equal to one already added is skipped. Example:
            // channels A, B, A give two rows.
            var distinctChannels = channels.Where(acquisition => !selectableChannelsList.Any(x => x.Channel.Equals(acquisition)));
            foreach (var fullChannel in distinctChannels)
            {
                var reducedChannel = new SelectableChannelContainer(fullChannel);
                SetMultipleAcquisitionsStatus(reducedChannel);
                selectableChannelsList.Add(reducedChannel);
            }
            return selectableChannelsList;
        }

        /// <summary>
        ///   Create commands
        /// </summary>
        private void CreateLocalCommands()
        {
            // Only AddCompensation and UnloadFactors get can-execute delegates; the other four are
            // built without one. These commands must exist before ReevaluateCommandsCanExecute
            // runs, since it raises CanExecuteChanged on two of them.
            SelectOriginCommand = new RalsatraParameterCommand<Channel>(this, OnExecuteSelectOriginCommand);
            SelectCrosstalkCommand = new RalsatraParameterCommand<Channel>(this, OnExecuteSelectCrosstalkCommand);
            RemoveCompensationCommand = new RalsatraParameterCommand<CrosstalkPair>(this, OnRemoveCompensationCommand);
            LoadFactorsCommand = new RalsatraCommand(this, OnLoadFactorsCommand);
            AddCompensationCommand = new RalsatraCommand(this, OnAddCompensationCommand, OnAddCompensationCommandCanExecute);
            UnloadFactorsCommand = new RalsatraCommand(this, OnUnloadFactorsCommand, OnUnloadFactorsCommandCanExecute);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            // Close is rechecked too because its OK path depends on tube pair validity.
            CloseCommand.RaiseCanExecuteChanged();
            _addCompensationCommand.RaiseCanExecuteChanged();
            _unloadFactorsCommand.RaiseCanExecuteChanged();
        }

        public RalsatraParameterCommand<Channel> SelectCrosstalkCommand
        {
            get
            {
                return _setCrosstalkChannelCommand;
            }
            private set
            {
                _setCrosstalkChannelCommand = value;
            }
        }

        private void OnExecuteSelectCrosstalkCommand(Channel channel)
        {   
            // Sets the affected side, marks clashes in the origin list, then refreshes command
            // states so AddCompensation reflects the new pair.
            Affected = channel;
            UpdateSelectableChannelProperties(channel, false);
            ReevaluateCommandsCanExecute();
        }

        public RalsatraParameterCommand<Channel> SelectOriginCommand
        {
            get
            {
                return _setOriginChannelCommand;
            }
            private set
            {
                _setOriginChannelCommand = value;
            }
        }

        private void OnExecuteSelectOriginCommand(Channel channel)
        {   
            // Mirrors the crosstalk selection: sets the origin and marks clashes in the crosstalk
            // list.
            Origin = channel;
            UpdateSelectableChannelProperties(channel, true);
            ReevaluateCommandsCanExecute();
        }

        public RalsatraCommand AddCompensationCommand
        {
            get
            {
                return _addCompensationCommand;
            }
            private set
            {
                _addCompensationCommand = value;
            }
        }

        private bool OnAddCompensationCommandCanExecute(EmptyCommandArgument emptyCommandArgument)
        {
            // Clears the tooltip on every evaluation so a stale reason never stays shown.
            AddCompensationButtonTooltip = null;
            var addAsignment = (CrosstalkSettings != null && Origin != null && Affected != null);
            // The existence check goes to the controller even while Origin or Affected is still
            // null.
            if ((CrosstalkSettings != null && _crosstalkSettingsController.CrosstalkToCompensateExists(Origin, Affected)))
            {
                AddCompensationButtonTooltip = Labels.AddCompensationButton_Tooltip;
                addAsignment = false;
            }

            // Checked only while adding is still allowed, so a pair that already exists keeps the
            // duplicate tooltip rather than the same-channel one.
            if (addAsignment && Origin.Equals(Affected))
            {
                AddCompensationButtonTooltip = Labels.AddCompensationButton_PairAreSame_Tooltip;
                addAsignment = false;
            }

            return addAsignment;
        }

        private void OnAddCompensationCommand(EmptyCommandArgument emptyCommandArgument)
        {
            // The resulting list change comes back through OnAnalysisParameterChanged, which
            // rebuilds the channel lists and clears Origin and Affected.
            _crosstalkSettingsController.AddCrosstalkToCompensate(Origin, Affected);
            ReevaluateCommandsCanExecute();
        }

        public RalsatraParameterCommand<CrosstalkPair> RemoveCompensationCommand
        {
            get
            {
                return _removeCompensationCommand;
            }
            private set
            {
                _removeCompensationCommand = value;
            }
        }

        private void OnRemoveCompensationCommand(CrosstalkPair crosstalkPair)
        {
            // A null parameter does nothing.
            if (crosstalkPair != null)
            {
                _crosstalkSettingsController.RemoveCrosstalkToCompensate(crosstalkPair);
                ReevaluateCommandsCanExecute();
            }
        }

        public RalsatraCommand LoadFactorsCommand
        {
            get
            {
                return _loadFactorsCommand;
            }
            private set
            {
                _loadFactorsCommand = value;
            }
        }

        /// <summary>
        /// Resolves a new load dialog from the container and gives it the compatible channel
        /// groups. The method is async void, so any exception after the await surfaces on the UI
        /// context rather than to a caller.
        /// </summary>
        private async void OnLoadFactorsCommand(EmptyCommandArgument args)
        {
            var viewModel = Container.Resolve<ILoadCompensationFactorsViewModel>(); 
            viewModel.Initialize(_compatibleChannelsList);
            if (viewModel.ShowDialog() == MessageBoxResult.OK)
            {
                // Lets the UI process pending events after the dialog closes and before the
                // factors are applied.
                await _uiService.DoEventsAsync();
                // Any result other than OK leaves the loaded factors unchanged.
                _crosstalkSettingsController.SetCompensationFactors(viewModel.GetCoefficientFactors());
            }
        }

        public RalsatraCommand UnloadFactorsCommand
        {
            get
            {
                return _unloadFactorsCommand;
            }
            private set
            {
                _unloadFactorsCommand = value;
            }
        }

        private void OnUnloadFactorsCommand(EmptyCommandArgument args)
        {
            var messageDialog = Container.Resolve<IConfirmationDialogViewModel>();
            // Unloads only after the user confirms with OK; the flags and command states update
            // when the controller reports LoadedCoefficientFactors as changed.
            var result = messageDialog.ShowConfirmation(new RalsatraMessage(MessageKeys.CrosstalkSettingsView_UnloadConfirmation), Labels.CrosstalkSettingsView_UnloadFactors_hdr);
            if (result == MessageBoxResult.OK)
            {
                _crosstalkSettingsController.UnloadCompensationFactors();
            }
        }

        private bool OnUnloadFactorsCommandCanExecute(EmptyCommandArgument args)
        {
            // Enabled only while factors are loaded.
            return HasLoadedCompensationFactor;
        }

        protected override void OnCloseCommandExecute(MessageBoxResult @result)
        {
            // Closes for any result; whether OK is permitted at all is decided by
            // OnCloseCommandCanExecute.
            Close();
        }
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // OK is refused while any NTC or reference pair is invalid; Cancel or any other result
            // is always allowed.
            if (result == MessageBoxResult.OK)
            {
                return NTCTubesPairs.All(x => x.IsValid()) && ReferenceTubesPairs.All(x => x.IsValid());
            }
            return true;
        }
    }
}
