namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Threading;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.TargetDetectionPlugin.DataTypes;

    /// <summary>
    /// The construction of the analysis page (the constructor was not shipped with the class).
    /// </summary>
    public partial class AnalysisViewModel
    {
        /// <summary>
        /// The interval of the "analyzing" animation of the step label.
        /// </summary>
        private static readonly TimeSpan AnalysisAnimationInterval = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisViewModel"/> class; the tabs are
        /// made when the page is prepared.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public AnalysisViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.analysisResults = new ObservableCollection<AnalysisResult>();
            this.tabItems = new ObservableCollection<IViewModel>();
            this.isRightScreenPartVisible = true;
            this.dispTimer = new DispatcherTimer { Interval = AnalysisAnimationInterval };
            this.dispTimer.Tick += this.TimerOnTick;
        }
    }
}
