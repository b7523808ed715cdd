/*
 * Wizard modal dialog model that also carries the existing-experiment flag and a settable analysis
 * controller.
 */
using Dalsario.Infrastructure.Interfaces;
using Dalsario.TargetDetectionPlugin.Controller;

namespace Dalsario.TargetDetectionPlugin.Wizard
{
    public interface ITargetDetectionModalForWizardViewModel : IModalDialogForWizardsViewModel
    {
        bool UseExistingExperiment { get; set; }
        
        ITargetDetectionAnalysisController AnalysisController { get; set; }
    }
}
