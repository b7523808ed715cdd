/*
 * Declares how experiments are combined: a new experiment into an existing one, or a whole
 * collection of experiments at once, each call returning the resulting experiment.
 */
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    public interface ITemplateMergingService
    {
        Dalsario.ObjectModel.Experiment.Experiment MergeExperiment(Dalsario.ObjectModel.Experiment.Experiment existingExperiment,
                                                              Dalsario.ObjectModel.Experiment.Experiment newExperiment);

        Dalsario.ObjectModel.Experiment.Experiment MergeAllExperiments(ObservableCollection<Dalsario.ObjectModel.Experiment.Experiment> allExperiments);
    }
}
