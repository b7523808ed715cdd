namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.GeneExpressionPlugin.Controller;

    /// <summary>
    /// View model of the details part of the analysis screen (curves, plots and results tables of the analysis).
    /// </summary>
    public class AnalysisDetailsViewModel : ViewModelBase, IAnalysisDetailsViewModel
    {
        private readonly IGeneExpressionAnalysisController analysisController;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="analysisController">The controller of the analysis shown.</param>
        public AnalysisDetailsViewModel(IUnityContainer container, IGeneExpressionAnalysisController analysisController)
            : base(container)
        {
            this.analysisController = analysisController;
        }

        /// <summary>
        /// Gets the per-tube results of the analysis.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get { return this.analysisController.GeneExpressionAnalysis.AnalysisTubeResults; }
        }
    }
}
