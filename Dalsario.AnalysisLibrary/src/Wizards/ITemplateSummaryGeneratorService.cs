using Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Wizards
{
    /// <summary>
    /// Generates a template summary for the given experiment as template.
    /// </summary>
    public interface ITemplateSummaryGeneratorService
    {
        /// <summary>
        /// Generates template summary for the given experiment as template.
        /// </summary>
        /// <param name="experimentAsTemplate">Experiment to be used as a template.</param>
        /// <returns>Generated template summary.</returns>
        TemplateSummary GenerateTemplateSummary(Experiment experimentAsTemplate);
    }
}
