using Dalsario.TargetDetectionPlugin.Wizard.Controller;

namespace Dalsario.TargetDetectionPlugin.Wizard.Services
{
    /// <summary>
    /// InitializeAssayAssignment and ReinitializeAssayAssignment both take the wizard controller,
    /// so the assignment state is read from and written to that controller rather than kept in the
    /// service.
    /// </summary>
    public interface IAssayAssignmentInitializationService
    {
        /// <summary>
        /// Initializes the assay assignment
        /// </summary>
        /// <param name="targetDetectionWizardController"></param>
        void InitializeAssayAssignment(ITargetDetectionWizardController targetDetectionWizardController);

        /// <summary>
        /// Reinitializes the assay assignment
        /// </summary>
        /// <param name="targetDetectionWizardController"></param>
        void ReinitializeAssayAssignment(ITargetDetectionWizardController targetDetectionWizardController);
    }
}
