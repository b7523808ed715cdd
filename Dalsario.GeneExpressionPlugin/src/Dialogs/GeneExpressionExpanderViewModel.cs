/*
 * Backs an expander where the user picks reference-gene targets, a calibrator sample and
 * efficiency options for a gene-expression analysis, with every read and write going through an
 * IGeneExpressionAnalysisController. Initialize must run before OnPrepare, because the
 * subscription filters and the first list rebuild dereference _controller and _analysis.
 * Event-aggregator events from the controller rebuild the target list or re-raise change
 * notifications, and OnRelease removes those subscriptions. The _changeInternally flag is shared
 * by UpdateRefGeneAllCheckBox, the AllRefGeneTargetsSelected setter and UpdateRefGeneSelection. It
 * lets the tri-state "all" box follow the individual selections without pushing a selection back
 * to every target.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.GeneExpressionPlugin.Common;
using Dalsario.GeneExpressionPlugin.Common.Events;
using Dalsario.GeneExpressionPlugin.Common.Services;
using Dalsario.GeneExpressionPlugin.Controller;
using Dalsario.GeneExpressionPlugin.DataTypes;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.GeneExpressionPlugin.ObjectModel.DataTypes;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    [HasSelfValidation]
    public class GeneExpressionExpanderViewModel : DalsarioViewModelBase, IGeneExpressionExpanderViewModel
    {
        /// <summary>
        /// Set only by Initialize and null until then; most members below dereference these without
        /// a null check.
        /// </summary>
        private GeneExpressionAnalysis _analysis;
        private IGeneExpressionAnalysisController _controller;
        /// <summary>
        /// Readonly and changed in place (Add/Remove), so the view keeps bound to one collection
        /// instance across rebuilds.
        /// </summary>
        private readonly ObservableCollection<GeneExpressionSelectableTarget> _referenceGeneTargets;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUIService _uiService;
        /// <summary>
        /// Returned through InterestedObjects; after Initialize it holds only the analysis'
        /// GeneExpressionSettings, and before Initialize it is null.
        /// </summary>
        private List<ValidationBase> _interestedObjects;
        private bool _isReferenceGeneDefinedAndAssigned;
        /// <summary>
        /// Tri-state value of the "all" box: true when every entry is selected, false when none is
        /// (or the list is empty), null when the entries are mixed.
        /// </summary>
        private bool? _allRefGeneTargetsSelected;
        /// <summary>
        /// True only while UpdateRefGeneAllCheckBox assigns AllRefGeneTargetsSelected, so the
        /// setter keeps a null value and skips pushing selections to the controller.
        /// </summary>
        private bool _changeInternally;
        private SelectableTarget _selectableTarget;
        private IQuantificationAnalysisControllerBase _analysisController;
        private RalsatraParameterCommand<SelectableTarget> _selectReferenceGeneCommand;
        private RalsatraCommand _defineEfficiencyCommand;

        public GeneExpressionExpanderViewModel
            (
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IUIService uiService
            )
            : base(container, eventAggregator)
        {
            DisplayName = Dalsario.GeneExpressionPlugin.Resources.Labels.Analysis_GeneExpressionExpander;

            _eventAggregator = eventAggregator;
            _uiService = uiService;

            // Commands are created here so they are non-null before any binding reads them.
            CreateLocalCommands();

            _referenceGeneTargets = new ObservableCollection<GeneExpressionSelectableTarget>();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // The filter compares the event's ControllerId with _controller.UniqueId at publish
            // time, so only this analysis' controller triggers a rebuild; passing false keeps the
            // subscriber by weak reference.
            _eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(OnTargetSettingsChangedByController, ThreadOption.PublisherThread, false, args => args.ControllerId == _controller.UniqueId);
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Subscribe(OnAnalysisParameterChanged);
            // Tube events are filtered by the experiment controller's id, not the analysis
            // controller's id.
            _eventAggregator.GetEvent<TubeInformationChangedEvent>().Subscribe(OnTubeInformationChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == _controller.ExperimentControllerId);

            // The list is rebuilt first so the "all" box below is derived from current entries.
            UpdateTargetsWithRefGenes();
            UpdateRefGeneAllCheckBox();
        }

        protected override void OnRelease()
        {
            _eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(OnTargetSettingsChangedByController);
            _eventAggregator.GetEvent<AnalysisParameterDataChangedEvent>().Unsubscribe(OnAnalysisParameterChanged);
            _eventAggregator.GetEvent<TubeInformationChangedEvent>().Unsubscribe(OnTubeInformationChanged);

            base.OnRelease();
        }

        #region public properties
        public bool IsGeneExpressionInvalid
        {
            get
            {
                // Before Initialize there is no analysis to check, so the view is told nothing is
                // invalid.
                if (_analysis == null)
                {
                    return false;
                }
                return !_controller.AreGeneExpressionParametersValid();
            }
        }

        public bool UseDefaultEfficiency
        {
            get
            {
                return _controller.GetUseDefaultEfficiency();
            }
            set
            {
                // Comparing with the controller's current value means a binding that writes back
                // the same value starts no dialog and no asynchronous call.
                var oldValue = _controller.GetUseDefaultEfficiency();
                if (oldValue == value)
                {
                    //No action required, because nothing changes.
                    return;
                }

                // Only switching to the default efficiency prompts, and only if at least one
                // efficiency has a value; e.g. values {null, 1.95} give Any = true and show the
                // warning, while {null, null} switch silently.
                if (value && _controller.GetAllEfficiencies().Any(x => x.EfficiencyValue != null))
                {
                    //Some efficiencies are already defined => Need to warn the user.
                    var warningDialogViewModel = Container.Resolve<IWarningDialogViewModel>();
                    var ralsatraMessage = new RalsatraMessage(Dalsario.GeneExpressionPlugin.Resources.Messages.MessageKeys.GeneExpressionExpander_DiscardEfficiencies);

                    var messageBoxResult = warningDialogViewModel.ShowWarning(ralsatraMessage, Dalsario.Infrastructure.Resources.Labels.Warning);
                    // Any result other than OK leaves the controller's setting unchanged.
                    if (messageBoxResult != MessageBoxResult.OK)
                    {
                        return;
                    }
                }

                // The call is not awaited; the view re-reads UseDefaultEfficiency when
                // OnAnalysisParameterChanged sees a settings change naming that property.
                _controller.SetUseDefaultEfficiencyAsync(value);
            }
        }

        public ObservableCollection<Sample> ExperimentSamples
        {
            get
            {
                return _controller.GetExperimentSamples();
            }
        }

        public Sample CalibratorSample
        {
            get
            {
                return _controller.GetCalibratorSample();
            }

            set
            {
                // Validation and notifications run right after the asynchronous call is started,
                // without waiting for it.
                _controller.SetCalibratorSampleAsync(value);
                UpdateIsGeneExpressionInvalid();
            }
        }

        public bool IsReferenceGeneDefinedAndAssigned
        {
            get { return _isReferenceGeneDefinedAndAssigned; }
            set
            {
                // IsGeneExpressionInvalid is re-announced together with this flag so the view
                // refreshes both.
                if (_isReferenceGeneDefinedAndAssigned != value)
                {
                    _isReferenceGeneDefinedAndAssigned = value;
                    OnPropertyChanged("IsReferenceGeneDefinedAndAssigned");
                    OnPropertyChanged("IsGeneExpressionInvalid");
                }
            }
        }

        public bool ExperimentContainsSample
        {
            // Evaluated from the controller's sample list on each read; OnTubeInformationChanged
            // re-announces it.
            get { return ExperimentSamples.Any(); }
        }

        public ObservableCollection<GeneExpressionSelectableTarget> ReferenceGeneTargets
        {
            get { return _referenceGeneTargets; }
        }

        public SelectableTarget SelectableTarget
        {
            get { return _selectableTarget; }
            set { _selectableTarget = value; }
        }

        public IQuantificationAnalysisControllerBase AnalysisController
        {
            get { return _analysisController; }
            set { _analysisController = value; }
        }

        public string DefineEfficiencyCommandTooltip
        {
            get
            {
                // The tooltip text appears only when no efficiency has a value; e.g. {null, null}
                // yields the label, {1.9, null} yields null, which shows no tooltip.
                var efficienciesNotDefined = _analysis.GeneExpressionSettings.Efficiencies.All(x => x.EfficiencyValue == null);
                return efficienciesNotDefined ? Dalsario.GeneExpressionPlugin.Resources.Labels.CustomEfficiency_NoEfficiencyDefined : null;
            }
        }

        public Style ButtonDefineEfficiencyStyle
        {
            get
            {
                // Returns the invalid style as soon as any efficiency is missing, so {1.9, null}
                // gets the invalid style even though the tooltip above is null.
                foreach (Efficiency efficiency in _analysis.GeneExpressionSettings.Efficiencies)
                {
                    if (efficiency.EfficiencyValue == null)
                    {
                        return _uiService.GetInvalidButtonStylePB19();
                    }
                }
                return _uiService.GetValidButtonStylePB19();
            }
        }

        protected override IReadOnlyCollection<ValidationBase> InterestedObjects
        {
            get { return _interestedObjects; }
        }
        #endregion

        /// <summary>
        /// Initializes the specified analysis.
        /// </summary>
        public void Initialize(GeneExpressionAnalysis analysis, IGeneExpressionAnalysisController controller)
        {
            _analysis = analysis;
            _controller = controller;
            // Only the settings object is handed to the validation base as an object of interest.
            _interestedObjects = new List<ValidationBase> {_analysis.GeneExpressionSettings};
        }

        public virtual bool? AllRefGeneTargetsSelected
        {
            get { return _allRefGeneTargetsSelected; }
            set
            {
                // A value set from outside is coerced so null becomes false, which means a click
                // never leaves the box indeterminate; only the internal sync can store null.
                _allRefGeneTargetsSelected = _changeInternally ? value : value.GetValueOrDefault();

                //Select/Deselect all reference genes
                UpdateRefGeneSelection(_allRefGeneTargetsSelected);
                // Runs in both the internal and the external case, so the selection error is
                // refreshed each time the box changes.
                ValidateTargetsSelection();

                OnPropertyChanged("CheckBoxStyle");
            }
        }

        #region Private methods used for controller commands
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        //Because "OnPropertyChanged" is safe and necessary to use here.
        private void UpdateTargetsWithRefGenes()
        {
            // Remove targets that are not in the Experiment, also any additional selection is not specified.
            var filteredTargets = _controller.GetFilteredTargets().Where(t => t.TargetType == TargetType.Test);
            // Entries whose target is no longer offered are dropped; the ToList copy before
            // removing avoids changing the collection while it is enumerated.
            ReferenceGeneTargets.ToList().Where(t => filteredTargets.All(r => r != t.Target)).ToList().ForEach(t => ReferenceGeneTargets.Remove(t));

            //Add additional targets to the List and add an bool value for each element to decide if its selected or not
            foreach (Target filteredTarget in filteredTargets.Where(filteredTarget => ReferenceGeneTargets.All(t => (t.Target != filteredTarget)))) 
                {
                    ReferenceGeneTargets.Add(new GeneExpressionSelectableTarget(filteredTarget));   
                }

            // Entries are only ever checked here, never unchecked: an entry whose target is not
            // among the settings' reference genes keeps whatever state it had.
            if (_analysis.GeneExpressionSettings.ReferenceGenes.Count > 0)
            {
                foreach (Target refGeneTarget in _analysis.GeneExpressionSettings.ReferenceGenes)
                {
                    foreach (GeneExpressionSelectableTarget geneInTarget in ReferenceGeneTargets)
                    {
                        if (refGeneTarget == geneInTarget.Target)
                        {
                            geneInTarget.IsSelected = true;
                        }
                    }
                }
            }

            // Becomes true whenever at least one Test target is listed, regardless of which
            // entries are selected.
            IsReferenceGeneDefinedAndAssigned = !(ReferenceGeneTargets.Count == 0);
        }

        private void OnTubeInformationChanged(ControllerIdArgument obj)
        {
            // Re-announces the sample properties so the view reads the controller's sample list
            // again after tube data changed.
            OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.ExperimentSamples));
            OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.ExperimentContainsSample));
        }

        private async void OnTargetSettingsChangedByController(ControllerIdArgument obj)
        {
            // The rebuild runs only after the UI service's awaited call completes, on the
            // continuation of this async handler.
            await _uiService.DoEventsAsync();
            UpdateTargetsWithRefGenes();
            UpdateRefGeneAllCheckBox();

            // When default efficiency is on and a reference-gene target lacks an efficiency, it is
            // turned off; because the new value is false, the setter shows no warning and just
            // calls SetUseDefaultEfficiencyAsync(false).
            if (UseDefaultEfficiency)
            {
                //Check whether some efficiencies are undefined
                if (_controller.HasAnyReferenceGeneTargetNoEfficiencyDefined())
                {
                    UseDefaultEfficiency = false;
                }
            }
        }

        private void UpdateRefGeneSelection(bool? valueOrDefault)
        {
            if (_changeInternally)
            {
                return;
            }

            // Equivalent to valueOrDefault == true; both false and null take the deselect branch.
            if (valueOrDefault.GetValueOrDefault() && valueOrDefault != null)
            {
                foreach (var selectableTarget in _referenceGeneTargets)
                {
                    selectableTarget.IsSelected = true;
                    // Each entry is pushed to the controller separately, one asynchronous call per
                    // target.
                    _controller.UpdateReferenceGenesAsync(selectableTarget);
                }
            }
            else
            {
                foreach (var selectableTarget in _referenceGeneTargets)
                {
                    selectableTarget.IsSelected = false;
                    _controller.UpdateReferenceGenesAsync(selectableTarget);
                }
            }
        }

        /// <summary>
        ///     adjustment of the all-check-box
        /// </summary>
        private void UpdateRefGeneAllCheckBox()
        {
            var containsTrue = false;
            var containsFalse = false;
            // Scans every entry; e.g. [selected, unselected] sets both flags (indeterminate),
            // [selected, selected] only containsTrue (all), and an empty list neither (none).
            foreach (var selectableTarget in _referenceGeneTargets)
            {
                if (!selectableTarget.IsSelected)
                {
                    containsFalse = true;
                }
                else
                {
                    containsTrue = true;
                }
            }

            // The flag makes the setter keep null and keeps UpdateRefGeneSelection from
            // overwriting entries; the setter's validation still runs.
            _changeInternally = true;

            if (containsTrue & containsFalse)
            {
                //Indeterminate
                AllRefGeneTargetsSelected = null;
            }
            else if (containsTrue & !containsFalse)
            {
                //All are selected
                AllRefGeneTargetsSelected = true;
            }
            else
            {
                //None is selected
                AllRefGeneTargetsSelected = false;
            }

            // Reset so later assignments from the view apply to all entries again.
            _changeInternally = false;
        }

        private void OnAnalysisParameterChanged(DataChangedEventArgs args)
        {
            foreach (ChangedObject changedObject in args.DataChangedObjects)
            {
                // Changed objects without an entity carry nothing to match, so they are skipped.
                if (changedObject.Entity == null)
                {
                    continue;
                }

                if (changedObject.Entity is GeneExpressionSettings)
                {
                    // Only the first parameter is compared, treating it as the name of the changed
                    // settings property.
                    if (changedObject.Parameters[0] == PropertyHelper.GetPropertyName((GeneExpressionSettings x) => x.UseDefaultEfficiency) ||
                        changedObject.Parameters[0] == PropertyHelper.GetPropertyName((GeneExpressionSettings x) => x.Efficiencies))
                    {
                        // Both efficiency properties are re-announced because either settings
                        // property affects the checkbox and the button style.
                        OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.UseDefaultEfficiency));
                        OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.ButtonDefineEfficiencyStyle));
                    }

                    if (changedObject.Parameters[0] == PropertyHelper.GetPropertyName((GeneExpressionSettings x) => x.CalibratorSample))
                    {
                        OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.CalibratorSample));
                        OnPropertyChanged(PropertyHelper.GetPropertyName((GeneExpressionExpanderViewModel x) => x.IsGeneExpressionInvalid));
                    }
                }

                // Runs for every non-null changed object, whatever its type, so the efficiency
                // command's CanExecute follows UseDefaultEfficiency.
                ReevaluateCommandsCanExecute();
            }
        }
        #endregion

        #region private validation methods
        protected override bool IsValidationActive()
        {
            // Validation is always on for this view model.
            return true;
        }

        private void ValidateTargetsSelection()
        {
            // Starts true and is cleared by the first selected entry; an empty list therefore
            // leaves it true and raises the error.
            bool allGeneTargetsNotSelected = true;
            ValidationResults validationResults = new ValidationResults();


            foreach (GeneExpressionSelectableTarget refGene in ReferenceGeneTargets)
            {
                if (refGene.IsSelected)
                {
                    allGeneTargetsNotSelected = false;
                    break;
                }
            }

            if (allGeneTargetsNotSelected)
            {
                // The error is tied to the whole ReferenceGeneTargets collection and the
                // IsSelected property name.
                validationResults.AddResult(
                                            new ValidationResult(new RalsatraMessage(
                                                                     Dalsario.GeneExpressionPlugin.Resources.Errors.MessageKeys.GeneExpressionExpander_Checkboxes_noRefGeneSelected),
                                                                 ReferenceGeneTargets,
                                                                 PropertyHelper.GetPropertyName((SelectableTarget x) => x.IsSelected),
                                                                 null, null));
            }
            
            // Every entry gets the same results object, so all checkboxes show the error together,
            // and an empty result clears an earlier error once one entry is selected.
            foreach (var refGeneTarget in ReferenceGeneTargets)
            {
                refGeneTarget.SetExternalValidationResult(this, validationResults);
            }

            UpdateIsGeneExpressionInvalid();
        }
        #endregion

        /// <summary>
        /// Updates the relevant Properties when the GeneExpressionSettings has been changed
        /// </summary>
        private void UpdateIsGeneExpressionInvalid()
        {
            this.Validate();

            // Raised after Validate so the view reads the validity state that validation just
            // produced.
            OnPropertyChanged("IsGeneExpressionInvalid");
            OnPropertyChanged("IsReferenceGeneSelected");
        }

        public RalsatraParameterCommand<SelectableTarget> SelectReferenceGeneCommand
        {
            get { return _selectReferenceGeneCommand; }
            protected set { _selectReferenceGeneCommand = value; }
        }

        public RalsatraCommand DefineEfficiencyCommand
        {
            get { return _defineEfficiencyCommand; }
            private set { _defineEfficiencyCommand = value; }
        }

        private void CreateLocalCommands()
        {
            DefineEfficiencyCommand = new RalsatraCommand(this, OnDefineEfficiencyCommand, OnDefineEfficiencyCommandCanExecute);
            // The reference-gene command has no can-execute check and is always enabled.
            SelectReferenceGeneCommand = new RalsatraParameterCommand<SelectableTarget>(this, OnSelectReferenceGeneCommand);
        }

        #region private commands

        private void OnSelectReferenceGeneCommand(SelectableTarget selectedTarget)
        {
            // The "all" box is recomputed from the entries' current IsSelected values before the
            // chosen target is sent to the controller and the selection is validated.
            UpdateRefGeneAllCheckBox();
            _controller.UpdateReferenceGenesAsync(selectedTarget);
            ValidateTargetsSelection();
        }

        private void OnDefineEfficiencyCommand(EmptyCommandArgument args)
        {
            var customEfficiencyViewModel = Container.Resolve<ICustomEfficiencyViewModel>();
            customEfficiencyViewModel.UseSameEfficiencyForAllTargets = _controller.UseSameEfficiencyForAllTargets;
            // The dialog gets the current values as a dictionary keyed by target; a target
            // appearing twice would make ToDictionary throw.
            customEfficiencyViewModel.SetEfficiencies(_controller.GetAllEfficiencies().ToDictionary(x => x.Target, x => x.EfficiencyValue));

            // Only OK saves the shared-efficiency flag and the edited values; any other result
            // leaves the controller unchanged.
            if (customEfficiencyViewModel.ShowModalDialog() == MessageBoxResult.OK)
            {
                //User accept values => Save Custom efficiency values
                _controller.UseSameEfficiencyForAllTargets = customEfficiencyViewModel.UseSameEfficiencyForAllTargets;
                _controller.SetEfficiencies(customEfficiencyViewModel.GetEditedEfficiencies());
            }

            // Raised whether or not the dialog was accepted, so the button style is re-read either
            // way.
            OnPropertyChanged("ButtonDefineEfficiencyStyle");
        }

        private bool OnDefineEfficiencyCommandCanExecute(EmptyCommandArgument args)
        {
            return !UseDefaultEfficiency; //cannot open this window if UseDefaultEfficiency is set to True
        }
        #endregion

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Raised after the base re-evaluation so the efficiency button enables or disables as
            // UseDefaultEfficiency changes.
            DefineEfficiencyCommand.RaiseCanExecuteChanged();
        }
    }
}
