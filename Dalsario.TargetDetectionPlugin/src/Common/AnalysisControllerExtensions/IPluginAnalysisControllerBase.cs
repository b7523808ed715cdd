/*
 * Combines the quantification controller and general analysis controller contracts and adds
 * plugin-specific members. GetExtension returns a typed extension, and the remaining members
 * update analysis validity, give the invalid-targets text, and switch analysis calculation off and
 * on.
 */
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Interfaces;


namespace Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions
{
    public interface IPluginAnalysisControllerBase : IQuantificationAnalysisControllerBase, IAnalysisController
    {
        /// <summary>
        /// T must be a reference type that implements IAnalysisControllerExtensionBase, so only
        /// extension types can be requested.
        /// </summary>
        T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase;

        void UpdateIsAnalysisValid();

        string GetInvalidTargetsText();

        void DisableAnalysisCalculation();

        void EnableAnalysisCalculation();
    }
}
