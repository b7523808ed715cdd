/*
 * A wizard page view model for per-target analysis parameters: filter, normalization, cropping,
 * take-off, melt and Cq thresholds. Each parameter property reads and writes through the wizard
 * controller for the currently selected target, so the page keeps no copies of its own. OnPrepare
 * subscribes to template-changed and analysis-data-changed events, and OnRelease removes both
 * subscriptions. Incoming change events update the selection, the page validity and the warning
 * text, and they re-raise property notifications. Page validity combines two inputs: whether the
 * controller reports targets with invalid parameters, and whether a template was chosen since the
 * last activation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.Infrastructure;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.PropertyMapping;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.Events;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages {
    public partial class TargetDetectionAnalysisParametersPageViewModel : DalsarioFixedPageViewModelBase,
                                                                  ITargetDetectionAnalysisParametersPageViewModel {
        /// <summary>
        /// Source of both event subscriptions made in OnPrepare and removed in OnRelease.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly ITargetDetectionWizardController _targetDetectionWizardController;
        /// <summary>
        /// Backing field for SelectedTarget; it is set directly, with no notification, in one
        /// branch of OnWizardAnalysisDataChanged.
        /// </summary>
        private Target _selectedTarget;
        /// <summary>
        /// Reset to true on each activation and set to false by the template-changed event; while
        /// false, data-change updates cannot make the page invalid.
        /// </summary>
        private bool _isDefaultTemplate;
        /// <summary>
        /// Last validity reported through "Invalid"/"Valid" parameters of an analysis update; it is
        /// combined with _isDefaultTemplate before being published as IsPageValid.
        /// </summary>
        private bool _isPageValid;
        private IList<Filter> _filterTypes;
        private Visibility _warningMessageVisibility;
        private RalsatraParameterCommand<BackAndNext> _backAndNextCommand;

        protected override void OnPrepare() {
            base.OnPrepare();
            _eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Subscribe(OnSelectedTemplateChanged);
            // The filter passes only events whose ControllerId matches this wizard's controller,
            // so events from other wizards are ignored; handlers run on the publisher's thread.
            _eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>()
                            .Subscribe(OnWizardAnalysisDataChanged,
                                       ThreadOption.PublisherThread,
                                       false,
                                       args => args.ControllerId == _targetDetectionWizardController.UniqueId);
        }

        protected override void OnRelease () {
            // Unsubscribes both handlers before the base release, mirroring the subscriptions made
            // in OnPrepare.
            _eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Unsubscribe(OnWizardAnalysisDataChanged);
            _eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Unsubscribe(OnSelectedTemplateChanged);
            base.OnRelease();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // Any template chosen on an earlier visit stops counting, so validity here depends
            // only on the controller's check until a new template event arrives.
            _isDefaultTemplate = true;
            // The page is valid only when the controller returns zero targets with invalid
            // analysis parameters.
            IsPageValid = _targetDetectionWizardController.GetTargetsWithInvalidAnalysisParameters().Count == 0;
            if (IsPageValid) {
                WarningMessageVisibility = Visibility.Collapsed;
                // Both branches raise WarningMessage as well, because its text is rebuilt from the
                // current invalid target names on every get.
                OnPropertyChanged("WarningMessageVisibility");
                OnPropertyChanged("WarningMessage");
            } else {
                WarningMessageVisibility = Visibility.Visible;
                OnPropertyChanged("WarningMessageVisibility");
                OnPropertyChanged("WarningMessage");
            }
            // Lets bound back/next controls re-evaluate whether they can execute now that the
            // targets may differ.
            BackAndNextCommand.RaiseCanExecuteChanged ();
        }

        #region Protected overrides

        public NumberStyles DoubleNumberStyle {
            get {
                // Accepts surrounding whitespace, a leading or trailing sign and a decimal point,
                // but no thousands separator or exponent: " -1.5 " and "1.5-" parse, while "1,000"
                // and "1e3" do not.
                return NumberStyles.AllowLeadingWhite | 
                    NumberStyles.AllowTrailingWhite | 
                    NumberStyles.AllowLeadingSign | 
                    NumberStyles.AllowTrailingSign | 
                    NumberStyles.AllowDecimalPoint;
            }
        }

        public NumberStyles IntegerNumberStyle {
            get {
                // Integer allows leading and trailing whitespace and a leading sign only.
                return NumberStyles.Integer;
            }
        }

        protected override IReadOnlyCollection<ValidationBase> InterestedObjects {
            get {
                // A new collection is built on every get, so it always reflects the current
                // SelectedTarget.
                Collection<ValidationBase> collection = new Collection<ValidationBase> ();
                if (SelectedTarget != null) {
                    collection.Add (SelectedTarget);
                }
                // Melt and normalization settings are included only when the controller returns
                // them; the analysis itself is always added last.
                MeltSettings meltSettings = _targetDetectionWizardController.GetMeltSettings (SelectedTarget);
                if (meltSettings != null) {
                    collection.Add (meltSettings);
                }
                NormalizationSettings normalizationSettings = _targetDetectionWizardController.GetNormalizationSettings (SelectedTarget);
                if (normalizationSettings != null) {
                    collection.Add (normalizationSettings);
                }
                collection.Add (_targetDetectionWizardController.Analysis);
                return collection;
            }
        }
        
        #endregion

        #region Properties

        public IList<Filter> FilterTypes {
            get { return _filterTypes; }
            private set { _filterTypes = value; }
        }

        public string WarningMessage {
            get {
                // Computed on each access, so callers raise a change for this property whenever
                // the invalid targets or their names change.
                return StringFormatter.Format(CultureInfo.CurrentUICulture,
                                              Messages.Wizard_AnalysisParameters_Warning,
                                              GetWizardConflictTargets());
            }
        }

        public Visibility WarningMessageVisibility {
            get { return _warningMessageVisibility; }
            private set { _warningMessageVisibility = value; }
        }

        /// <summary>
        /// Joins the names of targets with invalid parameters, with a separator after every name
        /// but the last. For A, B and C this gives "A", separator, "B", separator, "C"; an empty
        /// list gives an empty string.
        /// </summary>
        private string GetWizardConflictTargets() {
            IList<Target> list = _targetDetectionWizardController.GetTargetsWithInvalidAnalysisParameters();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < list.Count; i++) {
                string tmp = (list.Count - 1 == i) ? string.Empty : Labels.CommaSeparator;
                builder.Append(list[i].Name + tmp);
            }
            return builder.ToString();
        }

        /// <summary>
        /// The wizard cannot jump straight to this page.
        /// </summary>
        public override bool CanNavigateDirectlyToPage {
            get { return false; }
        }

        public override string StepLabel {
            get { return Labels.Wizard_AnalysisParameters_Step_Name_lbl; }
        }

        #endregion
        /// <summary>
        /// Fetched from the controller on every access, so the back/next logic below queries it
        /// several times per call.
        /// </summary>
        public IList<Target> Targets {
            get { return _targetDetectionWizardController.GetAllTargets(); }
        }

        public Target SelectedTarget {
            get { return _selectedTarget; }
            set {
                // Only a different reference triggers notifications and the refresh of dependent
                // parameters; assigning the same target does nothing.
                if (value != _selectedTarget) {
                    _selectedTarget = value;
                    OnPropertyChanged("SelectedTarget");
                    OnSelectedTargetChanged();
                }
            }
        }

        /// <summary>
        /// The parameter properties below each pass SelectedTarget to the controller's getter and
        /// setter, so their values change whenever the selection changes.
        /// </summary>
        [PropertyMapping(typeof(NormalizationSettings), "Filter")]
        public Filter SelectedFilter {
            get { return _targetDetectionWizardController.GetSelectedFilter(SelectedTarget); }
            set { _targetDetectionWizardController.SetSelectedFilter(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(NormalizationSettings), "RemoveNonAmplifiedCurves")]
        public bool IsRemoveNonAmplifiedCurves {
            get { return _targetDetectionWizardController.IsRemoveNonAmplifiedCurve(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsRemoveNonAmplifiedCurve(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "AreCropCycleOptionsEnabled")]
        public bool IsCropCycles {
            get { return _targetDetectionWizardController.IsCropCycles(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsCropCycles(SelectedTarget,value); }
        }
        
        [PropertyMapping(typeof (MeltSettings), "MeltFlipSigns")]
        public bool IsFlipSign {
            get { return _targetDetectionWizardController.IsFlipSign(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsFlipSign(SelectedTarget,value); }
        }
        [PropertyMapping(typeof (MeltSettings), "DetermineMeltPeaks")]
        public bool IsDetermineMeltPeak
        {
            get { return _targetDetectionWizardController.IsDetermineMeltPeak(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsDetermineMeltPeak(SelectedTarget, value); }
        }
        
        [PropertyMapping(typeof (NormalizationSettings), "UseDynamicTube")]
        public bool IsDynamicTube {
            get { return _targetDetectionWizardController.IsDynamicTube(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsDynamicTube(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(NormalizationSettings), "UseSlopeCorrection")]
        public bool IsNoiseSlopeCorrectionUsed {
            get { return _targetDetectionWizardController.IsNoiseSlopeCorrection(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsNoiseSlopeCorrection(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "UseIgnoreFirst")]
        public bool IsIgnoreFirstCycles {
            get { return _targetDetectionWizardController.IsIgnoreFirstCycles(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsIgnoreFirstCycles(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "IsTakeOffPointAdjustmentEnabled")]
        public bool IsAdjustTakeOffPoints {
            get { return _targetDetectionWizardController.IsAdjustTakeOffPoints(SelectedTarget); }
            set { _targetDetectionWizardController.SetIsAdjustTakeOffPoints(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "StartNormalizationFromCycle")]
        public int? IgnoreFirstCycles {
            get { return _targetDetectionWizardController.GetIgnoreFirstCycles(SelectedTarget); }
            set { _targetDetectionWizardController.SetIgnoreFirstCycles(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(NormalizationSettings), "CropToEnd")]
        public int? RemoveDataAfterCycle {
            get { return _targetDetectionWizardController.GetRemoveDataAfterCycle(SelectedTarget); }
            set { _targetDetectionWizardController.SetRemoveDataAfterCycle(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(NormalizationSettings), "CropFromStart")]
        public int? RemoveDataBeforeCycle {
            get { return _targetDetectionWizardController.GetRemoveDataBeforeCycle(SelectedTarget); }
            set { _targetDetectionWizardController.SetRemoveDataBeforeCycle(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "NTCThreshold")]
        public double? FluorescenceChange {
            // The model stores a fraction and the page shows a percentage: a stored 0.05 reads as
            // 5, and entering 5 stores 0.05. Null passes through unchanged in both directions.
            get { double? v = _targetDetectionWizardController.GetFluorescenceChange(SelectedTarget); return v.HasValue ? v * 100 : (double ?)null; }
            set { _targetDetectionWizardController.SetFluorescenceChange(SelectedTarget, value.HasValue ? value / 100 : (double ?)null); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "ReactionEfficiencyThreshold")]
        public double? ReactionEff {
            // Same percentage scaling as FluorescenceChange: a stored 0.9 displays as 90.
            get { double? v = _targetDetectionWizardController.GetReactionEff(SelectedTarget); return v.HasValue ? v * 100 : (double ?)null; }
            set { _targetDetectionWizardController.SetReactionEff(SelectedTarget, value.HasValue ? value / 100 : (double?)null); }
        }

        [PropertyMapping(typeof(MeltSettings), "MeltTemperatureThreshold")]
        public double? TmThreshold {
            get { return _targetDetectionWizardController.GetTmThreshold(SelectedTarget); }
            set { _targetDetectionWizardController.SetTmThreshold(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (MeltSettings), "MeltPeakThreshold")]
        public double? PeakThreshold {
            get { return _targetDetectionWizardController.GetPeakThreshold(SelectedTarget); }
            set { _targetDetectionWizardController.SetPeakThreshold(SelectedTarget,value); }
        }

        [PropertyMapping(typeof (NormalizationSettings), "TakeoffSetValue")]
        public double? UsedTakeOffCycle {
            get { return _targetDetectionWizardController.GetUsedTakeOffCycle(SelectedTarget); }
            set { _targetDetectionWizardController.SetUsedTakeOffCycle(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(NormalizationSettings), "MinTakeoffPoint")]
        public double? TakeOffPointLimit {
            get { return _targetDetectionWizardController.GetTakeOffPointLimit(SelectedTarget); }
            set { _targetDetectionWizardController.SetTakeOffPointLimit(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(Target), "FluorescenceThreshold")]
        public double? CqThreshold {
            get { return _targetDetectionWizardController.GetCqThreshold(SelectedTarget); }
            set { _targetDetectionWizardController.SetCqThreshold(SelectedTarget,value); }
        }

        [PropertyMapping(typeof(Target), "LeftThreshold")]
        public double? CqLeftThreshold {
            get { return _targetDetectionWizardController.GetLeftThreshold(SelectedTarget); }
            set { _targetDetectionWizardController.SetLeftThreshold(SelectedTarget,value); }
        }

        /// <summary>
        /// Read-only; OnSelectedTargetChanged uses it to decide whether the melt parameters are
        /// re-raised.
        /// </summary>
        public bool IsMeltPeakAnalysisEnabled {
            get { return _targetDetectionWizardController.IsMeltPeakAnalysisEnabled(SelectedTarget); } 
        }

        public RalsatraParameterCommand<BackAndNext> BackAndNextCommand {
            get { return _backAndNextCommand; }
            private set { _backAndNextCommand = value;}
        }

        /// <summary>
        /// Moves the selection to the previous or next target with wraparound. With three targets,
        /// Back from index 0 gives (0 - 1 + 3) % 3 = 2, and Next from index 2 gives (2 + 1 + 3) % 3
        /// = 0. Adding Count keeps the dividend non-negative, because C# % would return -1 for -1 %
        /// 3.
        /// </summary>
        private void OnBackAndNextCommand(BackAndNext backOrNextAction) {
            int nextOrPrevIndex;
            if (Targets.Any(target => target == SelectedTarget)) {
                Target t = Targets.First(target => target == SelectedTarget);
                var index = Targets.IndexOf(t);
                var orderFactor = backOrNextAction == BackAndNext.Back ? -1 : 1;
                nextOrPrevIndex = (index + orderFactor + Targets.Count) % Targets.Count;
            }
            else {
                // If the current selection is not in the list (for example null), Back starts at
                // the last target and Next at the first.
                nextOrPrevIndex = backOrNextAction == BackAndNext.Back ? Targets.Count - 1 : 0;
            }
            SelectedTarget = Targets.ElementAt(nextOrPrevIndex);
        }

        private bool OnBackAndNextCommandCanExecute(BackAndNext backOrNextAction) {
            // Parsed as Any() && ((count of matches > 1) == false): executable when at least one
            // target exists and the selected target appears at most once in the list.
            return Targets.Any() && Targets.Count(target => target == SelectedTarget) > 1 == false;
        }

        private void OnSelectedTargetChanged() {
            OnPropertyChanged("SelectedFilter");
            OnPropertyChanged("IsRemoveNonAmplifiedCurves");
            OnPropertyChanged("CqThreshold");
            OnPropertyChanged("CqLeftThreshold");
            // Melt parameters are re-raised only when the newly selected target has melt peak
            // analysis enabled.
            if (IsMeltPeakAnalysisEnabled) {
                OnPropertyChanged("IsDetermineMeltPeak");
                OnPropertyChanged("IsFlipSign");
                OnPropertyChanged("TmThreshold");
                OnPropertyChanged("PeakThreshold");
            }
            OnPropertyChanged("IsDynamicTube");
            OnPropertyChanged("IsNoiseSlopeCorrectionUsed");
            OnPropertyChanged("IsCropCycles");
            OnPropertyChanged("IsIgnoreFirstCycles");
            OnPropertyChanged("IgnoreFirstCycles");
            OnPropertyChanged("RemoveDataAfterCycle");
            OnPropertyChanged("RemoveDataBeforeCycle");
            OnPropertyChanged("IsAdjustTakeOffPoints");
            OnPropertyChanged("UsedTakeOffCycle");
            OnPropertyChanged("FluorescenceChange");
            OnPropertyChanged("TakeOffPointLimit");
            OnPropertyChanged("ReactionEff");
            OnPropertyChanged("IsMeltPeakAnalysisEnabled");
              // Called last, after the new target has been stored, because InterestedObjects is
              // built from SelectedTarget.
              AttachValidationOfInterestedObjects ();
        }

        private void OnWizardAnalysisDataChanged(DataChangedEventArgs obj) {
            // Each changed object is handled by its entity type and operation; combinations not
            // listed below are ignored.
            foreach (ChangedObject changedObject in obj.DataChangedObjects) {
                // A newly added analysis selects its first target through the property, which
                // refreshes all parameters.
                if (changedObject.Entity is TargetDetectionAnalysis && changedObject.Operation == DataChangedOperation.Added) {
                    if (Targets.Count > 0) {
                        SelectedTarget = Targets.First();
                        OnPropertyChanged("Targets");
                    }
                    else {
                        // Writes the backing field directly, so no SelectedTarget notification or
                        // validation refresh happens in this case.
                        _selectedTarget = null;
                    }
                }
                else if (changedObject.Entity is TargetDetectionAnalysis && changedObject.Operation == DataChangedOperation.Updated) {
                    // Updates with no parameters leave validity untouched.
                    if (changedObject.Parameters.Count >= 1) {
                        // If neither "Invalid" nor "Valid" is present, _isPageValid keeps its
                        // previous value, but IsPageValid is still recomputed below.
                        if (changedObject.Parameters.Contains("Invalid")) {
                            WarningMessageVisibility = Visibility.Visible;
                            _isPageValid = false;
                            OnPropertyChanged("WarningMessageVisibility");
                            OnPropertyChanged("WarningMessage");
                        }
                        else if (changedObject.Parameters.Contains("Valid")) {
                            WarningMessageVisibility = Visibility.Collapsed;
                            _isPageValid = true;
                            OnPropertyChanged("WarningMessageVisibility");
                        }
                        // A chosen template overrides the controller's result: with "Invalid"
                        // reported but _isDefaultTemplate false, IsPageValid becomes true.
                        IsPageValid = _isPageValid || !_isDefaultTemplate;
                    }
                }
                else if (changedObject.Entity is Target && changedObject.Operation == DataChangedOperation.Updated) {
                    // Model property names are raised as given, so they reach bindings only where
                    // they match a property name on this view model.
                    foreach (String propertyName in changedObject.Parameters) {
                        if (propertyName.Equals("Name")) {
                            // The warning text lists target names, so a rename must refresh it
                            // too.
                            OnPropertyChanged("WarningMessage");
                        }
                        OnPropertyChanged(propertyName);
                    }
                }
                else if (changedObject.Entity is Target && changedObject.Operation == DataChangedOperation.Added) {
                    OnPropertyChanged("Targets");
                    OnPropertyChanged("WarningMessageVisibility");
                    OnPropertyChanged("WarningMessage");
                    if (SelectedTarget == null) {
                        // Fills an empty selection with the first target; an existing selection is
                        // kept.
                        SelectedTarget = Targets.First();
                    }
                }
                else if (changedObject.Entity is Target && changedObject.Operation == DataChangedOperation.Deleted) {
                    if (Targets.Count > 0) {
                        // The selection is kept if it survived the deletion; otherwise it moves to
                        // the first remaining target.
                        if (!Targets.Contains(SelectedTarget)) {
                            SelectedTarget = Targets.First();
                        }
                        OnPropertyChanged("Targets");
                        OnPropertyChanged("WarningMessageVisibility");
                        OnPropertyChanged("WarningMessage");
                    }
                    else {
                        // With no targets left, the selection is cleared and the parameters count
                        // as invalid. The page can still be valid if a template was chosen.
                        SelectedTarget = null;
                        OnPropertyChanged("Targets");
                        _isPageValid = false;
                        IsPageValid = _isPageValid || !_isDefaultTemplate;
                    }
                }
                else if (changedObject.Entity is NormalizationSettings && changedObject.Operation == DataChangedOperation.Updated) {
                    foreach (String propertyName in changedObject.Parameters) {
                        // Normalization and melt setting changes are forwarded by property name,
                        // as for target updates.
                        OnPropertyChanged(propertyName);
                    }
                }
                else if (changedObject.Entity is MeltSettings && changedObject.Operation == DataChangedOperation.Updated) {
                    foreach (String propertyName in changedObject.Parameters) {
                        OnPropertyChanged(propertyName);
                    }
                }
            }
        }

        private void OnSelectedTemplateChanged(EmptyEventArgument obj) {
            // Choosing a template makes the page valid unconditionally until the next activation
            // resets the flag.
            _isDefaultTemplate = false;
            IsPageValid = true;
        }
    }
}
