#region using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.Infrastructure.Utility;
using Dalsario.ObjectModel.Experiment;

#endregion

namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// The <see cref="AnalysisParametersViewModel"/> class is a base class for the analysis parameter View model.
    /// </summary>
    [HasSelfValidation]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "RC: DALSARIO-2961")]
    public partial class AnalysisParametersViewModel : ViewModelBase, IAnalysisParametersViewModel
    {
        /// <summary>
        /// The control readonly binding property.
        /// True if control must be readonly.
        /// </summary>
        private bool _calibratorSampleReadOnly;

        /// <summary>
        /// The _isAnalysisValid binding backing
        /// field.
        /// </summary>
        private bool _isAnalysisValid;

        /// <summary>
        /// The _filterTypes binding backing
        /// field.
        /// </summary>
        private ObservableCollection<Filter> _filterTypes;

        /// <summary>
        /// True if filtering is enabled.
        /// </summary>
        private bool _isFiltering;

        /// <summary>
        /// The _selectedTarget binding backing
        /// field.
        /// </summary>
        private Target _selectedTarget;

        /// <summary>
        /// The selected target name field.
        /// </summary>
        private string _selectedTargetName;

        /// <summary>
        /// The _selectedCurveType binding backing
        /// field.
        /// </summary>
        private CurveType _selectedCurveType;

        /// <summary>
        /// Holds a reference to the current
        /// <see cref="IQuantificationAnalysisControllerBase"/>.
        /// </summary>
        private IQuantificationAnalysisControllerBase _analysisController;

        /// <summary>
        /// This private field holds to the Analysism for which the
        /// normalization will be performed.
        /// </summary>
        private BasicQuantificationAnalysisBase _analysis;

        /// <summary>
        /// This private field holds the normalization settings for the target
        /// selected.
        /// </summary>
        private NormalizationSettings _normalizationSettings;

        /// <summary>
        /// This private field holds the melt settings for the target
        /// selected.
        /// </summary>
        private MeltSettings _meltSettings;

        /// <summary>
        /// Ture if normalization options are enabled.
        /// </summary>
        private bool _normalizationOptionsAreEnabled;

        /// <summary>
        /// The targets
        /// </summary>
        private ObservableCollection<Target> _targets;

        /// <summary>
        /// If this is true, raising property changed events for the target settings is suppressed.
        /// </summary>
        private bool _suppressPropertyChangedEvents;

        /// <summary>
        /// The _is resources loading
        /// </summary>
        private bool _isResourcesLoading;

        /// <summary>
        /// True if no target is selected and empty settings are shown.
        /// </summary>
        private bool _emptyInformationIsPresent;

        /// <summary>
        /// True while the settings are updated by the controller or the graph selection.
        /// </summary>
        private bool _triggeredByController;

        /// <summary>
        /// True while an analysis parameter is set to its default value.
        /// </summary>
        private bool _analysisParameterPropertyIsSetToDefault;

        /// <summary>
        /// True while the options depending on the dynamic tube normalization are reset.
        /// </summary>
        private bool _isDisablingDynamicTube;

        /// <summary>
        /// The number of measured points for the selected target.
        /// </summary>
        private int _numberOfPointsForTarget;

        /// <summary>
        /// CQ-Calculation expander is expanded.
        /// </summary>
        private bool _cqCalculationExpanderIsExpanded;

        /// <summary>
        /// Melt Peak-Analysis expander is expanded.
        /// </summary>
        private bool _meltPeakAnalysisExpanderIsExpanded;

        /// <summary>
        /// The control readonly binding property.
        /// True if run is finished.
        /// </summary>
        private bool _isRunFinished;

        /// <summary>
        /// True if the gene expression is enabled.
        /// </summary>
        private bool _isGeneExpressionEnabled;

        /// <summary>
        /// True if the reference gene amplification is defined.
        /// </summary>
        private bool _gOIsAndRefGeneAmplificationIsIdentical;

        /// <summary>
        /// True if the GOI and ref gene amp is identical value is read-only.
        /// </summary>
        private bool _isGOIsAndRefGeneAmplificationIsIdenticalReadOnly;

        /// <summary>
        /// The _experimentSamples for showing the samples in experiment.
        /// </summary>
        private ObservableCollection<Sample> _experimentSamples;

        /// <summary>
        /// The calibrator sample.
        /// </summary>
        private Sample _calibratorSample;

        /// <summary>
        /// The _sample task drop down items for showing the samples in experiment.
        /// </summary>
        private ObservableCollection<SelectableTarget> _referenceGeneTargets;

        /// <summary>
        /// The select button content activate flag.
        /// </summary>
        private bool _isReferenceGeneDefinedAndAssigned;

        /// <summary>
        /// The selected task drop down item.
        /// </summary>
        private SelectableTarget _selectReferenceGene;

        /// <summary>
        /// The analysis parameter sub view models.
        /// </summary>
        private readonly ObservableCollection<IAnalysisParametersSubViewModel>
            _analysisParametersSubViewModels;

        /// <summary>
        /// True if the Auto-Threshold calculate button is enabled.
        /// </summary>
        private bool _isAutoThresholdEnabled;

        /// <summary>
        /// Holds a reference to the <see cref="IEventAggregator"/>.
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// The select reference gene command
        /// </summary>
        private RalsatraParameterCommand<SelectableTarget> _selectReferenceGeneCommand;

        /// <summary>
        /// The compensate crosstalk command
        /// </summary>
        private RalsatraCommand _compensateCrosstalkCommand;

        /// <summary>
        /// The auto threshold command
        /// </summary>
        private RalsatraCommand _autoThresholdCommand;

        #region Overrides of PresentationBase

        /// <summary>
        /// Performs initialization of this object.
        /// </summary>
        /// <remarks>
        ///     Derived class should do initialization in this method rather than in constructor.
        /// </remarks>
        protected override void OnPrepare()
        {
            // The base preparation runs before the subscriptions, so the scoped services are
            // available.
            base.OnPrepare();
            // The filter passes only events from this view model's controller, because several
            // analysis controllers can publish on the same aggregator.
            EventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Subscribe(
                OnGraphSelectionChanged,
                ThreadOption.PublisherThread,
                false, args => args.UniqueAnalysisControllerId == AnalysisController.UniqueId);

            EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Subscribe(
                OnTargetSettingsChangedByController,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == AnalysisController.UniqueId);

            // All filtered targets are validated once at preparation, so invalid targets are
            // flagged before the dialog is shown.
            UpdateValidationForTargets();

            foreach (var vm in AnalysisParametersSubViewModels)
            {
                vm.Prepare(ScopedRegionManager);
            }
        }

        /// <summary>
        /// Performs activation of this object.
        /// </summary>
        /// <remarks>
        ///     Derived class should do initialization in this method rather than in constructor.
        /// </remarks>
        protected override void OnActivate()
        {
            base.OnActivate();
            // Validation is repeated on each activation, because the targets may have changed
            // while the dialog was inactive.
            UpdateValidationForTargets();

            // The validation handlers are attached per activation and detached again in
            // OnDeactivate, so repeated activation does not stack handlers.
            AnalysisController.PropertiesValidationForTargets.ForEach(
                x => x.Value.PropertyChanged += OnTargetsValidationChanged);

            // The validation-dependent properties are raised once, so the view shows the state
            // computed above.
            RaisePropertyChangedForPropertiesWithAttribute(typeof(ControllerTargetValidationPropertyAttribute));

            foreach (var vm in AnalysisParametersSubViewModels)
            {
                vm.Activate();
            }
        }

        /// <summary>
        /// Performs deactivation of this object.
        /// </summary>
        /// <remarks>
        ///     Derived class should do deactivation in this method rather than in constructor.
        /// </remarks>
        protected override void OnDeactivate()
        {
            // The handlers are detached before the base deactivation, in the reverse order of
            // OnActivate.
            AnalysisController.PropertiesValidationForTargets.ForEach(
                x => x.Value.PropertyChanged -= OnTargetsValidationChanged);

            foreach (var vm in AnalysisParametersSubViewModels)
            {
                vm.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// Performs release of this object.
        /// </summary>
        protected override void OnRelease()
        {
            // Unsubscribing here pairs with the subscriptions made in OnPrepare, so a released
            // view model no longer receives events.
            EventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Unsubscribe(OnGraphSelectionChanged);
            EventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(
                OnTargetSettingsChangedByController);
            foreach (var vm in AnalysisParametersSubViewModels)
            {
                vm.Release();
            }

            base.OnRelease();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AnalysisParametersViewModel"/> is readonly.
        /// </summary>
        /// <value><c>true</c> if readonly; otherwise, <c>false</c>.</value>
        public virtual bool IsCalibratorSampleReadOnly
        {
            get
            {
                return _calibratorSampleReadOnly;
            }

            protected set
            {
                _calibratorSampleReadOnly = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="IEventAggregator"/> used for communication between Custom Control and host.
        /// </summary>
        protected IEventAggregator EventAggregator
        {
            get
            {
                return _eventAggregator;
            }

            private set
            {
                _eventAggregator = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is analysis valid.
        /// </summary>
        /// <value><c>true</c> if this instance is analysis valid; otherwise, <c>false</c>.</value>
        public virtual bool IsAnalysisValid
        {
            get
            {
                return _isAnalysisValid;
            }

            set
            {
                if (_isAnalysisValid != value)
                {
                    _isAnalysisValid = value;
                    OnPropertyChanged(_ => IsAnalysisValid);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the command to compensate crosstalk can be visible in the analysis.
        /// </summary>
        /// <value>
        /// True if the command is visible, false otherwise.
        /// </value>
        public virtual bool IsCompensateCrosstalkVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the command to compensate crosstalk is enabled.
        /// </summary>
        /// <value>
        /// True if the command is enabled, false otherwise.
        /// </value>
        public virtual bool IsCompensateCrosstalkEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the button text of the CompensateCrosstalk button.
        /// </summary>
        /// <value>
        /// The button text.
        /// </value>
        public virtual string CompensateCrosstalkButtonText
        {
            get { return Labels.Analysis_CompensateCrosstalk; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Auto-Threshold calculate button is enabled.
        /// </summary>
        /// <value>
        /// True if the button is enabled, false otherwise.
        /// </value>
        public virtual bool IsAutoThresholdEnabled
        {
            get
            {
                return _isAutoThresholdEnabled;
            }

            set
            {
                if (_isAutoThresholdEnabled != value)
                {
                    _isAutoThresholdEnabled = value;
                    OnPropertyChanged(_ => IsAutoThresholdEnabled);
                }
            }
        }

        /// <summary>
        /// Gets the button text of the Auto-Threshold button.
        /// </summary>
        /// <value>
        /// The button text.
        /// </value>
        public virtual string AutoThresholdButtonText
        {
            get { return Labels.Analysis_CalculateAutoThreshold; }
        }

        /// <summary>
        /// Gets or sets if cq calculation expander is expanded.
        /// </summary>
        /// <value>
        /// If expanded return true otherwise false.
        /// </value>
        public virtual bool CqCalculationExpanderIsExpanded
        {
            get
            {
                return _cqCalculationExpanderIsExpanded;
            }

            set
            {
                if (_cqCalculationExpanderIsExpanded != value)
                {
                    _cqCalculationExpanderIsExpanded = value;
                    OnPropertyChanged(_ => CqCalculationExpanderIsExpanded);
                }
            }
        }

        /// <summary>
        /// Gets or sets if melt peak analysis expander is expanded.
        /// </summary>
        /// <value>
        /// If expanded return true otherwise false.
        /// </value>
        public virtual bool MeltPeakAnalysisExpanderIsExpanded
        {
            get
            {
                return _meltPeakAnalysisExpanderIsExpanded;
            }

            set
            {
                if (_meltPeakAnalysisExpanderIsExpanded != value)
                {
                    _meltPeakAnalysisExpanderIsExpanded = value;
                    OnPropertyChanged(_ => MeltPeakAnalysisExpanderIsExpanded);
                }
            }
        }

        /// <summary>
        /// Property that is set when the run is finished.
        /// </summary>
        public virtual bool IsRunFinished
        {
            get
            {
                return _isRunFinished;
            }

            set
            {
                if (_isRunFinished != value)
                {
                    _isRunFinished = value;
                    OnPropertyChanged(_ => IsRunFinished);
                }
            }
        }

        /// <summary>
        /// Gets the targets.
        /// </summary>
        /// <value>The targets.</value>
        [SuppressMessage(
            "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<Target> Targets
        {
            get
            {
                return _targets;
            }

            set
            {
                if (_targets != value)
                {
                    _targets = value;
                    OnPropertyChanged(_ => Targets);
                }
            }
        }

        /// <summary>
        /// Gets the selected target.
        /// </summary>
        /// <value>
        /// The selected target.
        /// </value>
        public virtual Target SelectedTarget
        {
            get
            {
                return _selectedTarget;
            }

            set
            {
                if (_selectedTarget != value)
                {
                    _selectedTarget = value;
                    // The point count must be updated before the settings refresh, because the
                    // refresh re-raises properties whose validation uses the count.
                    UpdateNumberOfPoints(_selectedTarget);
                    // Changing the selection always resets the curve type to normalized data,
                    // which also expands the Cq section.
                    UpdateNormalizationSettings(_selectedTarget, CurveType.NormalizedData, _analysis);
                    OnPropertyChanged(_ => SelectedTarget);
                }
            }
        }

        /// <summary>
        /// Gets the selected filter.
        /// </summary>
        /// <value>
        /// The selected filter.
        /// </value>
        [NestedProperty]
        public virtual Filter SelectedFilter
        {
            get
            {
                return NormalizationSettings.Filter;
            }

            set
            {
                if (NormalizationSettings.Filter != value)
                {
                    NormalizationSettings.Filter = value;
                    OnPropertyChanged(_ => SelectedFilter);
                    // The filter feeds both analyses. The quantification rerun comes first, and
                    // the melt rerun follows only for targets that have melt acquisition data.
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("SelectedFilter");

                    // Melt analysis also has to be updated because it uses the same Light to Sample drop down.
                    if (AnalysisController.AreMeltAcquisitionInformationPresentForTarget(SelectedTarget))
                    {
                        PerformMeltAnalysis();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected filter.
        /// </summary>
        /// <value>
        /// The selected filter.
        /// </value>
        public virtual ObservableCollection<Filter> FilterTypes
        {
            get
            {
                return _filterTypes;
            }
        }

        /// <summary>
        /// Holds to controller for quantification.
        /// </summary>
        public virtual IQuantificationAnalysisControllerBase AnalysisController
        {
            get
            {
                return _analysisController;
            }

            set
            {
                if (_analysisController != value)
                {
                    _analysisController = value;
                    // The controller's analysis is assigned through the Analysis setter, so the
                    // PropertyChanged subscription follows the controller.
                    Analysis = _analysisController.BasicQuantificationAnalysis;
                    OnPropertyChanged(_ => AnalysisController);
                }
            }
        }

        /// <summary>
        /// Holds to the analysis which will be set for qaunification.
        /// </summary>
        public virtual BasicQuantificationAnalysisBase Analysis
        {
            get
            {
                return _analysis;
            }

            set
            {
                if (_analysis != value)
                {
                    // The handler is detached from the previous analysis so that events from it
                    // stop rerunning analyses here.
                    if (_analysis != null)
                    {
                        _analysis.PropertyChanged -= OnAnalysisPropertyChanged;
                    }

                    _analysis = value;

                    if (_analysis != null)
                    {
                        _analysis.PropertyChanged += OnAnalysisPropertyChanged;
                    }

                    OnPropertyChanged(_ => Analysis);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the normalization is enabled.
        /// </summary>
        /// <value><c>true</c> if normalization is enabled; otherwise, <c>false</c>.</value>
        public virtual bool IsNormalizationEnabled
        {
            get
            {
                return _normalizationOptionsAreEnabled;
            }

            set
            {
                if (_normalizationOptionsAreEnabled != value)
                {
                    _normalizationOptionsAreEnabled = value;
                    OnPropertyChanged(_ => IsNormalizationEnabled);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the filtering is enabled.
        /// </summary>
        /// <value><c>true</c> if filtering is enabled; otherwise, <c>false</c>.</value>
        public virtual bool IsFilterEnabled
        {
            get
            {
                return _isFiltering;
            }

            set
            {
                if (_isFiltering != value)
                {
                    _isFiltering = value;
                    OnPropertyChanged(_ => IsFilterEnabled);
                }
            }
        }

        /// <summary>
        /// Gets or sets the target name.
        /// </summary>
        /// <value>
        /// The target name.
        /// </value>
        public virtual string TargetName
        {
            get
            {
                return _selectedTargetName;
            }

            set
            {
                if (_selectedTargetName != value)
                {
                    _selectedTargetName = value;
                    OnPropertyChanged(_ => TargetName);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use ignore first].
        /// </summary>
        /// <value><c>true</c> if [use ignore first]; otherwise, <c>false</c>.</value>
        [NestedProperty]
        public virtual bool UseIgnoreFirst
        {
            get
            {
                return NormalizationSettings.UseIgnoreFirst;
            }

            set
            {
                if (NormalizationSettings.UseIgnoreFirst != value)
                {
                    NormalizationSettings.UseIgnoreFirst = value;
                    // The switch to a default value must not store validation or rerun the
                    // analysis, so the flag is raised around the IgnoreFirst assignment.
                    _analysisParameterPropertyIsSetToDefault = true;

                    if (!NormalizationSettings.UseIgnoreFirst)
                    {
                        // Turning the option off clears the value. Turning it on starts from zero.
                        IgnoreFirst = null;
                    }
                    else
                    {
                        IgnoreFirst = 0;
                    }

                    // The flag is restored rather than cleared. If this setter runs while dynamic
                    // tube is being switched off, the outer reset remains in effect.
                    _analysisParameterPropertyIsSetToDefault = _isDisablingDynamicTube;
                    OnPropertyChanged(_ => UseIgnoreFirst);
                    OnPropertyChanged(_ => IgnoreFirst);
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("UseIgnoreFirst");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ignore first.
        /// </summary>
        /// <value>The ignore first.</value>
        [NestedProperty]
        [CycleNumberDependentProperty]
        public virtual int? IgnoreFirst
        {
            get
            {
                return NormalizationSettings.StartNormalizationFromCycle;
            }

            set
            {
                if (NormalizationSettings.StartNormalizationFromCycle != value)
                {
                    NormalizationSettings.StartNormalizationFromCycle = value;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("IgnoreFirst");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use slope correction].
        /// </summary>
        /// <value><c>true</c> if [use slope correction]; otherwise, <c>false</c>.</value>
        [NestedProperty]
        public virtual bool UseSlopeCorrection
        {
            get
            {
                return NormalizationSettings.UseSlopeCorrection;
            }

            set
            {
                if (NormalizationSettings.UseSlopeCorrection != value)
                {
                    NormalizationSettings.UseSlopeCorrection = value;
                    OnPropertyChanged(_ => UseSlopeCorrection);
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("UseSlopeCorrection");
                }
            }
        }

        /// <summary>
        /// Gets or sets the min takeoff point.
        /// </summary>
        /// <value>The min takeoff point.</value>
        [NestedProperty]
        [CycleNumberDependentProperty]
        public virtual double? MinTakeoffPoint
        {
            get
            {
                return NormalizationSettings.MinTakeoffPoint;
            }

            set
            {
                if (NormalizationSettings.MinTakeoffPoint != value)
                {
                    NormalizationSettings.MinTakeoffPoint = value;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("MinTakeoffPoint");
                }
            }
        }

        /// <summary>
        /// Gets or sets the takeoff set value.
        /// </summary>
        /// <value>The takeoff set value.</value>
        [NestedProperty]
        [CycleNumberDependentProperty]
        public virtual double? TakeoffSetValue
        {
            get
            {
                return NormalizationSettings.TakeoffSetValue;
            }

            set
            {
                if (NormalizationSettings.TakeoffSetValue != value)
                {
                    NormalizationSettings.TakeoffSetValue = value;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("TakeoffSetValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the left threshold.
        /// </summary>
        /// <value>The left threshold.</value>
        [CycleNumberDependentProperty]
        [NestedProperty]
        public virtual double? LeftThreshold
        {
            get
            {
                if (_analysis == null || SelectedTarget == null)
                {
                    // With no target or analysis, the getter returns 0 rather than null, so
                    // validation does not report an empty value.
                    return 0.0d;
                }

                return _analysis.LeftThreshold[SelectedTarget];
            }

            set
            {
                // The getter tolerates a missing analysis, but the setter indexes _analysis
                // whenever a target is selected.
                if (SelectedTarget != null && _analysis.LeftThreshold[SelectedTarget] != value)
                {
                    _isResourcesLoading = true;
                    _analysis.SetLeftThreshold(SelectedTarget, value);
                    OnPropertyChanged(_ => LeftThreshold);

                    PerformQuantificationAnalysis("LeftThreshold");
                }
            }
        }

        /// <summary>
        /// Gets the is left threshold read only.
        /// </summary>
        /// <value>The is left threshold read only.</value>
        [NestedProperty]
        public bool IsLeftThresholdReadOnly
        {
            get
            {
                if (_analysis == null || SelectedTarget == null)
                {
                    return true;
                }

                return _analysis.IsLeftThresholdReadOnly[SelectedTarget];
            }
        }

        /// <summary>
        /// Gets or sets the threshold.
        /// </summary>
        /// <value>The threshold.</value>
        [NestedProperty]
        public virtual double? Threshold
        {
            get
            {
                if (_analysis == null || SelectedTarget == null)
                {
                    return null;
                }

                return _analysis.FluorescenceThreshold[SelectedTarget];
            }

            set
            {
                // Unlike LeftThreshold, no change notification or rerun is raised here. Both
                // arrive through OnAnalysisPropertyChanged when the analysis reports
                // FluorescenceThreshold.
                if (SelectedTarget != null && _analysis.FluorescenceThreshold[SelectedTarget] != value)
                {
                    _isResourcesLoading = true;
                    _analysis.SetFluorescenceThreshold(SelectedTarget, value);
                }
            }
        }

        /// <summary>
        /// Gets the is threshold read only.
        /// </summary>
        /// <value>The is threshold read only.</value>
        [NestedProperty]
        public bool IsThresholdReadOnly
        {
            get
            {
                if (_analysis == null || SelectedTarget == null)
                {
                    return true;
                }

                return _analysis.IsFluorescenceThresholdReadOnly[SelectedTarget];
            }
        }

        /// <summary>
        /// Gets or sets the normalization settings.
        /// </summary>
        /// <value>
        /// The normalization settings.
        /// </value>
        public virtual NormalizationSettings NormalizationSettings
        {
            get
            {
                return _normalizationSettings;
            }

            set
            {
                if (_normalizationSettings != value)
                {
                    _normalizationSettings = value;
                    OnPropertyChanged(_ => NormalizationSettings);
                }
            }
        }

        /// <summary>
        /// Gets or sets the melt settings.
        /// </summary>
        /// <value>
        /// The melt settings.
        /// </value>
        public virtual MeltSettings MeltSettings
        {
            get
            {
                return _meltSettings;
            }

            set
            {
                if (_meltSettings != value)
                {
                    _meltSettings = value;
                    OnPropertyChanged(_ => MeltSettings);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use dynamic tube normalization].
        /// </summary>
        /// <value>
        /// <see langword="true"/> if [use dynamic tube normalization]; otherwise, <see langword="false"/>.
        /// </value>
        [NestedProperty]
        public virtual bool UseDynamicTube
        {
            get
            {
                return NormalizationSettings.UseDynamicTube;
            }

            set
            {
                if (NormalizationSettings.UseDynamicTube != value)
                {
                    // Switching dynamic tube off first turns off the three options that depend on
                    // it. Each of those setters sees both flags set, so none of them validates
                    // into the controller or reruns on its own.
                    if (!value)
                    {
                        _analysisParameterPropertyIsSetToDefault = true;
                        _isDisablingDynamicTube = true;
                        UseSlopeCorrection = false;
                        UseIgnoreFirst = false;
                        UseTakeOffAdjustment = false;
                        _analysisParameterPropertyIsSetToDefault = false;
                        _isDisablingDynamicTube = false;
                    }

                    // The stored flag changes only after the dependent options have been cleared.
                    // A single rerun then follows for this property.
                    NormalizationSettings.UseDynamicTube = value;
                    OnPropertyChanged(_ => UseDynamicTube);
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("UseDynamicTube");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use take off point adjustment].
        /// </summary>
        /// <value>
        /// <see langword="true" /> if [use take off point adjustment]; otherwise, <see langword="false" />.
        /// </value>
        [NestedProperty]
        public virtual bool UseTakeOffAdjustment
        {
            get
            {
                return NormalizationSettings.IsTakeOffPointAdjustmentEnabled;
            }

            set
            {
                if (NormalizationSettings.IsTakeOffPointAdjustmentEnabled != value)
                {
                    NormalizationSettings.IsTakeOffPointAdjustmentEnabled = value;

                    // MinTakeoffPoint and TakeoffSetValue are set in turn, so the flag keeps each
                    // intermediate pair from being reported invalid.
                    _analysisParameterPropertyIsSetToDefault = true;
                    if (!NormalizationSettings.IsTakeOffPointAdjustmentEnabled)
                    {
                        MinTakeoffPoint = null;
                        TakeoffSetValue = null;
                    }
                    else
                    {
                        // Enabling the adjustment starts from MinTakeoffPoint 15 and
                        // TakeoffSetValue 20. This satisfies the rule that the minimum must be
                        // below the set value, as long as the target has at least 20 cycles.
                        MinTakeoffPoint = 15;
                        TakeoffSetValue = 20;
                    }

                    // The flag is restored to the outer dynamic-tube state for the same reason as
                    // in UseIgnoreFirst.
                    _analysisParameterPropertyIsSetToDefault = _isDisablingDynamicTube;
                    OnPropertyChanged(_ => UseTakeOffAdjustment);
                    OnPropertyChanged(_ => TakeoffSetValue);
                    OnPropertyChanged(_ => MinTakeoffPoint);
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("UseTakeOffAdjustment");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [remove non amplified curves].
        /// </summary>
        /// <value>
        ///   <see langword="true" /> if [remove non amplified curves]; otherwise, <see langword="false" />.
        /// </value>
        [NestedProperty]
        public virtual bool RemoveNonAmplifiedCurves
        {
            get
            {
                return NormalizationSettings.RemoveNonAmplifiedCurves;
            }

            set
            {
                if (NormalizationSettings.RemoveNonAmplifiedCurves != value)
                {
                    NormalizationSettings.RemoveNonAmplifiedCurves = value;

                    _analysisParameterPropertyIsSetToDefault = true;
                    if (!NormalizationSettings.RemoveNonAmplifiedCurves)
                    {
                        NTCThresholdPercent = null;
                        ReactionEfficiencyThresholdPercent = null;
                    }
                    else
                    {
                        // The defaults are 0 % and -100 %. Both are the lowest values the reaction
                        // efficiency validation accepts.
                        NTCThresholdPercent = 0;
                        ReactionEfficiencyThresholdPercent = -100;
                    }

                    // The flag is cleared outright here, because this setter is never called from
                    // the dynamic-tube reset.
                    _analysisParameterPropertyIsSetToDefault = false;
                    OnPropertyChanged(_ => RemoveNonAmplifiedCurves);
                    OnPropertyChanged(_ => NTCThresholdPercent);
                    OnPropertyChanged(_ => ReactionEfficiencyThresholdPercent);
                    OnPropertyChanged(_ => CanEditRemoveNonAmplifiedCurves);
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("RemoveNonAmplifiedCurves");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ntc threshold percent.
        /// </summary>
        /// <value>The ntc threshold percent.</value>
        [NestedProperty]
        [NonAmplifiedCurvesDependentProperty]
        public virtual double? NTCThresholdPercent
        {
            get
            {
                // The setting stores a fraction, and the UI shows a percent rounded to one
                // decimal. For example, 0.1234 is shown as 12.3.
                return NormalizationSettings.NTCThreshold != null
                           ? Math.Round(NormalizationSettings.NTCThreshold.Value * 100, 1)
                           : NormalizationSettings.NTCThreshold;
            }

            set
            {
                // Percent input is converted back to a fraction, so 12.5 is stored as 0.125. Null
                // stays null.
                double? newValue = value == null ? null : value / 100;
                if (NormalizationSettings.NTCThreshold != newValue)
                {
                    NormalizationSettings.NTCThreshold = newValue;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(NonAmplifiedCurvesDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("NTCThresholdPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the reaction efficiency threshold percent.
        /// </summary>
        /// <value>The reaction efficiency threshold percent.</value>
        [NestedProperty]
        [NonAmplifiedCurvesDependentProperty]
        public virtual double? ReactionEfficiencyThresholdPercent
        {
            get
            {
                // The same fraction-to-percent mapping is used here. For example, -1.0 is shown as
                // -100.0.
                return NormalizationSettings.ReactionEfficiencyThreshold != null
                           ? Math.Round(NormalizationSettings.ReactionEfficiencyThreshold.Value * 100, 1)
                           : NormalizationSettings.ReactionEfficiencyThreshold;
            }

            set
            {
                // Input of -100 is stored as -1.0.
                double? newValue = value == null ? null : value / 100;
                if (NormalizationSettings.ReactionEfficiencyThreshold != newValue)
                {
                    NormalizationSettings.ReactionEfficiencyThreshold = newValue;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(NonAmplifiedCurvesDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("ReactionEfficiencyThresholdPercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can edit Crop Cycles].
        /// </summary>
        /// <value>
        ///   <see langword="true" /> if [can edit Crop Cycles]; otherwise, <see langword="false" />.
        /// </value>
        [NestedProperty]
        public virtual bool CanEditCropCycles
        {
            // Editing requires both cropping to be enabled and a target to be selected.
            get { return AreCropCycleOptionsEnabled && SelectedTarget != null; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can edit crop cycle options].
        /// </summary>
        /// <value>
        /// <see langword="true" /> if [can edit crop cycle options]; otherwise, <see langword="false" />.
        /// </value>
        [NestedProperty]
        public virtual bool AreCropCycleOptionsEnabled
        {
            get
            {
                return NormalizationSettings.AreCropCycleOptionsEnabled;
            }

            set
            {
                if (NormalizationSettings.AreCropCycleOptionsEnabled != value)
                {
                    NormalizationSettings.AreCropCycleOptionsEnabled = value;

                    _analysisParameterPropertyIsSetToDefault = true;
                    if (!NormalizationSettings.AreCropCycleOptionsEnabled)
                    {
                        CropCyclesFromStart = null;
                        CropCyclesToEnd = null;
                    }
                    else
                    {
                        // Enabling cropping starts with the full range, from 1 to the number of
                        // measured points, for example 1 to 40.
                        CropCyclesFromStart = 1;
                        CropCyclesToEnd = _numberOfPointsForTarget;
                    }

                    _analysisParameterPropertyIsSetToDefault = false;
                    OnPropertyChanged(_ => AreCropCycleOptionsEnabled);
                    OnPropertyChanged(_ => CanEditCropCycles);
                    // Cycle-number-dependent properties are re-raised because the valid range for
                    // the left threshold and the take-off values depends on the crop settings.
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("AreCropCycleOptionsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the crop cycles from start.
        /// </summary>
        /// <value>The crop cycles from start.</value>
        [NestedProperty]
        [CycleNumberDependentProperty]
        public virtual int? CropCyclesFromStart
        {
            get
            {
                return NormalizationSettings.CropFromStart;
            }

            set
            {
                if (NormalizationSettings.CropFromStart != value)
                {
                    NormalizationSettings.CropFromStart = value;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("CropCyclesFromStart");
                }
            }
        }

        /// <summary>
        /// Gets or sets the crop Cycles to end.
        /// </summary>
        /// <value>The crop cycles to end.</value>
        [NestedProperty]
        [CycleNumberDependentProperty]
        public virtual int? CropCyclesToEnd
        {
            get
            {
                return NormalizationSettings.CropToEnd;
            }

            set
            {
                if (NormalizationSettings.CropToEnd != value)
                {
                    NormalizationSettings.CropToEnd = value;
                    RaisePropertyChangedForPropertiesWithAttribute(typeof(CycleNumberDependentPropertyAttribute));
                    _isResourcesLoading = true;
                    PerformQuantificationAnalysis("CropCyclesToEnd");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can edit remove non amplified curves].
        /// </summary>
        /// <value>
        ///   <see langword="true" /> if [can edit remove non amplified curves]; otherwise,
        /// <see langword="false" />.
        /// </value>
        [NestedProperty]
        public virtual bool CanEditRemoveNonAmplifiedCurves
        {
            // Editing requires both the option to be on and a target to be selected.
            get { return RemoveNonAmplifiedCurves && SelectedTarget != null; }
        }

        /// <summary>
        /// Gets the number style.
        /// </summary>
        /// <value>
        /// The number style.
        /// </value>
        public NumberStyles NumberStyle
        {
            // Numbers may have surrounding white space, a leading or trailing sign, and a decimal
            // point. Thousands separators and exponents are not accepted.
            get { return NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint; }
        }

        /// <summary>
        /// Gets a value indicating whether melt peaks are present for the target.
        /// </summary>
        [NestedProperty]
        public virtual bool AreMeltAcquisitionInformationPresentForTarget
        {
            get
            {
                return AnalysisController.AreMeltAcquisitionInformationPresentForTarget(SelectedTarget);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the melt peak settings and window are enabled.
        /// </summary>
        [NestedProperty]
        public virtual bool IsMeltEnabled
        {
            // Melt settings are enabled only for a selected target that has melt acquisition data.
            get { return SelectedTarget != null && AreMeltAcquisitionInformationPresentForTarget; }
        }

        /// <summary>
        /// Gets a value indicating whether to use negative first derivative as melt curve.
        /// </summary>
        [NestedProperty]
        public virtual bool MeltFlipSigns
        {
            get
            {
                return MeltSettings.MeltFlipSigns;
            }

            set
            {
                if (MeltSettings.MeltFlipSigns != value)
                {
                    // The flag is written through the controller, not the settings object. The
                    // peak threshold is re-raised because it is read after the flip.
                    AnalysisController.SetMeltFlipSigns(value);
                    OnPropertyChanged(_ => MeltFlipSigns);
                    OnPropertyChanged(_ => MeltPeakThreshold);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether to automatically determine the melt peaks with a threshold.
        /// If true melt peaks are calculated automatically using a selected threshold.
        /// If false melt peaks have to be added manually.
        /// </summary>
        [NestedProperty]
        public virtual bool DetermineMeltPeaks
        {
            get
            {
                return MeltSettings.DetermineMeltPeaks;
            }

            set
            {
                if (MeltSettings.DetermineMeltPeaks != value)
                {
                    // The new value is written into the analysis. The branch below then reads it
                    // back from MeltSettings, which shows the updated value.
                    _analysis.SetDetermineMeltPeaksOnThreshold(SelectedTarget, value);
                    if (MeltSettings.DetermineMeltPeaks)
                    {
                        PerformMeltAnalysis();
                    }
                    else
                    {
                        // When automatic peak detection is turned off, both thresholds are cleared
                        // under the default flag, so the resets neither validate into the
                        // controller nor rerun the analysis. The existing results are then
                        // emptied.
                        _analysisParameterPropertyIsSetToDefault = true;
                        MeltPeakThreshold = null;
                        MeltTmThreshold = null;
                        _analysisParameterPropertyIsSetToDefault = false;
                        EmptyMeltAnalysisResults(SelectedTarget);
                    }

                    OnPropertyChanged(_ => DetermineMeltPeaks);
                    OnPropertyChanged(_ => MeltPeakThreshold);
                    OnPropertyChanged(_ => MeltTmThreshold);
                }
            }
        }

        /// <summary>
        /// Gets or sets the melt peak threshold as a threshold for Tm results.
        /// </summary>
        [NestedProperty]
        public virtual double? MeltPeakThreshold
        {
            get
            {
                return MeltSettings.MeltPeakThreshold;
            }

            set
            {
                if (MeltSettings.MeltPeakThreshold != value)
                {
                    _analysis.SetMeltPeakThreshold(SelectedTarget, value);
                    OnPropertyChanged(_ => MeltPeakThreshold);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the temperature threshold for singificant Tm results for large amounts of targets.
        /// </summary>
        [NestedProperty]
        public virtual double? MeltTmThreshold
        {
            get
            {
                return MeltSettings.MeltTemperatureThreshold;
            }

            set
            {
                if (MeltSettings.MeltTemperatureThreshold != value)
                {
                    _analysis.SetMeltTemperatureThreshold(SelectedTarget, value);
                    OnPropertyChanged(_ => MeltTmThreshold);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filter data invalid.
        /// </summary>
        /// <value><c>true</c> if this instance is filter data invalid; otherwise, <c>false</c>.</value>
        [ControllerTargetValidationProperty]
        [NestedProperty]
        public virtual bool IsFilterDataInvalid
        {
            get
            {
                // A missing target, controller, validation map or map entry counts as valid, so no
                // error is shown.
                if (SelectedTarget == null || AnalysisController == null ||
                    AnalysisController.PropertiesValidationForTargets == null ||
                    !AnalysisController.PropertiesValidationForTargets.ContainsKey(SelectedTarget))
                {
                    return false;
                }

                return
                    AnalysisController.PropertiesValidationForTargets[SelectedTarget].IsReactionEfficiencyInvalid ||
                    AnalysisController.PropertiesValidationForTargets[SelectedTarget].IsCropCyclesInvalid;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is normalization invalid.
        /// </summary>
        /// <value><c>true</c> if this instance is normalization invalid; otherwise, <c>false</c>.</value>
        [NestedProperty]
        [ControllerTargetValidationProperty]
        public virtual bool IsNormalizationInvalid
        {
            get
            {
                if (SelectedTarget == null || AnalysisController == null ||
                    AnalysisController.PropertiesValidationForTargets == null ||
                    !AnalysisController.PropertiesValidationForTargets.ContainsKey(SelectedTarget))
                {
                    return false;
                }

                return AnalysisController.PropertiesValidationForTargets[SelectedTarget].IsIgnoreFirstInvalid ||
                       AnalysisController.PropertiesValidationForTargets[SelectedTarget].IsTakeOffAdjustmentInvalid;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is cq calculation invalid.
        /// </summary>
        /// <value><c>true</c> if this instance is cq calculation invalid; otherwise, <c>false</c>.</value>
        [ControllerTargetValidationProperty]
        [NestedProperty]
        public virtual bool IsCqCalculationInvalid
        {
            get
            {
                if (SelectedTarget == null || AnalysisController == null ||
                    AnalysisController.PropertiesValidationForTargets == null ||
                    !AnalysisController.PropertiesValidationForTargets.ContainsKey(SelectedTarget))
                {
                    return false;
                }

                return AnalysisController.PropertiesValidationForTargets[SelectedTarget].AreCqThresholdsInvalid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the melt peak settings are invalid.
        /// </summary>
        [NestedProperty]
        [ControllerTargetValidationProperty]
        public virtual bool IsMeltPeakAnalysisInvalid
        {
            get
            {
                // This returns false unless melt data exists for the selected target and a
                // validation entry is present for it.
                if (!IsMeltEnabled || SelectedTarget == null || AnalysisController == null ||
                    AnalysisController.PropertiesValidationForTargets == null ||
                    !AnalysisController.PropertiesValidationForTargets.ContainsKey(SelectedTarget) ||
                    !AnalysisController.AreMeltAcquisitionInformationPresentForTarget(SelectedTarget))
                {
                    return false;
                }
                return AnalysisController.PropertiesValidationForTargets[SelectedTarget].AreMeltThresholdsInvalid;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is invalid.
        /// </summary>
        /// <value><c>true</c> if this instance is invalid; otherwise, <c>false</c>.</value>
        [NestedProperty]
        [ControllerTargetValidationProperty]
        public virtual string InvalidTargetsText
        {
            get
            {
                const string LineBreak = Dalsario.ObjectModel.Experiment.Constants.CONIKM + Dalsario.ObjectModel.Experiment.Constants.KIICH;
                const string Tab = Dalsario.ObjectModel.Experiment.Constants.CONIKM
                                           + "\t" + Dalsario.ObjectModel.Experiment.Constants.KIICH;
                // The gene expression message, if any, comes first, and the target list follows
                // it.
                var invalidTargetsText = IsGeneExpressionInvalid ? Errors.AnalysisParameters_InvalidGeneExpressionParameters : string.Empty;

                // With no controller, no validation map, or no invalid target, only the gene
                // expression message is returned.
                if (AnalysisController == null ||
                    AnalysisController.PropertiesValidationForTargets == null ||
                    AnalysisController.PropertiesValidationForTargets.Count == 0
                    || !AnalysisController.PropertiesValidationForTargets.Where(t => t.Value.AnyParameterInvalid).Any())
                {
                    return invalidTargetsText;
                }

                invalidTargetsText += IsGeneExpressionInvalid ? LineBreak : string.Empty + Errors.AnalysisParameters_InvalidParametersForTargets + LineBreak;
                // The names of all targets that have any invalid parameter are appended, each one
                // followed by the tab separator.
                AnalysisController.PropertiesValidationForTargets.Where(t => t.Value.AnyParameterInvalid).
                    ForEach(t => invalidTargetsText += t.Key.Name + Tab);
                // This removes the text from the last line break onward.
                return invalidTargetsText.Remove(invalidTargetsText.LastIndexOf(LineBreak, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Gets the analysis paramter sub view models
        /// </summary>
        public virtual ObservableCollection<IAnalysisParametersSubViewModel> AnalysisParametersSubViewModels
        {
            get
            {
                return _analysisParametersSubViewModels;
            }
        }

        /// <summary>
        /// Gets or sets if gene expression is allowed to activated.
        /// </summary>
        public bool IsGeneExpressionEnabled
        {
            get
            {
                return _isGeneExpressionEnabled;
            }

            set
            {
                if (_isGeneExpressionEnabled != value)
                {
                    _isGeneExpressionEnabled = value;
                    OnPropertyChanged(_ => IsGeneExpressionEnabled);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is analysis valid.
        /// </summary>
        /// <value><c>true</c> if this instance is analysis valid; otherwise, <c>false</c>.</value>
        public virtual bool IsGeneExpressionInvalid
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [reference geneis defined and assigned].
        /// </summary>
        /// <value><c>true</c> if [reference geneis defined and assigned]; otherwise, <c>false</c>.</value>
        public virtual bool GOIsAndRefGeneAmplificationIsIdentical
        {
            get
            {
                return _gOIsAndRefGeneAmplificationIsIdentical;
            }

            set
            {
                _gOIsAndRefGeneAmplificationIsIdentical = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is analysis valid.
        /// </summary>
        /// <value><c>true</c> if this instance is analysis valid; otherwise, <c>false</c>.</value>
        public virtual bool IsGOIsAndRefGeneAmplificationIsIdenticalReadOnly
        {
            get
            {
                return _isGOIsAndRefGeneAmplificationIsIdenticalReadOnly;
            }

            set
            {
                _isGOIsAndRefGeneAmplificationIsIdenticalReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets a list of object describing the experiment samples.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<Sample> ExperimentSamples
        {
            get
            {
                return _experimentSamples;
            }

            set
            {
                _experimentSamples = value;
            }
        }

        /// <summary>
        /// Gets or sets the calibrator sample.
        /// </summary>
        /// <value>
        /// The calibrator sample.
        /// </value>
        public virtual Sample CalibratorSample
        {
            get
            {
                return _calibratorSample;
            }

            set
            {
                _calibratorSample = value;
            }
        }

        /// <summary>
        /// Gets or sets the sample drop down items in experiment.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RV: Collection with public set is accepted in DalsaRio.")]
        public virtual ObservableCollection<SelectableTarget> ReferenceGeneTargets
        {
            get
            {
                return _referenceGeneTargets;
            }

            set
            {
                _referenceGeneTargets = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected sample drop down item.
        /// </summary>
        public virtual SelectableTarget SelectReferenceGene
        {
            get
            {
                return _selectReferenceGene;
            }

            set
            {
                _selectReferenceGene = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [reference geneis defined and assigned].
        /// </summary>
        /// <value><c>true</c> if [reference geneis defined and assigned]; otherwise, <c>false</c>.</value>
        public virtual bool IsReferenceGeneDefinedAndAssigned
        {
            get
            {
                return _isReferenceGeneDefinedAndAssigned;
            }

            set
            {
                _isReferenceGeneDefinedAndAssigned = value;
            }
        }

        #endregion

        #region Protected virtual members

        /// <summary>
        /// Notifies the client that a property value has changed.
        /// </summary>
        /// <param name="sender">Source of the event.The sender.</param>
        /// <param name="e">The event arguments for the property changed.The e.</param>
        protected virtual void OnAnalysisPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Threshold changes can come from the analysis itself, for example through the
            // auto-threshold path. The rerun is therefore triggered here as well as in the
            // setters.
            if (e.PropertyName == "LeftThreshold")
            {
                OnPropertyChanged(_ => LeftThreshold);
                _isResourcesLoading = true;
                PerformQuantificationAnalysis("LeftThreshold");
            }
            else if (e.PropertyName == "FluorescenceThreshold")
            {
                OnPropertyChanged(_ => Threshold);
                _isResourcesLoading = true;
                PerformQuantificationAnalysis("Threshold");
            }
            else if (e.PropertyName == "MeltSettings")
            {
                OnPropertyChanged(_ => MeltSettings);
                OnPropertyChanged(_ => MeltPeakThreshold);
                OnPropertyChanged(_ => MeltTmThreshold);
                PerformMeltAnalysis("MeltSettings");
            }
            else if (e.PropertyName == "IsAnalysisValid")
            {
                // This reads the controller's analysis, not the instance held in this view model.
                IsAnalysisValid = AnalysisController.Analysis.IsAnalysisValid;
            }
            else if (e.PropertyName == "PropertiesValidationForTargets")
            {
                OnPropertyChanged(_ => InvalidTargetsText);
            }
            else if (e.PropertyName == "TargetsAfterFiltering")
            {
                OnPropertyChanged("TargetsAfterFiltering");
            }
        }

        /// <summary>
        /// Called when [target settings changed by controller].
        /// </summary>
        /// <param name="obj">The <see cref="ControllerIdArgument"/> instance containing the event data.</param>
        protected virtual void OnTargetSettingsChangedByController(ControllerIdArgument obj)
        {
            // A controller-side change to the targets can make earlier validation stale, so every
            // filtered target is checked again.
            UpdateValidationForTargets();
        }

        /// <summary>
        /// Called when [targets validation changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnTargetsValidationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change in a target's validation flags can affect every section flag and the
            // invalid targets text, so all of them are re-raised.
            RaisePropertyChangedForPropertiesWithAttribute(typeof(ControllerTargetValidationPropertyAttribute));
        }

        /// <summary>
        /// This function can be used to reset analysis after any
        /// property like IgmoreFirst, UseSlopeCorrection etc.. changes.
        /// user.
        /// </summary>
        /// <param name="triggeredPropertyName">Name of the triggered property.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed", Justification = "RV: The CallerMemberNameAttribute may only be applied to parameters with default values.")]
        protected virtual async void PerformQuantificationAnalysis([CallerMemberName]string triggeredPropertyName = null)
        {
            // The flag works as a one-shot gate. Every setter raises it just before calling here,
            // and it is cleared at once, so a call that no setter prepared does nothing, not even
            // validation.
            if (_isResourcesLoading)
            {
                _isResourcesLoading = false;

                // Validation runs first. The self-validation methods write each target's validity
                // flags into the controller, and the condition below reads those flags to decide
                // whether rerunning the analysis is allowed.
                Validate();

                // No rerun happens before the run has finished, while empty settings are shown,
                // while the controller or the graph is pushing settings, or while a parameter is
                // being reset to its default. This keeps cascaded resets from starting several
                // analyses.
                if (IsRunFinished && !_emptyInformationIsPresent && !_triggeredByController && !_analysisParameterPropertyIsSetToDefault
                    && !AnalysisController.PropertiesValidationForTargets[SelectedTarget].IsNormalizationOrFilterDataInvalid)
                {
                    // The analysis scope depends on the controller's runtime type name. These two
                    // controllers rerun over all targets. Every other controller reruns only for
                    // the selected target.
                    var controllerTypeString = AnalysisController.GetType().ToString();
                    if (controllerTypeString.Contains("DifferentialExpressionAnalysisController")
                        || controllerTypeString.Contains("GeneExpressionAnalysisController"))
                    {
                        // This method is async void, so a caller cannot await it and its
                        // exceptions are not returned to the setter that triggered it.
                        await AnalysisController.PerformQuantificationAnalysisAsync(triggeredPropertyName);
                    }
                    else
                    {
                        await AnalysisController.PerformQuantificationAnalysisAsync(SelectedTarget, triggeredPropertyName);
                    }
                }
            }
        }

        /// <summary>
        /// This function can be used to reset melt analysis after any
        /// property like MeltSettings has been changed by user.
        /// </summary>
        protected virtual void PerformMeltAnalysis(string triggeredPropertyName = null)
        {
            Validate();
            // This uses the same guards as the quantification rerun, but checks only the melt
            // threshold flag for the selected target.
            if (IsRunFinished && !_emptyInformationIsPresent && !_triggeredByController && !_analysisParameterPropertyIsSetToDefault
                && !AnalysisController.PropertiesValidationForTargets[SelectedTarget].AreMeltThresholdsInvalid)
            {
                // The returned task is not awaited, so the melt analysis runs without blocking
                // this setter.
                AnalysisController.PerformMeltAnalysisAsync(triggeredPropertyName);
            }
        }

        /// <summary>
        /// Emptys the melt analysis results.
        /// </summary>
        /// <param name="theTarget">The target.</param>
        protected virtual void EmptyMeltAnalysisResults(Target theTarget)
        {
            if (IsRunFinished && !_emptyInformationIsPresent && !_triggeredByController)
            {
                AnalysisController.EmptyMeltAnalysisResults(theTarget);
            }
        }

        /// <summary>
        /// Gets the selection data from the graph
        /// and syncronizes the properties with those of
        /// the current analysis.
        /// </summary>
        /// <param name="args">The <see cref="Dalsario.AnalysisLibrary.Events.Analysis.GraphSelectedDataChangedEventArguments"/> instance containing the event data.</param>
        protected virtual void OnGraphSelectionChanged(GraphSelectedDataChangedEventArguments args)
        {
            // The graph's target, curve type and analysis replace the current selection.
            UpdateNormalizationSettings(args.Target, args.SelectedCurveType, args.Analysis);
            // IgnoreFirst is raised explicitly, in addition to the nested properties raised by the
            // update.
            OnPropertyChanged(_ => IgnoreFirst);
        }

        /// <summary>
        /// Updates the normalization settings.
        /// </summary>
        /// <param name="newTarget">The new target.</param>
        /// <param name="newCurveType">New type of the curve.</param>
        /// <param name="newAnalysis">The new analysis.</param>
        protected virtual void UpdateNormalizationSettings(Target newTarget, CurveType newCurveType, BasicQuantificationAnalysisBase newAnalysis)
        {
            // While this flag is set, the property setters reached during the update below do not
            // trigger validation writes or analysis reruns.
            _triggeredByController = true;
            // This assignment goes through the SelectedTarget setter, which calls this method
            // again with the normalised curve type. The call ends once the fields already match.
            SelectedTarget = newTarget;
            TargetName = SelectedTarget != null ? SelectedTarget.Name : null;
            _selectedCurveType = newCurveType;
            IsNormalizationEnabled = SelectedTarget != null;
            IsFilterEnabled = SelectedTarget != null;

            // The backing field is set directly, bypassing the Analysis setter, so PropertyChanged
            // is not re-subscribed for an analysis that arrives from a graph selection.
            _analysis = newAnalysis;
            if (SelectedTarget != null)
            {
                _emptyInformationIsPresent = false;
                // A target with no stored normalization settings falls back to a fresh empty set.
                // That empty set is not written back into the analysis.
                _normalizationSettings = _analysis.NormalizationSettings[SelectedTarget] ??
                                        GetEmptyNormalizationSettings();

                if (_analysis.MeltSettings.ContainsKey(SelectedTarget))
                {
                    _meltSettings = _analysis.MeltSettings[SelectedTarget];
                }
                else
                {
                    _meltSettings = GetEmptyMeltSettings();
                }
            }
            else
            {
                // With no target selected, empty settings are shown. The flag keeps validation
                // results out of the controller and blocks reruns until a target is chosen.
                _emptyInformationIsPresent = true;
                _normalizationSettings = GetEmptyNormalizationSettings();
                _meltSettings = GetEmptyMeltSettings();
            }

            // The flag is cleared before the expander properties are set, so only the target and
            // settings assignments above are guarded.
            _triggeredByController = false;

            // The expander that matches the chosen curve type is opened. Melt peak curves open the
            // melt section, and normalized data opens the Cq section.
            MeltPeakAnalysisExpanderIsExpanded =
               _selectedCurveType == CurveType.MeltPeak;
            CqCalculationExpanderIsExpanded =
               _selectedCurveType == CurveType.NormalizedData;

            IsAnalysisValid = _analysis.IsAnalysisValid;
            // This is suppressed while UpdateValidationForTargets walks through the targets, so
            // the view is not refreshed once per target.
            if (_suppressPropertyChangedEvents == false)
            {
                // Every [NestedProperty] reads through the settings objects swapped in above, so
                // all of them must be re-raised together.
                RaisePropertyChangedForPropertiesWithAttribute(typeof(NestedPropertyAttribute));
                OnPropertyChanged(_ => NormalizationSettings);
                OnPropertyChanged(_ => MeltSettings);
            }
        }

        /// <summary>
        /// Updates the number of points for sample.
        /// </summary>
        /// <param name="target">The target.</param>
        protected virtual void UpdateNumberOfPoints(Target target)
        {
            // The default is 2 when no run, tube or curve data is found. This value then becomes
            // the upper bound for the crop-cycle and take-off range checks.
            _numberOfPointsForTarget = 2;
            if (target != null && AnalysisController.Experiment.Runs.Any())
            {
                // Only the first run and its first tube are inspected. The point count is assumed
                // to be the same for all tubes of a target.
                var run = AnalysisController.Experiment.Runs[0];
                if (run.Tubes != null && run.Tubes.Any())
                {
                    var tube = run.Tubes.First();
                    if (tube != null && tube.AcquisitionInformations != null)
                    {
                        // Filter sample acquisition infos from the target.
                        if (tube.AcquisitionInformations.Any(
                            acqInfo =>
                            acqInfo.Acquisition.AcquisitionPointID == target.AcquisitionPointId))
                        {
                            var fluorescenceCurve = tube.AcquisitionInformations.First(
                                acqInfo =>
                                acqInfo.Acquisition.AcquisitionPointID == target.AcquisitionPointId).FluorescenceCurve;
                            if (fluorescenceCurve != null && fluorescenceCurve.Data != null)
                            {
                                _numberOfPointsForTarget = fluorescenceCurve.Data.Count;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raise PropertyChanged.
        /// </summary>
        /// <param name="attributeType">The attribute type.</param>
        [SuppressMessage(
            "Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
            Justification = "RV: OnPropertyChanged is wrapper for the property changed event.")]
        protected virtual void RaisePropertyChangedForPropertiesWithAttribute(Type attributeType)
        {
            // Matching uses the exact attribute type, so subclasses of the attribute are not
            // matched. The properties of derived view models are included because GetType()
            // returns the runtime type.
            foreach (var propertyInfo in GetType().GetProperties())
            {
                foreach (var attribute in propertyInfo.GetCustomAttributes(false))
                {
                    if (attribute.GetType() == attributeType)
                    {
                        OnPropertyChanged(propertyInfo.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the empty normalization settings.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage(
            "Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "RV: This is expected to be a method.")]
        protected virtual NormalizationSettings GetEmptyNormalizationSettings()
        {
            // The empty normalization settings leave every optional feature off and every value
            // null. They use the Light filter, so the dialog has a filter to show with no target
            // selected.
            var result = new NormalizationSettings
            {
                AreNormalizationOptionsEnabled = true,
                StartNormalizationFromCycle = null,
                UseDynamicTube = false,
                UseSlopeCorrection = false,
                MinTakeoffPoint = null,
                TakeoffSetValue = null,
                Filter = Filter.Light,
                AreCropCycleOptionsEnabled = false,
                CropFromStart = null,
                CropToEnd = null,
                NTCThreshold = null,
                ReactionEfficiencyThreshold = null
            };
            return result;
        }

        /// <summary>
        /// Gets the empty melt settings.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage(
            "Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "RV: This is expected to be method.")]
        protected virtual MeltSettings GetEmptyMeltSettings()
        {
            // The empty melt settings leave automatic peak detection and sign flipping off, so
            // melt validation requires no thresholds.
            var result = new MeltSettings
            {
                MeltPeakThreshold = null,
                MeltTemperatureThreshold = null,
                DetermineMeltPeaks = false,
                MeltFlipSigns = false
            };

            return result;
        }

        /// <summary>
        /// Determines whether [is validation active].
        /// </summary>
        /// <returns><c>true</c> if [is validation active]; otherwise, <c>false</c>.</returns>
        protected override bool IsValidationActive()
        {
            // Validation is always active, because the per-target validity recorded in the
            // controller depends on it.
            return true;
        }

        #endregion

        #region Self validation

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SelfValidation]
        public virtual void ValidateMeltThresholds(ValidationResults validationResults)
        {
            // Melt thresholds are checked only when the selected target has melt data. Otherwise
            // the flag is still not written to the controller.
            if (!IsMeltEnabled)
            {
                return;
            }

            // Both thresholds are required only while automatic peak detection is on.
            if (DetermineMeltPeaks)
            {
                if (MeltPeakThreshold == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "MeltPeakThreshold");
                }

                if (MeltTmThreshold == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "MeltTmThreshold");
                }
            }

            // Only the results keyed to these two properties decide the controller flag, because
            // all self-validation methods share one results collection.
            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.AreMeltThresholdsInvalid),
                validationResults.Any(x => x.Key == "MeltPeakThreshold" || x.Key == "MeltTmThreshold"));
        }

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SuppressMessage(
            "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "RV: Ignore.")]
        [SelfValidation]
        public virtual void ValidateTakeOffPointAdjustment(ValidationResults validationResults)
        {
            int? numberOfCycles = AreCropCycleOptionsEnabled
                ? _numberOfPointsForTarget - CropCyclesFromStart
                  - (CropCyclesToEnd > _numberOfPointsForTarget ? CropCyclesToEnd : _numberOfPointsForTarget - CropCyclesToEnd)
                : _numberOfPointsForTarget;
            // The take-off values are checked only when both dynamic tube and the adjustment are
            // on. They must lie between 1 and the number of usable cycles, and the minimum must be
            // strictly below the set value.
            if (UseDynamicTube && UseTakeOffAdjustment)
            {
                if (MinTakeoffPoint == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "MinTakeoffPoint");
                }
                else if (MinTakeoffPoint < 1 || MinTakeoffPoint > numberOfCycles)
                {
                    AddValidationResult(
                    validationResults,
                    Resources.Errors.AnalysisParameters_ValueOutsideCycles,
                    "MinTakeoffPoint");
                }

                if (TakeoffSetValue == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "TakeoffSetValue");
                }
                else if (TakeoffSetValue < 1 || TakeoffSetValue > numberOfCycles)
                {
                    AddValidationResult(
                    validationResults,
                    Resources.Errors.AnalysisParameters_ValueOutsideCycles,
                    "TakeoffSetValue");
                }

                // Both fields are marked, so each input shows the conflict.
                if (TakeoffSetValue != null && MinTakeoffPoint != null && MinTakeoffPoint >= TakeoffSetValue)
                {
                    AddValidationResult(
                    validationResults,
                    Resources.Errors.AnalysisParameters_IncompatibleValue,
                    "MinTakeoffPoint");
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_IncompatibleValue,
                        "TakeoffSetValue");
                }
            }

            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.IsTakeOffAdjustmentInvalid),
                validationResults.Any(x => x.Key == "MinTakeoffPoint" || x.Key == "TakeoffSetValue"));
        }

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SelfValidation]
        public virtual void ValidateIgnoreFirst(ValidationResults validationResults)
        {
            int? numberOfCycles = AreCropCycleOptionsEnabled
                ? _numberOfPointsForTarget - CropCyclesFromStart
                  - (CropCyclesToEnd > _numberOfPointsForTarget ? CropCyclesToEnd : _numberOfPointsForTarget - CropCyclesToEnd)
                : _numberOfPointsForTarget;
            // IgnoreFirst is checked only when both dynamic tube and ignore-first are on. Zero is
            // allowed, negative values are rejected, and values above the usable cycle count are
            // rejected.
            if (UseDynamicTube && UseIgnoreFirst)
            {
                if (IgnoreFirst == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "IgnoreFirst");
                }
                else if (IgnoreFirst < 0)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_NegativeValue,
                        "IgnoreFirst");
                }
                else if (IgnoreFirst > numberOfCycles)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_IncompatibleValue,
                        "IgnoreFirst");
                }
            }

            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.IsIgnoreFirstInvalid),
                validationResults.Any(x => x.Key == "IgnoreFirst"));
        }

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SelfValidation]
        public virtual void ValidateReactionEfficiency(ValidationResults validationResults)
        {
            if (RemoveNonAmplifiedCurves)
            {
                // Removing non-amplified curves requires at least one of the two thresholds.
                // Either one alone is enough.
                if (NTCThresholdPercent == null && ReactionEfficiencyThresholdPercent == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "NTCThresholdPercent");
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "ReactionEfficiencyThresholdPercent");
                }
                else
                {
                    // The allowed NTC range is 0 to 30 percent, inclusive.
                    if (NTCThresholdPercent != null
                        && (NTCThresholdPercent < 0
                            || NTCThresholdPercent > 30))
                    {
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_InvalidFluorescenceChange,
                            "NTCThresholdPercent");
                    }

                    // The allowed reaction efficiency range is -100 to 100 percent, inclusive.
                    if (ReactionEfficiencyThresholdPercent != null
                        && (ReactionEfficiencyThresholdPercent < -100
                            || ReactionEfficiencyThresholdPercent > 100))
                    {
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_InvalidReactionEfficiency,
                            "ReactionEfficiencyThresholdPercent");
                    }
                }
            }

            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.IsReactionEfficiencyInvalid),
                validationResults.Any(x => x.Key == "NTCThresholdPercent" || x.Key == "ReactionEfficiencyThresholdPercent"));
        }

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SelfValidation]
        public virtual void ValidateCropCycles(ValidationResults validationResults)
        {
            if (AreCropCycleOptionsEnabled)
            {
                if (CropCyclesFromStart == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "CropCyclesFromStart");
                }
                else if (CropCyclesFromStart < 1 || CropCyclesFromStart > _numberOfPointsForTarget)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_ValueOutsideCycles,
                        "CropCyclesFromStart");
                }

                if (CropCyclesToEnd == null)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_EmptyValue,
                        "CropCyclesToEnd");
                }
                else if (CropCyclesToEnd < 1 || CropCyclesToEnd > _numberOfPointsForTarget)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_ValueOutsideCycles,
                        "CropCyclesToEnd");
                }

                if (CropCyclesFromStart != null && CropCyclesToEnd != null)
                {
                    if (CropCyclesFromStart > CropCyclesToEnd)
                    {
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_IncompatibleValue,
                            "CropCyclesFromStart");
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_IncompatibleValue,
                            "CropCyclesToEnd");
                    }

                    // The window must span at least 4 cycles. For example, 1 to 5 is accepted and
                    // 1 to 4 is rejected.
                    if (CropCyclesToEnd - CropCyclesFromStart < 4)
                    {
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_InvalidCropCycles,
                            "CropCyclesFromStart");
                        AddValidationResult(
                            validationResults,
                            Resources.Errors.AnalysisParameters_InvalidCropCycles,
                            "CropCyclesToEnd");
                    }
                }
            }

            // The property name must be here to resolve the error message via a converter in the popup.
            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.IsCropCyclesInvalid),
                validationResults.Any(x => x.Key == "CropCyclesFromStart" || x.Key == "CropCyclesToEnd"));
        }

        /// <summary>
        /// Performs self validation of message from service view.
        /// </summary>
        /// <param name="validationResults">Container for validationr results.</param>
        [SelfValidation]
        public virtual void ValidateCqThresholds(ValidationResults validationResults)
        {
            // A missing fluorescence threshold is always reported, even when no target is
            // selected, because the getter returns null in that case.
            if (Threshold == null)
            {
                AddValidationResult(
                    validationResults,
                    Resources.Errors.AnalysisParameters_EmptyValue,
                    "Threshold");
            }

            // Left threshold can be cycle number dependent or not.
            // If cycle number dependent then only in crop cycles he valid range.
            if (LeftThreshold != null)
            {
                if (LeftThreshold < 0)
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_NegativeValue,
                        "LeftThreshold");
                }
                else if (!((AreCropCycleOptionsEnabled == false) ||
                    ((LeftThreshold <= _numberOfPointsForTarget) && (LeftThreshold >= CropCyclesFromStart))))
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_LeftThresholdSmallerThanCropCyclesStart,
                        "LeftThreshold");
                }
                else if (!((AreCropCycleOptionsEnabled == false) ||
                    ((LeftThreshold <= _numberOfPointsForTarget) && (LeftThreshold <= CropCyclesToEnd))))
                {
                    AddValidationResult(
                        validationResults,
                        Resources.Errors.AnalysisParameters_LeftThresholdBiggerThanCropCyclesEnd,
                        "LeftThreshold");
                }
            }

            // The property name must be here to resolve the error message via a converter in the popup.
            SetValidationInController(
                PropertyHelper<PropertiesValidationResults>.GetProperty(x => x.AreCqThresholdsInvalid),
                validationResults.Any(x => x.Key == "LeftThreshold" || x.Key == "Threshold"));
        }

        #endregion

        /// <summary>
        /// Sets the validation in controller.
        /// </summary>
        /// <param name="propertyInfo">The property info.</param>
        /// <param name="isParameterInvalid">if set to <c>true</c> [is parameter invalid].</param>
        protected virtual void SetValidationInController(PropertyInfo propertyInfo, bool isParameterInvalid)
        {
            // Results are not written while empty placeholder settings are shown or while a
            // parameter is being reset to its default. This keeps transient states from marking a
            // target invalid.
            if (_emptyInformationIsPresent == false && _analysisParameterPropertyIsSetToDefault == false)
            {
                AnalysisController.TrySetValidationForTarget(SelectedTarget, propertyInfo, isParameterInvalid);
            }
        }

        /// <summary>
        /// Adds the self validation result if not already present.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        /// <param name="msg">The MSG.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void AddValidationResult(ValidationResults validationResults, string msg, string propertyName)
        {
            // Validation can run several times for the same state, so an identical key and message
            // pair is added only once.
            if (!validationResults.Any(x => x.Key == propertyName && x.Message == msg))
            {
                validationResults.AddResult(
                    new ValidationResult(msg, null, propertyName, "key", null));
            }
        }

        /// <summary>
        /// Compares the initial with the new state of the property and sends an OnPropertyChanged-event, if there has a change occurred.
        /// </summary>
        /// <param name="initialState">The initial state.</param>
        /// <param name="newState">the new state.</param>
        /// <param name="propertyName">name of the property.</param>
        protected void SendOnPropertyChangedWhenRequired(bool initialState, bool newState, string propertyName)
        {
            // The property change is raised only when the value actually differs.
            if (initialState != newState)
            {
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Gets the command to select the reference gene.
        /// </summary>
        public virtual RalsatraParameterCommand<SelectableTarget> SelectReferenceGeneCommand
        {
            get
            {
                return _selectReferenceGeneCommand;
            }

            protected set
            {
                _selectReferenceGeneCommand = value;
            }
        }

        /// <summary>
        /// Command for the compensate crosstalk button.
        /// </summary>
        public virtual RalsatraCommand CompensateCrosstalkCommand
        {
            get
            {
                return _compensateCrosstalkCommand;
            }

            protected set
            {
                _compensateCrosstalkCommand = value;
            }
        }

        /// <summary>
        /// Command for the auto threshold button.
        /// </summary>
        public virtual RalsatraCommand AutoThresholdCommand
        {
            get
            {
                return _autoThresholdCommand;
            }

            set
            {
                _autoThresholdCommand = value;
            }
        }

        /// <summary>
        /// This function must be overriden in derived classes to initialize local commands.
        /// </summary>
        protected virtual void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Updates the validation for targets.
        /// </summary>
        protected virtual void UpdateValidationForTargets()
        {
            // The current selection is remembered so it can be restored after every filtered
            // target has been validated in turn.
            var firstTargetToValidate = SelectedTarget;

            var targetsAfterFiltering = AnalysisController.GetFilteredTargets();
            // If a run has finished and nothing is selected, the selection stays null. Otherwise
            // the selection moves to the current target if it survived filtering, or to the first
            // filtered target.
            if (SelectedTarget != null || !IsRunFinished)
            {
                // With an empty filter list, the selection is left as it was.
                if (targetsAfterFiltering.Count > 0)
                {
                    firstTargetToValidate = targetsAfterFiltering.Contains(SelectedTarget) ? SelectedTarget : targetsAfterFiltering[0];
                }
            }

            // Events are suppressed only around the reset to null, so the temporary empty state
            // does not refresh the view.
            _suppressPropertyChangedEvents = true;

            if (targetsAfterFiltering.Count > 0)
            {
                // The selection is cleared first, so the next assignment always counts as a
                // change, even when the first filtered target is already selected.
                SelectedTarget = null;
            }

            _suppressPropertyChangedEvents = false;

            // Each target is selected in turn because the self-validation methods read the
            // selected target's settings and record their results against SelectedTarget.
            foreach (var target in targetsAfterFiltering)
            {
                SelectedTarget = target;
                Validate();
            }

            // The selection is restored only after validation has stored results for every
            // filtered target. With an empty filter list, the previous selection is assigned back
            // unchanged.
            SelectedTarget = firstTargetToValidate;
        }
    }
}
