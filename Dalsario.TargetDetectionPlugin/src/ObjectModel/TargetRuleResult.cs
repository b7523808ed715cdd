/*
 * Holds the outcome of one TargetRule: the errors collected for it and a flag that can override
 * the rule's own flag. Target is read through the rule, so a null rule makes Target and Flag
 * throw.
 */
using System;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel.Enums;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    [Serializable]
    public class TargetRuleResult : Result
    {
        private readonly TargetRule targetRule;
        private readonly ObservableCollection<TargetRuleResultError> resultErrors;
        private string flag;

        public TargetRuleResult(TargetRule targetRule)
        {
            this.targetRule = targetRule;
            resultErrors = new ObservableCollection<TargetRuleResultError>();
            flag = null;
        }

        public TargetRule TargetRule
        {
            get { return targetRule; }
        }

        public Target Target
        {
            get { return targetRule.Target; }
        }

        public ObservableCollection<TargetRuleResultError> ResultErrors
        {
            get { return resultErrors; }
        }
        
        public string Flag
        {
            // A null override falls back to the rule: with targetRule.Flag "Low" and nothing set
            // this returns "Low"; after setting "High" it returns "High", and setting null again
            // restores "Low".
            get { return (flag == null) ? targetRule.Flag : flag;}
            set { flag = value; }
        }

        public new TargetRuleResult DeepClone()
        {
            // The cast requires base.Clone() to return a TargetRuleResult; any other runtime type
            // throws InvalidCastException.
            return (TargetRuleResult) base.Clone();
        }
        
		public new TargetRuleResult DeepCloneWithoutPersistenceInformation()
        {
            return (TargetRuleResult) base.CloneWithoutPersistenceInformation();
        }
    }
}
