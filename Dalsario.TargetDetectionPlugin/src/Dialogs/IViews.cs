using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>
    /// View of the analysis details.
    /// </summary>
    public interface IAnalysisDetailsView : IView
    {
    }

    /// <summary>
    /// View of the analysis details tab.
    /// </summary>
    public interface IAnalysisDetailsTabView : IView
    {
    }

    /// <summary>
    /// View of the analysis page.
    /// </summary>
    public interface IAnalysisView : IView
    {
    }

    /// <summary>
    /// View of the analysis screen drawer.
    /// </summary>
    public interface IAnalysisScreenDrawerView : IView
    {
    }

    /// <summary>
    /// View of the analysis summary tab.
    /// </summary>
    public interface IAnalysisSummaryTabView : IView
    {
    }

    /// <summary>
    /// View of the assay results.
    /// </summary>
    public interface IAssayResultsView : IView
    {
    }

    /// <summary>
    /// View holding the results tables.
    /// </summary>
    public interface IResultsTablesContainerView : IView
    {
    }
}
