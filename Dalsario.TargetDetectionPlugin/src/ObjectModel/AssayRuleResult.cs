/*
 * Records the outcome of applying one AssayRule to one Tube. The rule and tube are fixed at
 * construction and read through for the assay, tube position, sample name and sample type. Result
 * text, result colour, the NoResult flag and the target results are filled in afterwards. Both
 * clone methods share the rule, the tube and each TargetResult object with the original and give
 * the copy only its own list; they differ only in whether Id is carried over.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Composite;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    [Serializable]
    public class AssayRuleResult : Result
    {
        private readonly AssayRule assayRule;
        private readonly Tube tube;
        private bool noResult;
        private string result;
        private RgbColor resultColor;
        private readonly ObservableCollection<TargetResult> targetResults;

        /// <summary>
        /// Neither argument is checked; a null rule or tube is stored and makes the properties that
        /// read through it throw NullReferenceException.
        /// </summary>
        public AssayRuleResult(AssayRule assayRule, Tube tube)
        {
            this.assayRule = assayRule;
            this.tube = tube;
            targetResults = new ObservableCollection<TargetResult>();
            noResult = false;
        }

        public AssayRule AssayRule
        {
            get { return assayRule; }
        }

        public Assay Assay
        {
            get { return assayRule.Assay; }
        }

        public ObservableCollection<TargetResult> TargetResults
        {
            get { return targetResults; }
        }

        public int TubePosition
        {
            get { return tube.Position; }
        }

        public string SampleName
        {
            // The tube's sample is read on every call, so the value follows later changes to that
            // sample and requires tube.Sample to be non-null.
            get { return tube.Sample.Name; }

        }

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

        public RgbColor ResultColor
        {
            get { return resultColor; }
            set
            {
                if (resultColor != value)
                {
                    resultColor = value;
                    OnPropertyChanged("ResultColor");
                }
            }
        }

        public SampleType SampleType
        {
            get { return tube.Sample.SampleType; }
        }

        public bool NoResult
        {
            get { return noResult; }
            set
            {
                if (noResult != value)
                {
                    noResult = value;
                    OnPropertyChanged("NoResult");
                }
            }
        }

        public new AssayRuleResult DeepClone()
        {
            var clone = new AssayRuleResult(assayRule, tube) {NoResult = this.NoResult, Result = this.Result, ResultColor = this.ResultColor};
            // Item references are copied into the new list, so the clone can add or remove entries
            // on its own, but changing a TargetResult affects both.
            clone.TargetResults.AddRange(targetResults);
            clone.Id = Id;
            return clone;
        }


		public new AssayRuleResult DeepCloneWithoutPersistenceInformation()
        {
            var clone = new AssayRuleResult(assayRule, tube) {NoResult = this.NoResult, Result = this.Result, ResultColor = this.ResultColor};
            clone.TargetResults.AddRange(targetResults);
            //the id is not copied to the clone
            return clone;
        }
    }
}
