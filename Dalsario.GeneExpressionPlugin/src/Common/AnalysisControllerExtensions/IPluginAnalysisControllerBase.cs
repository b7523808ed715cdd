using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Infrastructure.Interfaces;

namespace Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions
{
    /// <summary>
    /// The plug-in's analysis controller as its extensions see it.
    /// </summary>
    public interface IPluginAnalysisControllerBase : IQuantificationAnalysisControllerBase, IAnalysisController
    {
        /// <summary>
        /// Gets the extension of type <typeparamref name="T"/>, or null.
        /// </summary>
        T GetExtension<T>() where T : class, IAnalysisControllerExtensionBase;

        /// <summary>
        /// Gets the text listing the targets whose parameters are invalid, or an empty text.
        /// </summary>
        string GetInvalidTargetsText();

        /// <summary>
        /// Recomputes whether the analysis is valid.
        /// </summary>
        void UpdateIsAnalysisValid();
    }
}
