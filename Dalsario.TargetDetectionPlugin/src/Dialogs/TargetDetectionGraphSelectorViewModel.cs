/*
 * Adjusts the base graph selector for target detection by raising a TargetsToDisplay change after
 * the base updates targets and when normalized data is selected. It swallows
 * NotImplementedException from the base curve updates and KeyNotFoundException from validation
 * reevaluation, so those calls end silently. Normalized curves are rebuilt in two steps. First the
 * collections in the base class's private curve dictionary are cleared; that dictionary is reached
 * through reflection and cached on first use. Then each quantification result that has a
 * normalized curve is passed back through UpdateTargetsAndCurves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Dalsario.AnalysisLibrary;
using Dalsario.AnalysisLibrary.Dialogs;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.AnalysisLibrary.Resources;
using Dalsario.Controls.CurveControl;
using Dalsario.ObjectModel.Experiment;
using CurveData = Dalsario.Controls.CurveControl.CurveHelper.CurveData;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    public class TargetDetectionGraphSelectorViewModel : GraphSelectorViewModel
    {
        #region fields

        /// <summary>
        /// Cache of the base class's curve dictionary found by reflection; it stays null until
        /// CombinedCurvesData_Safe first finds it.
        /// </summary>
        private Dictionary<Dalsario.AnalysisLibrary.DataTypes.Compatibility.CurveType, Dictionary<SelectableTarget, ObservableCollection<Dalsario.Controls.CurveControl.CurveHelper.CurveData>>> combinedCurvesData;

        #endregion

        #region construction and destruction

        public TargetDetectionGraphSelectorViewModel(IUnityContainer container, IEventAggregator eventAggregator, IDispatcher dispatcher, IConstantsService constantsService, IEnumerable<CurveType> curveTypes, CurveType initiallySelectedCurveType)
            : base(container, eventAggregator, dispatcher, constantsService, curveTypes, initiallySelectedCurveType)
        {
        }
        #endregion
        #region Event handling

        protected override void UpdateTargetsToDisplay()
        {
            base.UpdateTargetsToDisplay();
            OnPropertyChanged("TargetsToDisplay");
        }
        #endregion

        public override SelectableCurveType SelectedCurveType
        {
            get
            {
                return base.SelectedCurveType;
            }
            set
            {
                base.SelectedCurveType = value;
                // Only a switch to normalized data raises TargetsToDisplay here; other selections
                // rely on the base setter.
                if (value != null && value.CurveType == CurveType.NormalizedData)
                {
                    OnPropertyChanged("TargetsToDisplay");
                }
            }
        }
    
        protected override void UpdateTargetsAndCurves(CurveType curveTypeToUpdate, Target targetToUpdate, FluorescenceCurve fluorescenceCurve, Tube tube, string acquisitionPointID, double xAxisMinimum, double xAxisMaximum, double interval)
        {
            try
            {
                // A NotImplementedException from the base update is caught and ignored, so the
                // call returns normally.
                base.UpdateTargetsAndCurves(curveTypeToUpdate, targetToUpdate, fluorescenceCurve, tube, acquisitionPointID, xAxisMinimum, xAxisMaximum, interval);
            }
            catch (NotImplementedException)
            {
            }
        }

        protected override void UpdateTargetsAndCurves(NormalizationSettings normalizationSettings, CurveType curveTypeToUpdate, Target targetToUpdate, FluorescenceCurve fluorescenceCurve, Tube tube, string acquisitionPointID, int xAxisMinimum, int xAxisMaximum)
        {
            try
            {
                base.UpdateTargetsAndCurves(normalizationSettings, curveTypeToUpdate, targetToUpdate, fluorescenceCurve, tube, acquisitionPointID, xAxisMinimum, xAxisMaximum);
            }
            catch (NotImplementedException)
            {
            }
        }

        protected override void ReevaluateValidationForTarget(SelectableTarget targetToEvaluate)
        {
            try
            {
                // A KeyNotFoundException from the base evaluation is caught, and the method
                // returns normally.
                base.ReevaluateValidationForTarget(targetToEvaluate);
            }
            catch (KeyNotFoundException)
            {
            }
        }
    
        protected override void UpdateNormalizedData()
        {
            // This throws when no dictionary field was found or the dictionary has no
            // NormalizedData entry. Each target's collection is emptied rather than removed, so
            // the same collection instances are refilled below.
            var dictionary = CombinedCurvesData_Safe[CurveType.NormalizedData];
            dictionary.ForEach(x => x.Value.Clear());

            foreach (var tubeResults in TubeResults)
            {
                // The foreach casts each element to QuantificationResultsDetails, so an element of
                // another type throws InvalidCastException.
                foreach (QuantificationResultsDetails result in tubeResults.QuantificationResults)
                {
                    if (result.NormalizedCurve != null)
                    {
                        // The x range runs from 1 to the number of points, so a curve of 40 points
                        // uses 1 to 40. The normalization settings are looked up by the result's
                        // target.
                        UpdateTargetsAndCurves(Analysis.NormalizationSettings[result.Target], CurveType.NormalizedData, result.Target, result.NormalizedCurve, tubeResults.Tube, result.Target.AcquisitionPointId, 1, result.NormalizedCurve.Data.Count);
                    }
                }
            }
        }
        /// <summary>
        /// Searches the direct base of the runtime type, or the type itself if it has none, for a
        /// non-public instance field. It tries the name first, then the second name, and failing
        /// both takes the first field whose type is exactly the nested curve dictionary type; it
        /// returns null if nothing matches.
        /// </summary>
        private FieldInfo ResolveFieldInfo(string name, string obfuscatedName)
        {
            var type = GetType().BaseType ?? GetType();
            var fieldInfo = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                            ?? type.GetField(obfuscatedName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldInfo == null)
            {
                var fields = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (var field in fields)
                {
                    if (field.FieldType == typeof(Dictionary<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>>))
                    {
                        fieldInfo = field;
                        break;
                    }
                }
            }

            return fieldInfo;
        }

        private Dictionary<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>> CombinedCurvesData_Safe
        {
            get
            {
                // While the cache is null, every read repeats the reflection lookup. A found field
                // whose value is null also leaves the cache null.
                if (combinedCurvesData == null)
                {
                    var fieldInfo = ResolveFieldInfo("combinedCurvesData", "EANKKDAFPEJMDGHFEEFNOIKKJLDAGIOBACKF");
                    if (fieldInfo != null)
                    {
                        combinedCurvesData = fieldInfo.GetValue(this) as Dictionary<CurveType, Dictionary<SelectableTarget, ObservableCollection<CurveData>>>;
                    }
                }

                return combinedCurvesData;
            }
        }
    }
}
