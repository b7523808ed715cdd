/*
 * Declares a contract that builds an ExtendedTemplateSummary container object from one experiment.
 */
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.ContainerObjects;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface IExtendedTemplateSummaryGeneratorService
    {
        ExtendedTemplateSummary GenerateExtendedTemplateSummary(Experiment experiment);
    }
}
