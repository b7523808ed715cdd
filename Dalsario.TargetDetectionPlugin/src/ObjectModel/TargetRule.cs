using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using System;
using Ralsatra.ApplicationFramework.Foundation.Model;
using System.ComponentModel;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.ObjectModel.Datatypes;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// Represents a rule the user defines for a target and sample type.
    /// </summary>
    [Serializable]
    public class TargetRule : ObjectModelBase
    {
        private Target target;
        private SampleType? sampleType;
        private Rule? rule;
        private double? parameter;
        private string name;
        private string flag;
        private bool isParameterEnabled;

        #region Constructors
        public TargetRule()
        {
            // Goes through the setter, so a new instance raises Parameter and IsParameterEnabled
            // change notifications. Parameter is already null here.
            this.IsParameterEnabled = true;
        }

        /// <summary>
        /// Constructs a copy of an object of type TargetRule
        /// </summary>
        /// <param name="targetRule">Object to copy from.</param>
        public TargetRule(TargetRule targetRule)
        {
            this.Target = targetRule.Target;
            // Nullable fields are assigned directly, so the copy raises no change notifications
            // for them. Only Target, set via its property, can raise one.
            this.sampleType = targetRule.sampleType;
            this.rule = targetRule.Rule;
            this.parameter = targetRule.Parameter;
            this.name = targetRule.Name;
            this.flag = targetRule.Flag;
            // Copied through the field, not the property, so the new instance does not clear the
            // Parameter copied above. The setter would clear it, because it sees a change from
            // false.
            this.isParameterEnabled = targetRule.IsParameterEnabled;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Target of the TargetRule.
        /// </summary>
        [Template]
        public Target Target
        {
            get { return target; }
            set
            {
                if (target != value)
                {
                    target = value;
                    OnPropertyChanged("Target");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Sample Type of the TargetRule.
        /// </summary>
        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SampleType? SampleType
        {
            get { return this.sampleType; }
            set
            {
                if (this.sampleType != value)
                {
                    this.sampleType = value;
                    this.OnPropertyChanged("SampleType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Sample Type string of the TargetRule.
        /// </summary>
        [Template]
        public string SampleTypeValue
        {
            get { return this.SampleType.HasValue ? this.SampleType.ToString() : null; }
            set
            {
                // Null or empty clears the value. Otherwise the string must be a SampleType name,
                // matched case-sensitively, or a number; any other text makes Enum.Parse throw.
                // The change is reported as "SampleType", not "SampleTypeValue".
                this.SampleType = string.IsNullOrEmpty(value) ? null : (SampleType?)Enum.Parse(typeof(SampleType), value);
            }
        }

        /// <summary>
        /// Gets or sets the Rule for this instance of TargetRule. 
        /// </summary>
        [Template]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rule? Rule
        {
            get { return this.rule; }
            set
            {
                if (this.rule != value)
                {
                    this.rule = value;
                    this.OnPropertyChanged("Rule");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Rule string of the TargetRule.
        /// </summary>
        [Template]
        public string RuleValue
        {
            get { return this.Rule.HasValue ? this.Rule.ToString() : null; }
            set
            {
                // As with SampleTypeValue: null or empty clears the value, unknown text throws,
                // and the change is reported as "Rule".
                this.Rule = string.IsNullOrEmpty(value) ? null : (Rule?)Enum.Parse(typeof(Rule), value);
            }
        }

        /// <summary>
        /// Gets or sets the Parameter for this instance of TargetRule. 
        /// </summary>
        [Template]
        public double? Parameter
        {
            get { return this.parameter; }
            set
            {
                // A lifted comparison, so null to null is no change. NaN never equals itself, so
                // assigning NaN always raises a notification.
                if (this.parameter != value)
                {
                    this.parameter = value;
                    this.OnPropertyChanged("Parameter");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Name for this instance of TargetRule. 
        /// </summary>
        [Template]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Flag for this instance of TargetRule. 
        /// </summary>
        [Template]
        public string Flag
        {
            get { return this.flag; }
            set
            {
                if (this.flag != value)
                {
                    this.flag = value;
                    this.OnPropertyChanged("Flag");
                }
            }
        }

        [Template]
        public bool IsParameterEnabled
        {
            get { return this.isParameterEnabled; }
            set
            {
                if (this.isParameterEnabled != value)
                {
                    this.isParameterEnabled = value;
                    // Any toggle, in either direction, drops the stored parameter. Listeners get
                    // the Parameter change before the IsParameterEnabled change.
                    this.Parameter = null;
                    this.OnPropertyChanged("IsParameterEnabled");
                }
            }
        }
        #endregion
    }
}
