/*
 * Holds the four collections that make up the target detection settings: assays, assay
 * assignments, target rules and assay rules. The private clone routine rebuilds them into a new
 * settings object in a fixed order. Assays and target rules come first, and each original-to-clone
 * pair is recorded in a dictionary. Assay rules and their operations follow and are pointed at the
 * clones through those dictionaries. Assay assignments come last and are matched to cloned assays
 * by name. The two public clone methods differ only in whether Ids are kept or set to 0, and
 * Target objects are shared between original and clone, not copied.
 */
using System;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Ralsatra.ApplicationFramework.Foundation.Model;
using System.Collections.Generic;

namespace Dalsario.TargetDetectionPlugin.ObjectModel
{
    /// <summary>
    /// Holds the target detection settings.
    /// </summary>
    [Serializable]
    public class TargetDetectionSettings : ObjectModelBase
    {
        #region Private Members

        /// <summary>
        /// The collections are created once in the constructor and never replaced; callers change
        /// their contents through the getters, which hand out these same instances.
        /// </summary>
        private readonly ObservableCollection<Assay> assays;

        private readonly ObservableCollection<AssayAssignment> assayAssignments;

        private readonly ObservableCollection<TargetRule> targetRules;

        private readonly ObservableCollection<AssayRule> assayRules;

        #endregion Private Members

        #region Public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionSettings"/> class.
        /// </summary>
        public TargetDetectionSettings()
        {
            assays = new ObservableCollection<Assay>();
            assayAssignments = new ObservableCollection<AssayAssignment>();
            targetRules = new ObservableCollection<TargetRule>();
            assayRules = new ObservableCollection<AssayRule>();
        }

        #endregion Public Constructor

        #region Public Properties

        /// <summary>
        /// Gets an ObservableCollection of <see cref="Assay"/> of the <see cref="TargetDetectionSettings"/>.
        /// </summary>
        [Dalsario.ObjectModel.Datatypes.Template]
        public ObservableCollection<Assay> Assays
        {
            get { return assays; }
        }

        /// <summary>
        /// Gets an ObservableCollection of <see cref="AssayAssignment"/> of the <see cref="TargetDetectionSettings"/>.
        /// </summary>
        [Dalsario.ObjectModel.Datatypes.Template]
        public ObservableCollection<AssayAssignment> AssayAssignments
        {
            get { return assayAssignments; }
        }

        /// <summary>
        /// Gets an ObservableCollection of TargetRule of the <see cref="TargetDetectionSettings"/>. 
        /// </summary>
        [Dalsario.ObjectModel.Datatypes.Template]
        public ObservableCollection<TargetRule> TargetRules
        {
            get { return targetRules; }
        }

