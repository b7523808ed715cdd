/*
 * Declares checks that compare an existing experiment with a new one, each answering with a
 * boolean whether the two fit together.
 */
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public interface ITemplateCompatibilityService
    {
        bool IsTemplateCompatible(Dalsario.ObjectModel.Experiment.Experiment existingExperiment,Dalsario.ObjectModel.Experiment.Experiment newExperiment);
        bool IsMaxNumberOfRulesInTemplatesCompatible(Dalsario.ObjectModel.Experiment.Experiment existingExperiment,Dalsario.ObjectModel.Experiment.Experiment newExperiment);
    }
}
