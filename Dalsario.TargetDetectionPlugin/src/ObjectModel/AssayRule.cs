/*
 * Describes an assay rule: for a sample type and an assay, an ordered list of operations, each
 * joining a target rule with a conjunction type, plus the result text and colour the rule yields.
 * Setters store and raise a property change only when the value differs, comparing Assay, the
 * operation collection and TargetRule by reference. The copy constructor gives the copy its own
 * collection and its own operation objects, while the Assay and each TargetRule remain shared with
 * the source.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Practices.ObjectBuilder2;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    [Serializable]
    public class AssayRule : ObjectModelBase
    {
        private SampleType? sampleType;
        private Assay assay;
        private RgbColor color;
        private string result;
        private ObservableCollection<AssayRuleOperation> assayRuleOperations;

        public AssayRule()
        {
            // Every rule starts with an empty, non-null collection; because this goes through the
            // setter, a change notification is raised during construction.
            AssayRuleOperations = new ObservableCollection<AssayRuleOperation>();
        }

        /// <summary>
        /// Chaining to the parameterless constructor is what creates assayRuleOperations before the
        /// loop below adds to it; without it the Add call would hit a null field.
        /// </summary>
        public AssayRule(AssayRule assayRule) : this()
        {
            // Fields are written directly, so building the copy raises no property-change
            // notifications for these values.
            sampleType = assayRule.SampleType;
            assay = assayRule.Assay;
            color = assayRule.Color;
            result = assayRule.Result; 
            assayRule.AssayRuleOperations.ForEach(operation => 
                assayRuleOperations.Add(new AssayRuleOperation(operation)));
        }

        [Template, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SampleType? SampleType
        {
            get { return sampleType; }
            set
            {
                if (!Nullable.Equals(sampleType, value))
                {
                    sampleType = value;
                    OnPropertyChanged("SampleType");
                }
            }
        }

        [Template]
        public string SampleTypeValue
        {
            get { return SampleType.HasValue ? SampleType.ToString() : null; }
            // A null or empty string clears the sample type; any other text goes to Enum.Parse,
            // which is case-sensitive and throws ArgumentException for text it cannot parse, while
            // the getter's ToString output parses back to the same value.
            set { SampleType = string.IsNullOrEmpty(value) ? null : (SampleType?)Enum.Parse(typeof (SampleType), value); }
        }

        [Template]
        public Assay Assay
        {
            get { return assay; }
            set
            {
                if (!ReferenceEquals(assay, value))
                {
                    assay = value;
                    OnPropertyChanged("Assay");
                }
            }
        }

        [Template]
        public ObservableCollection<AssayRuleOperation> AssayRuleOperations
        {
            get { return assayRuleOperations; }
            set
            {
                // Only replacing the whole collection is detected; adding or removing items in the
                // current collection raises no change for this property.
                if (!ReferenceEquals(assayRuleOperations, value))
                {
                    assayRuleOperations = value;
                    OnPropertyChanged("AssayRuleOperations");
                }
            }
        }

        [Template]
        public RgbColor Color
        {
            get { return color; }
            set
            {
                if (color != value)
                {
                    color = value;
                    OnPropertyChanged("Color");
                }
            }
        }

        [Template]
        public string Result
        {
            get { return result; }
            set
            {
                if (result != value)
                {
                    result = value;
                    OnPropertyChanged("Result");
                }
            }
        }
    }

	[Serializable]
	public class AssayRuleOperation : ObjectModelBase
	{
		private TargetRule targetRule;
		private DataTypes.ConjunctionType conjunctionType;
		public AssayRuleOperation()
		{
		}

		public AssayRuleOperation(AssayRuleOperation assayRuleOperation)
		{
			
			// Only references are copied: the new operation points at the same TargetRule instance
			// as the source.
			targetRule = assayRuleOperation.TargetRule;
			conjunctionType = assayRuleOperation.ConjunctionType;
		}


		/// <summary>
		/// Gets or sets the target rule.
		/// </summary>
		[Template]
		public TargetRule TargetRule
		{
			get
			{
				return targetRule;
			}
			set
			{
				if (!ReferenceEquals(targetRule, value))
				{
					targetRule = value;
					OnPropertyChanged("TargetRule");
				}
			}
		}

		/// <summary>
		/// Gets or sets the conjunction type of the operation.
		/// </summary>
		[Template]
		public DataTypes.ConjunctionType ConjunctionType
		{
			get
			{
				return conjunctionType;
			}
			set
			{
				if (conjunctionType != value)
				{
					conjunctionType = value;
					OnPropertyChanged("ConjunctionType");
				}
			}
		}

	}
}
