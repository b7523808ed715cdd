/*
 * Wraps one TargetRule for the target detection wizard and exposes its fields as properties. Reads
 * come straight from the wrapped rule. The Target, SampleType, Rule, Parameter and Flag setters
 * compare against the current value and, only on a difference, hand the change to the wizard
 * controller instead of writing the rule themselves. Rule and SampleType read as null until they
 * have first been set through this container, which two flags record. Entities hands the wrapped
 * rule to the base class, and validation is always active.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.TargetDetectionPlugin.DataTypes;
using ContainerBase = Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes.ContainerBase;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    /// <summary>
    /// container class for a target rule
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class TargetRuleContainer : ContainerBase
    {
        #region Private Members

        private readonly ITargetDetectionWizardController wizardController;

        private TargetRule targetRule;

        private bool ruleSetOnce;

        private bool isSampleTypeAssignedOnce;

        #endregion

        #region Construction

        public TargetRuleContainer(ITargetDetectionWizardController wizardController)
        {
            this.wizardController = wizardController;
            // A fresh rule is assigned here so that every getter that dereferences TargetRule
            // works before a real rule is supplied; the TargetRule setter raises no change
            // notification.
            TargetRule = new TargetRule();
        }

        #endregion

        #region Properties

        /// <summary>
        /// gets or sets the targetRule
        /// </summary>
        public TargetRule TargetRule
        {
            get { return targetRule; }
            set
            {
                targetRule = value;
            }
        }

        public Target Target
        {
            get { return TargetRule.Target; }
            set
            {
                if (TargetRule.Target != value)
                    wizardController.SetTargetRuleTarget(TargetRule,value);
            }
        }

        public SampleType? SampleType
        {
           get
            {
                // Until the flag is set, this returns null whatever the wrapped rule holds.
                if (IsSampleTypeAssignedOnce == false)
                    return null;
               
                 return TargetRule.SampleType;
            }

           set
            {
                // A nullable compared with the value the getter shows; setting null counts as a change, and
                // GetValueOrDefault then passes the enum's default value to the controller.
                if (SampleType != value)
                {
                    // The flag is set before the controller call, so from now on the getter
                    // reports the rule's own value. Because the getter returned null before, the
                    // first non-null assignment always reaches the controller, even when it equals
                    // the rule's stored value.
                    IsSampleTypeAssignedOnce = true;
                    wizardController.SetTargetRuleSampleType(TargetRule, value.GetValueOrDefault());
                }
            }
        }

        public Rule? Rule
        {
            get
            {
                if (RuleSetOnce == false)
                    return null;
                
                    return TargetRule.Rule;
                
            }
            
            set
            {
                // Same pattern as SampleType. For example, while RuleSetOnce is false, Rule reads
                // null, so setting it to the rule's current Rule still counts as a change and is
                // passed on.
                if (Rule != value )
                {
                    RuleSetOnce = true;
                    wizardController.SetTargetRuleRule(TargetRule, value.GetValueOrDefault());
                }
            }
        }

        public double? Parameter
        {
            get { return TargetRule.Parameter; }
            set 
            {
                // Nullable comparison: null equals null, and null differs from any number, so
                // clearing the parameter is forwarded as a change.
                if (TargetRule.Parameter != value)
                    wizardController.SetTargetRuleParameter(TargetRule, value);
            }
        }

        public string Name
        {
            get { return TargetRule.Name; }
        }

        public string Flag
        {
            get { return TargetRule.Flag; }
            set
            {
                if (TargetRule.Flag != value)
                    wizardController.SetTargetRuleFlag(TargetRule, value);
            }
        }

        public bool IsParameterEnabled
        {
            get { return TargetRule.IsParameterEnabled; }
        }

        /// <summary>
        /// Gets or sets the RuleSetOnce.
        /// </summary>
        public bool RuleSetOnce
        {
            get { return ruleSetOnce; }

            // The setter is public, so other code can reset or preset the flag and thereby change
            // what the Rule getter returns.
            set { ruleSetOnce = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [Sample Type] is assigned or not.
        /// </summary>
        public bool IsSampleTypeAssignedOnce
        {
            get { return isSampleTypeAssignedOnce; }
            set { isSampleTypeAssignedOnce = value; }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Get the entities of the Target rule container.
        /// </summary>
        public override IList<ObjectModelBase> Entities
        {
            get
            {
                // A new single-item list is built on each read, so changes to the returned list do
                // not reach the container.
                var list = new List<ObjectModelBase>();
                list.Add(TargetRule);
                return list;
            }
        }

        /// <summary>
        /// Defines if the validation is activated for this container or not.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        #endregion
    }
}
