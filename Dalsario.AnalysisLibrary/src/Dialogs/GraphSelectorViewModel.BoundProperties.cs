using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Events.Analysis;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Controls.CurveControl.CurveHelper;
using Dalsario.Infrastructure.Events;
using Dalsario.Infrastructure.Events.ExperimentModification;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Dialogs
{
	/// <summary>
	/// View model of <see cref="GraphSelector"/>.
	/// </summary>
	public partial class GraphSelectorViewModel : ViewModelBase, IGraphSelectorViewModel
	{
		/// <summary>
		/// Releases the model.
		/// </summary>
		protected override void OnRelease()
		{
			eventAggregator.GetEvent<TargetsChangedByAnalysisControllerEvent>().Unsubscribe(OnTargetAssignmentChanged);
			if (IsGeneExpressionEnabled && GeneExpressionPlotViewModel != null)
			{
				GeneExpressionPlotViewModel.Release();
			}
			base.OnRelease();
		}

		/// <summary>                                                              
		/// Gets or sets the analysis controller.                    
		/// </summary>
		/// <value>The analysis controller.</value>
		public virtual IQuantificationAnalysisControllerBase AnalysisController
		{
			get
			{
				return analysisController;
			}

			set
			{
#if(SILENTHALT)
				if (SilentHalt.ShouldSkip(228)) { return; }
#endif
				if (analysisController != value)
				{
					if (analysisController != null && analysisController.BasicQuantificationAnalysis != null)
					{
						analysisController.BasicQuantificationAnalysis.PropertyChanged -= OnAnalysisPropertyChanged;
						if (analysisController.BasicQuantificationAnalysis.AnalysisTubeResults != null)
						{
							UnSubscribeForTubeChanges();
						}
					}

					analysisController = value;
					if (analysisController != null && analysisController.BasicQuantificationAnalysis != null)
					{
						analysisController.BasicQuantificationAnalysis.PropertyChanged += OnAnalysisPropertyChanged;
						if (analysisController.BasicQuantificationAnalysis.AnalysisTubeResults != null)
						{
							SubscribeForTubeChanges();
						}

						ObservableCollection<SelectableTarget> newTargets = new ObservableCollection<SelectableTarget>();
						if (analysisController.Experiment != null && analysisController.Experiment.Targets != null)
						{
							IList<Target> assignedTargets = GetAssignedTargets();
							foreach (var target in analysisController.Experiment.Targets.Where(assignedTargets.Contains))
							{
								newTargets.Add(new SelectableTarget(target));
							}

							AvailableTargets = newTargets;
							if (IsGeneExpressionEnabled && GeneExpressionPlotViewModel != null)
							{
								GeneExpressionPlotViewModel.AvailableTargets = AvailableTargets;
							}
						}
					}

					OnPropertyChanged("AnalysisController");
				}
			}
		}

		#region Next button visibility

		/// <summary>
		/// Gets or sets all available targets.
		/// </summary>
		/// <value>The available targets.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
		public virtual ObservableCollection<SelectableTarget> AvailableTargets
		{
			get
			{
				return availableTargets;
			}

			set
			{
				if (availableTargets != value)
				{
					availableTargets = value;
					OnPropertyChanged("AvailableTargets");
				}
			}
		}

		/// <summary>
		/// Gets the tube results.
		/// </summary>
		/// <value>The tube results.</value>
		public virtual ObservableCollection<TubeResults> TubeResults
		{
			get
			{
				if (AnalysisController == null || AnalysisController.BasicQuantificationAnalysis == null)
				{
					return null;
				}

				return AnalysisController.BasicQuantificationAnalysis.AnalysisTubeResults;
			}
		}

		/// <summary>
		/// Gets the analysis.
		/// </summary>
		/// <value>The analysis.</value>
		public virtual BasicQuantificationAnalysisBase Analysis
		{
			get
			{
				if (AnalysisController == null)
				{
					return null;
				}

				return AnalysisController.BasicQuantificationAnalysis;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether next button is visible.
		/// </summary>
		/// <value><c>true</c> if next button is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsNextButtonVisible
		{
			get
			{
				return isNextButtonVisible;
			}

			set
			{
				if (isNextButtonVisible != value)
				{
					isNextButtonVisible = value;
					OnPropertyChanged("IsNextButtonVisible");
				}
			}
		}
		#endregion Next button visibility

		#region Back butotn visibility

		/// <summary>
		/// Gets or sets a value indicating whether back button is visible.
		/// </summary>
		/// <value><c>true</c> if back button is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsBackButtonVisible
		{
			get
			{
				return isBackButtonVisible;
			}

			set
			{
				if (isBackButtonVisible != value)
				{
					isBackButtonVisible = value;
					OnPropertyChanged("IsBackButtonVisible");
				}
			}
		}
		#endregion Back butotn visibility

		#region Button visibility

		/// <summary>
		/// Gets or sets a value indicating whether target combo is visible.
		/// </summary>
		/// <value><c>true</c> if target combo is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsTargetComboVisible
		{
			get
			{
				return isTargetComboVisible;
			}

			set
			{
				if (isTargetComboVisible != value)
				{
					isTargetComboVisible = value;
					OnPropertyChanged("IsTargetComboVisible");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether target text is visible.
		/// </summary>
		/// <value><c>true</c> if target text is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsTargetsTextVisible
		{
			get
			{
				return isTargetsTextVisible;
			}

			set
			{
				if (isTargetsTextVisible != value)
				{
					isTargetsTextVisible = value;
					OnPropertyChanged("IsTargetsTextVisible");
				}
			}
		}
		#endregion Button visibility

		/// <summary>
		/// Gets or sets a value indicating whether targets CurveType is visible.
		/// </summary>
		/// <value><c>true</c> if targets CurveType is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsCurveTypeVisible
		{
			get
			{
				return isCurveTypeVisible;
			}

			set
			{
				if (isCurveTypeVisible != value)
				{
					isCurveTypeVisible = value;
					OnPropertyChanged("IsCurveTypeVisible");
				}
			}
		}

		/// <summary>
		/// Gets or sets all curve types that can be chosen for selected targets.
		/// </summary>
		/// <value>The selectable curve types.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
		public virtual ObservableCollection<SelectableCurveType> SelectableCurveTypes
		{
			get
			{
				return availableCurveTypes;
			}

			set
			{
				if (availableCurveTypes != value)
				{
					availableCurveTypes = value;
					OnPropertyChanged("SelectableCurveTypes");
				}
			}
		}

		/// <summary>
		/// Gets or sets the selected targets CurveType.
		/// </summary>
		/// <value>The CurveType.</value>
		public virtual SelectableCurveType SelectedCurveType
		{
			get
			{
				return selectedCurveType;
			}

			set
			{
#if(SILENTHALT)
				if (SilentHalt.ShouldSkip(232)) { return; }
#endif
				if (selectedCurveType != value)
				{
					selectedCurveType = value;
					UpdateCurveTypesSelectableState();

					SelectableTarget target = GetSingleSelectedTarget();
					eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish(new GraphSelectedDataChangedEventArguments(target != null ? target.Target : null, SelectedCurveType.CurveType, Analysis, AnalysisController.UniqueId));
					if (SelectedCurveType.CurveType != CurveType.RelativeQuantity)
					{
						IsGeneExpressionActive = false;
						switch (selectedCurveType.CurveType)
						{
							case CurveType.RawData:
								ChangeCommonLabelsForRawAndNormalizedData();
								YScale = ScaleRepresentation.Linear;
								break;

							case CurveType.NormalizedData:
								ChangeCommonLabelsForRawAndNormalizedData();
								OnPropertyChanged("IsLinearScaleDown");
								OnPropertyChanged("IsThresholdReadOnly");
								OnPropertyChanged("AutoScaleDown");
								ChangeThresholdsFormat();
								if (IsLogarithmicScaleDown)
								{
									YScale = ScaleRepresentation.Logarithmic10;
								}
								else
								{
									IsLinearScaleDown = true;
									YScale = ScaleRepresentation.Linear;
								}

								break;

							case CurveType.MeltPeak:
								YScale = ScaleRepresentation.Linear;
								ChangeLabelsForMeltPeakAndMeltCurve();
								if (target != null)
								{
									if (Analysis.MeltSettings.ContainsKey(target.Target))
									{
										YAxisLabel = Analysis.MeltSettings[target.Target].MeltFlipSigns ? ConstantValues.NegativeSign + Labels.GraphSelector_Derivative : Labels.GraphSelector_Derivative;
									}
									else
									{
										YAxisLabel = ConstantValues.NegativeSign + Labels.GraphSelector_Derivative;
									}
								}
								else if (AvailableTargets.Any(t => t.Target.TargetType == TargetType.Test))
								{
									SelectableTarget aTarget = AvailableTargets.First(t => t.Target.TargetType == TargetType.Test);
									if (Analysis.MeltSettings.ContainsKey(aTarget.Target))
									{
										YAxisLabel = Analysis.MeltSettings[aTarget.Target].MeltFlipSigns ? ConstantValues.NegativeSign + Labels.GraphSelector_Derivative : Labels.GraphSelector_Derivative;
									}
									else
									{
										YAxisLabel = ConstantValues.NegativeSign + Labels.GraphSelector_Derivative;
									}
								}

								OnPropertyChanged("IsLinearScaleDown");
								OnPropertyChanged("IsThresholdReadOnly");
								ChangeThresholdsFormat();

								break;

							case CurveType.MeltCurve:
								ChangeLabelsForMeltPeakAndMeltCurve();
								YAxisLabel = Labels.GraphSelector_Fluorescence;
								YScale = ScaleRepresentation.Linear;
								break;
						}

						UpdateThresholdsVisibility();
						DisplayedCurveData.Clear();
						AddSelectedCurvesToDisplayedCurves();
						ResetAutoScale();
						OnPropertyChanged("IsYAxisFlipped");
						OnPropertyChanged("IsThresholdVisible");
						OnPropertyChanged("Threshold");
						OnPropertyChanged("SelectedThreshold");
						OnPropertyChanged("ThresholdInfoFormat");
						OnPropertyChanged("TargetsToDisplay");
						OnPropertyChanged("IsThresholdReadOnly");

						ReevaluateCommandsCanExecute();
						ReevaluateCurves();
					}
					else
					{
						IsGeneExpressionActive = true;
						OnPropertyChanged("IsYAxisFlipped");
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the X axis label.
		/// </summary>
		/// <value>The X axis label.</value>
		public virtual string XAxisLabel
		{
			get
			{
				return xAxisLabel;
			}

			set
			{
				if (xAxisLabel != value)
				{
					xAxisLabel = value;
					OnPropertyChanged("XAxisLabel");
				}
			}
		}

		/// <summary>
		/// Gets or sets the X axis unit label.
		/// </summary>
		/// <value>The X axis unit label.</value>
		public virtual string XAxisUnitLabel
		{
			get
			{
				return xAxisUnitLabel;
			}

			set
			{
				if (xAxisUnitLabel != value)
				{
					xAxisUnitLabel = value;
					OnPropertyChanged("XAxisUnitLabel");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Y axis label.
		/// </summary>
		/// <value>The Y axis label.</value>
		public virtual string YAxisLabel
		{
			get
			{
				return yAxisLabel;
			}

			set
			{
				if (yAxisLabel != value)
				{
					yAxisLabel = value;
					OnPropertyChanged("YAxisLabel");
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether yaxis is flipped.
		/// </summary>
		/// <value><c>true</c> if yaxis flipped; otherwise, <c>false</c>.</value>
		public virtual bool IsYAxisFlipped
		{
			get
			{
				return SelectedCurveType.IsCurveType(CurveType.MeltPeak) && SelectedCurveType.IsCurveType(CurveType.MeltPeak) && Analysis.MeltSettings.FirstOrDefault().Value.MeltFlipSigns;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the targets currently displayed.
		/// </summary>
		/// <value>The basis to used in graph.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public setter is accepted in DalsaRio.")]
		public virtual ObservableCollection<Target> TargetsToDisplay
		{
			get
			{
				return targetsToDisplay;
			}

			set
			{
				if (targetsToDisplay != value)
				{
					targetsToDisplay = value;
					OnPropertyChanged("TargetsToDisplay");
				}
			}
		}

		/// <summary>
		/// Gets the string containing names of selected targets.
		/// </summary>
		public virtual string SelectedTargetsName
		{
			get
			{
				return selectedTargetsName;
			}

			private set
			{
				if (selectedTargetsName != value)
				{
					selectedTargetsName = value;
					OnPropertyChanged("SelectedTargetsName");
				}
			}
		}

		/// <summary>
		/// Gets or sets the curve data to display.
		/// </summary>
		/// <value>The curve data items to display.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "RV: Collection with public set is accepted in DalsaRio.")]
		public virtual ObservableCollection<CurveData> DisplayedCurveData
		{
			get
			{
				return displayedCurveData;
			}

			set
			{
				if (displayedCurveData != value)
				{
					displayedCurveData = value;
					OnPropertyChanged("DisplayedCurveData");
					UpdateTargetsToDisplay();
					OnPropertyChanged("TargetsToDisplay");
				}
			}
		}

		/// <summary>
		/// Gets or sets the most right top of the graph.
		/// </summary>
		/// <value>The most right top.</value>
		public virtual Point MostRightTop
		{
			get
			{
				return mostRightTop;
			}

			set
			{
				if (mostRightTop != value)
				{
					mostRightTop = value;
					OnPropertyChanged("MostRightTop");
				}
			}
		}

		/// <summary>
		/// Gets or sets the most left bottom of the graph.
		/// </summary>
		/// <value>The most left bottom.</value>
		public virtual Point MostLeftBottom
		{
			get
			{
				return mostLeftBottom;
			}

			set
			{
				if (mostLeftBottom != value)
				{
					mostLeftBottom = value;
					OnPropertyChanged("MostLeftBottom");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether graph is selected.
		/// </summary>
		/// <value><c>true</c> if graph is selected; otherwise, <c>false</c>.</value>
		public virtual bool IsGraphSelected
		{
			get
			{
				return isGraphSelected;
			}

			set
			{
				if (isGraphSelected != value)
				{
					isGraphSelected = value;
					if (isGraphSelected)
					{
						SelectableTarget target = GetSingleSelectedTarget();
						eventAggregator.GetEvent<GraphSelectedDataChangedEvent>().Publish(new GraphSelectedDataChangedEventArguments(target != null ? target.Target : null, SelectedCurveType.CurveType, Analysis, AnalysisController.UniqueId));
					}

					if (IsGeneExpressionEnabled && GeneExpressionPlotViewModel != null)
					{
						GeneExpressionPlotViewModel.IsGraphSelected = isGraphSelected;
					}

					OnPropertyChanged("IsGraphSelected");
				}
			}
		}

		/// <summary>                                                 
		/// Gets or sets the threshold to be set.           
		/// </summary>
		/// <value>The threshold.</value>
		public virtual double Threshold
		{
			get
			{
#if(SILENTHALT)
				if (SilentHalt.ShouldSkip(236)) { return double.NaN; }
#endif
				SelectableTarget target = GetSingleSelectedTarget();
				if (target == null)
				{
					return double.NaN;
				}

				double threshold = double.NaN;
				switch (SelectedCurveType.CurveType)
				{
					case CurveType.NormalizedData:
						double? val = Analysis.FluorescenceThreshold[target.Target];
						threshold = val.HasValue ? (double)val : double.NaN;
						break;
					case CurveType.MeltPeak:
						if (Analysis.MeltSettings.ContainsKey(target.Target))
						{
							double? d = Analysis.MeltSettings[target.Target].MeltPeakThreshold;
							threshold = d.HasValue ? (double)d : double.NaN;
						}

						break;
				}

				return threshold;
			}

			set
			{
				SelectableTarget target = GetSingleSelectedTarget();
				if (target != null)
				{
					switch (SelectedCurveType.CurveType)
					{
						case CurveType.NormalizedData:
							Analysis.SetFluorescenceThreshold(target.Target, RoundThresholdValue(value, ConstantValues.CqThresholdDecimalDigits));
							OnPropertyChanged("SelectedThreshold");
							break;
						case CurveType.MeltPeak:
							Analysis.SetMeltPeakThreshold(target.Target, RoundThresholdValue(value, ConstantValues.MeltPeakThresholdDecimalDigits));
							OnPropertyChanged("SelectedThreshold");
							break;
					}
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether threshold is read only.
		/// </summary>
		/// <value><c>true</c> if threshold is read only; otherwise, <c>false</c>.</value>
		public virtual bool IsThresholdReadOnly
		{
			get
			{
				SelectableTarget target = GetSingleSelectedTarget();
				if (target == null)
				{
					return true;
				}

				bool thresholdReadOnly = true;
				switch (SelectedCurveType.CurveType)
				{
					case CurveType.NormalizedData:
						thresholdReadOnly = Analysis.IsFluorescenceThresholdReadOnly[target.Target];
						break;
					case CurveType.MeltPeak:
						if (Analysis.MeltSettings.ContainsKey(target.Target))
						{
							thresholdReadOnly = Analysis.MeltSettings[target.Target].IsMeltPeakThresholdReadOnly;
						}

						break;
				}

				return thresholdReadOnly;
			}
		}

		/// <summary>
		/// Gets or sets the threshold info format.
		/// </summary>
		/// <value>The threshold info format.</value>
		public virtual string ThresholdInfoFormat
		{
			get
			{
				return thresholdInfoFormat;
			}

			set
			{
				if (thresholdInfoFormat != value)
				{
					thresholdInfoFormat = value;
					OnPropertyChanged("ThresholdInfoFormat");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the threshold is on the curve.
		/// </summary>
		/// <value><c>true</c> if the threshold is on the curve; otherwise, <c>false</c>.</value>
		public virtual bool ShowThreshold
		{
			get
			{
				return showThreshold;
			}

			set
			{
				if (showThreshold != value)
				{
					showThreshold = value;
					OnPropertyChanged("ShowThreshold");
				}
			}
		}
	}
}
