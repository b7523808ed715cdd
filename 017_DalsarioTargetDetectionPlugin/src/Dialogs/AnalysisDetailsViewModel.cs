namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System.Collections.ObjectModel;

    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.TargetDetectionPlugin.Controller;

    /// <summary>
    /// View model of the analysis details: the tube results of the analysis and which of the
    /// three panes (left graph, right graph, table) is shown enlarged.
    /// </summary>
    public class AnalysisDetailsViewModel : ViewModelBase, IAnalysisDetailsViewModel
    {
        /// <summary>
        /// The analysis controller whose results are shown.
        /// </summary>
        private readonly ITargetDetectionAnalysisController analysisController;

        /// <summary>
        /// Whether the left graph is enlarged.
        /// </summary>
        private bool isGraphLeftToogleChecked;

        /// <summary>
        /// Whether the right graph is enlarged.
        /// </summary>
        private bool isGraphRightToogleChecked;

        /// <summary>
        /// Whether the table is enlarged.
        /// </summary>
        private bool isTableToogleChecked;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisDetailsViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="analysisController">The analysis controller whose results are shown.</param>
        public AnalysisDetailsViewModel(IUnityContainer container, ITargetDetectionAnalysisController analysisController)
            : base(container)
        {
            this.analysisController = analysisController;
        }

        /// <summary>
        /// Gets the tube results of the analysis.
        /// </summary>
        public ObservableCollection<TubeResults> TubeResults
        {
            get { return this.analysisController.TargetDetectionAnalysis.AnalysisTubeResults; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the left graph is enlarged.
        /// </summary>
        public bool IsGraphLeftToogleChecked
        {
            get { return this.isGraphLeftToogleChecked; }
            set
            {
                if (this.isGraphLeftToogleChecked != value)
                {
                    this.isGraphLeftToogleChecked = value;
                    this.OnPropertyChanged("IsGraphLeftToogleChecked");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the right graph is enlarged.
        /// </summary>
        public bool IsGraphRightToogleChecked
        {
            get { return this.isGraphRightToogleChecked; }
            set
            {
                if (this.isGraphRightToogleChecked != value)
                {
                    this.isGraphRightToogleChecked = value;
                    this.OnPropertyChanged("IsGraphRightToogleChecked");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the table is enlarged.
        /// </summary>
        public bool IsTableToogleChecked
        {
            get { return this.isTableToogleChecked; }
            set
            {
                if (this.isTableToogleChecked != value)
                {
                    this.isTableToogleChecked = value;
                    this.OnPropertyChanged("IsTableToogleChecked");
                }
            }
        }
    }
}
