using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    // -------------------------------------------------------------------------------------------
    // interface

    // <summary>
    // Methods and Properties for the target and assay rules page
    // </summary>
    public interface ITargetDetectionTargetAndAssayRulesViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// Indicates if any of the target rule is invalid.
        /// </summary>
        bool IsAnyTargetRuleInvalid { get; }

        /// <summary>
        /// Each target rule container holds one target rule, and IsAnyTargetRuleInvalid reflects
        /// this collection, so change it through the collection for the page to see it.
        /// </summary>
        ObservableCollection<TargetRuleContainer> TargetRuleContainers { get; }
        /// <summary>
        /// Assay rule containers are listed in order; ManageMoveButtonEnabling depends on the
        /// position of each container in this collection.
        /// </summary>
        ObservableCollection<AssayRuleContainer> AssayRuleContainers { get; }

        /// <summary>
        /// Sample types offered for target rules are kept apart from those for assay rules, so each
        /// list can be filled on its own.
        /// </summary>
        ObservableCollection<SampleType> TargetRuleSampleTypes { get; }
        ObservableCollection<SampleType> AssayRuleSampleTypes { get; }

        /// <summary>
        /// Rules and ConjunctionTypes are the choices a rule editor binds to; they are collections
        /// so the view updates when items change.
        /// </summary>
        ObservableCollection<Rule> Rules { get; }
        ObservableCollection<ConjunctionType> ConjunctionTypes { get; }

        /// <summary>
        /// Recheck the validity of the page;
        /// </summary>
        void ReevaluateIsPageValid();

        /// <summary>
        /// Loads existing assay rules
        /// </summary>
        void LoadExistingAssayRules();

        /// <summary>
        /// Manages enabling the move buttons for target rules as well as assay rules. 
        /// </summary>
        void ManageMoveButtonEnabling();
    }
}