        /// <summary>
        /// Gets an ObservableCollection of AssayRule of the <see cref="TargetDetectionSettings"/>.
        /// </summary>
        [Dalsario.ObjectModel.Datatypes.Template]
        public ObservableCollection<AssayRule> AssayRules
        {
            get { return assayRules; }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Method to get deep clone of <see cref="TargetDetectionSettings"/>.
        /// </summary>
        /// <returns><see cref="TargetDetectionSettings"/></returns>
        public TargetDetectionSettings DeepClone()
        {
            // Keeps the Id of every cloned assay, target rule, assay rule and assay assignment.
            return GetClonedSettings(true);
        }

        /// <summary>
        /// Method to get deep clone of <see cref="TargetDetectionSettings"/> without persistence info.
        /// </summary>
        /// <returns><see cref="TargetDetectionSettings"/></returns>
        public TargetDetectionSettings DeepCloneWithoutPersistenceInformation()
        {
            // Sets the Id of every cloned assay, target rule, assay rule and assay assignment to
            // 0.
            return GetClonedSettings(false);
        }

        /// <summary>
        /// Method to get a deeper copy of  <see cref="TargetDetectionSettings"/>.
        /// </summary>
        /// <param name="withPersistenceInformation">withPersistenceInformation flag</param>
        /// <returns>TargetDetectionSettings</returns>
        private TargetDetectionSettings GetClonedSettings(bool withPersistenceInformation)
        {
            var clonedSettings = new TargetDetectionSettings();

            // Keyed by original instance. Add throws ArgumentException if the same assay or target
            // rule appears twice in its collection, and the later lookups throw
            // KeyNotFoundException for any referenced assay or target rule that is not in this
            // settings object.
            var referenceToCloneAssayMap = new Dictionary<Assay, Assay>();
            var referenceToCloneTargetRuleMap = new Dictionary<TargetRule, TargetRule>();
            //Create new assays
            foreach (var assay in assays)
            {
                // Targets becomes a new collection holding the same Target instances, so adding or
                // removing targets on the clone leaves the original list alone, but edits to a
                // Target show in both.
                var clonedAssay = new Assay
                {
                    Id = withPersistenceInformation ? assay.Id : 0,
                    Name = assay.Name,
                    Targets = new ObservableCollection<Target>(assay.Targets)
                };

                referenceToCloneAssayMap.Add(assay, clonedAssay);
                clonedSettings.Assays.Add(clonedAssay);
            }

            // Create new target rules
            foreach (var targetRule in targetRules)
            {
                var clonedTargetRule = new TargetRule
                                           {
                                               Id = withPersistenceInformation ? targetRule.Id : 0,
                                               Name = targetRule.Name,
                                               Flag = targetRule.Flag,
                                               Parameter = targetRule.Parameter,
                                               Rule = targetRule.Rule,
                                               SampleType = targetRule.SampleType,
                                               Target = targetRule.Target,
                                               IsParameterEnabled = targetRule.Rule != Rule.AnyCq && targetRule.Rule != Rule.NoCq
                                                                        ? true
                                                                        : false
                                           };

                referenceToCloneTargetRuleMap.Add(targetRule, clonedTargetRule);
                clonedSettings.TargetRules.Add(clonedTargetRule);
            }


            // Create new assay rules
            foreach (var assayRule in AssayRules)
            {
                // This loop must run after the two loops above, since the assay lookup needs the
                // assay map filled; a null assay stays null.
                var clonedAssayRule = new AssayRule
                                          {
                                              Id = withPersistenceInformation ? assayRule.Id : 0,
                                              Assay =
                                                  assayRule.Assay != null ? referenceToCloneAssayMap[assayRule.Assay] : null,
                                              Color = assayRule.Color,
                                              Result = assayRule.Result,
                                              SampleType = assayRule.SampleType,
                                          };

                foreach (var assayRuleOperation in assayRule.AssayRuleOperations)
                {
                    // Each operation is rebuilt and pointed at the cloned target rule, and the
                    // original order is kept.
                    var clonedOperation = new AssayRuleOperation
                                              {
                                                  TargetRule =
                                                      assayRuleOperation.TargetRule != null ? referenceToCloneTargetRuleMap[assayRuleOperation.TargetRule] : null,
                                                  ConjunctionType = assayRuleOperation.ConjunctionType
                                              };
                    clonedAssayRule.AssayRuleOperations.Add(clonedOperation);
                }
                clonedSettings.AssayRules.Add(clonedAssayRule);
            }

            // Create new assay assignments
            foreach (var assayAssignment in AssayAssignments)
            {
                var clonedAssayAssignment = new AssayAssignment
                                                {
                                                    TubePosition = assayAssignment.TubePosition,
                                                    Id = withPersistenceInformation ? assayAssignment.Id : 0
                                                };
                // Associated assays are matched by Name, not by reference. An assay whose name
                // matches no cloned assay is dropped, and every cloned assay that shares the name
                // is added. For example, one associated assay named A with two cloned assays named
                // A adds two entries.
                foreach (var associatedAssay in assayAssignment.AssociatedAssays)
                {
                    foreach (var clonedAssay in clonedSettings.Assays)
                    {
                        if (associatedAssay.Name == clonedAssay.Name)
                        {
                            clonedAssayAssignment.AssociatedAssays.Add(clonedAssay);
                        }
                    }
                }

                clonedSettings.AssayAssignments.Add(clonedAssayAssignment);
            }

            return clonedSettings;
        }

        #endregion Public Methods
    }
}
