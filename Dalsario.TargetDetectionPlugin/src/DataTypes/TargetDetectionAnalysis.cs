/*
 * Represents a target detection analysis that plugs into the host: it extends the basic
 * quantification base with target detection settings, assay rule results, auto-threshold and
 * crosstalk options. The constructor stamps the plugin key and gives the result collection and
 * both settings objects fresh instances, so none of them starts null. Setters raise change
 * notifications either with a literal name or through RaisPropertyChanged, which supplies the
 * caller's name. The explicit IPluginAnalysisBase members forward every call to the inherited
 * implementation, so the interface and the base class behave identically.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Plugin;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.DataTypes
{
	/// <summary>
	/// Target detection analysis.
	/// </summary>
    [Serializable]
    public class TargetDetectionAnalysis : BasicQuantificationAnalysisBase, IAutoThresholdAnalysis, ICrosstalkAnalysis, IPluginAnalysisBase, IDataErrorInfo
	{
        private ObservableCollection<AssayRuleResult> assayRuleResults;
        private TargetDetectionSettings targetDetectionSettings;
        private bool areAnalysisParameterValid;
        private bool autoThresholdShallBeCalculated;
        private CrosstalkSettings crosstalkSettings;
        private bool applyCrosstalkCompensation;

        public TargetDetectionAnalysis()
        {
            // Starts true; afterwards only the AreAnalysisParameterValid setter changes it.
            areAnalysisParameterValid = true; // no necessary to create the thresholds

            // Every new instance carries the key from the module before any other code can see it.
            PluginKey = TargetDetectionPluginModule.GetPluginKey();
            assayRuleResults = new ObservableCollection<AssayRuleResult>();
            targetDetectionSettings = new TargetDetectionSettings();
            // A new analysis asks for an automatic threshold by default.
            autoThresholdShallBeCalculated = true;
            // applyCrosstalkCompensation keeps its default of false, so compensation stays off
            // until it is set.
            crosstalkSettings = new CrosstalkSettings();
        }

        /// <summary>
        /// Marked Template and excluded from XML serialization, as are ApplyCrosstalkCompensation
        /// and CrosstalkSettings.
        /// </summary>
        [Template]
        [XmlIgnore]
        public TargetDetectionSettings TargetDetectionSettings
        {
            get { return targetDetectionSettings; }
            set
            {
                // Reference comparison; changes made inside the settings object raise nothing
                // here.
                if (targetDetectionSettings != value)
                {
                    targetDetectionSettings = value;
                    OnPropertyChanged("TargetDetectionSettings");
                }
            }
        }

        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ObservableCollection<AssayRuleResult> AssayRuleResults
        {
            get
            {
                return assayRuleResults;
            }
            set
            {
                if (assayRuleResults != value)
                {
                    assayRuleResults = value;
                    OnPropertyChanged("AssayRuleResults");
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        public bool AreAnalysisParameterValid
        {
            get { return areAnalysisParameterValid; }
            set
            {
                if (areAnalysisParameterValid != value)
                {
                    areAnalysisParameterValid = value;
                    OnPropertyChanged("AreAnalysisParameterValid");
                }
            }
        }

        public  bool AutoThresholdShallBeCalculated 
        {
            get { return autoThresholdShallBeCalculated; }
            set 
            { 
                // Unlike the other setters there is no equality check, so assigning the current
                // value still raises AutoThresholdShallBeCalculated.
                autoThresholdShallBeCalculated = value;
                OnPropertyChanged("AutoThresholdShallBeCalculated");
            }
        }

        [Template]
        [XmlIgnore]
        public bool ApplyCrosstalkCompensation
        {
            get { return applyCrosstalkCompensation; }
            set
            {
                if (applyCrosstalkCompensation != value)
                {
                    applyCrosstalkCompensation = value;
                    // RaisPropertyChanged receives "ApplyCrosstalkCompensation" through
                    // CallerMemberName, so renaming the property keeps the notification name in
                    // step.
                    RaisPropertyChanged();
                }
            }

        }

		[XmlIgnore]
		[Template]
        public CrosstalkSettings CrosstalkSettings
        {
            get { return crosstalkSettings; }
            set
            {
                if (crosstalkSettings != value)
                {
                    crosstalkSettings = value;
                    RaisPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Returns a one-entry list holding the runtime type, so on a subclass instance it reports
        /// the subclass type.
        /// </summary>
        public override IList<Type> GetExtraTypes()
        {
            var extraTypes = new List<Type>();
            extraTypes.Add(GetType());
            return extraTypes;
        }

        // see http://stackoverflow.com/questions/15009482/how-does-system-runtime-compilerservices-callermembername-work-as-a-default-para
        private void RaisPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no argument, the compiler fills propertyName with the calling member's name; an
            // explicit argument overrides it.
            OnPropertyChanged(propertyName);
        }

        bool IPluginAnalysisBase.IsSelected
        {
            get
            {
                // Explicit members like this one forward to the base, so calls through the
                // interface behave exactly like direct calls.
                return base.IsSelected;
            }
            set
            {
                base.IsSelected = value;
            }
        }

        PluginKey IPluginAnalysisBase.PluginKey
        {
            get
            {
                return base.PluginKey;
            }
            set
            {
                base.PluginKey = value;
            }
        }

        BasicQuantificationAnalysisBase IPluginAnalysisBase.DeepClone()
        {
            // The result is typed as the base class, so callers going through the interface must
            // cast to reach target detection members.
            return base.DeepClone();
        }

        BasicQuantificationAnalysisBase IPluginAnalysisBase.DeepCloneWithoutPersistenceInformation()
        {
            return base.DeepCloneWithoutPersistenceInformation();
        }

        bool IPluginAnalysisBase.DeepEquals(object a)
        {
            return base.DeepEquals(a);
        }

        bool IPluginAnalysisBase.IsValid()
        {
            return base.IsValid();
        }

        void IPluginAnalysisBase.SetExternalValidationResult(object a, Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults b)
        {
            // Passes both arguments to the base unchanged.
            base.SetExternalValidationResult(a, b);
        }

        Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults IPluginAnalysisBase.Validate()
        {
            return base.Validate();
        }
	}
}
