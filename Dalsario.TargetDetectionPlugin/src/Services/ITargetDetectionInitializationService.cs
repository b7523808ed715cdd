using System.Collections.ObjectModel;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Creates templates, experiments and analysis controllers.
    /// </summary>
    public interface ITargetDetectionInitializationService
    {
        /// <summary>
        /// Method to generate a collection of default available templates
        /// </summary>
        /// <returns>a collection of templates</returns>
        ObservableCollection<Experiment> GenerateDefaultAvailableTemplates();

        /// <summary>
        /// Method to generate a collection of templates of the current path 
        /// </summary>
        /// <returns>a collection of templates</returns>
        ObservableCollection<Experiment> GenerateAvailableTemplates(string templatesPath);

        /// <summary>
        /// Method to create a brand new analysis controller for the given experiment
        /// </summary>
        /// <param name="experiment">experiment object</param>
        /// <returns>a member of IAnalysisController</returns>
        IAnalysisController CreateAnalysisControllerForExperiment(Experiment experiment);

        /// <summary>
        /// Method to generate an experiment instance of the given template 
        /// </summary>
        /// <param name="pathToTemplate">the path to the template that should be loaded as experiment</param>
        /// <returns>an experiment instance</returns>
        Experiment GenerateExperimentFromTemplate(string pathToTemplate);
    }
}
