using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    /// <summary>
    /// View of the wizard page that imports a plate file.
    /// </summary>
    public interface ITargetDetectionImportQdefPageView : IView
    {
    }

    /// <summary>
    /// View of the wizard run profile page.
    /// </summary>
    public interface ITargetDetectionRunProfilePageView : IView
    {
    }

    /// <summary>
    /// View of the wizard target definition page.
    /// </summary>
    public interface ITargetDetectionTargetDefinitionPageView : IView
    {
    }

    /// <summary>
    /// View of the wizard assay grouping page.
    /// </summary>
    public interface ITargetDetectionAssayGroupingPageView : IView
    {
    }

    /// <summary>
    /// View of the wizard target and assay rules page.
    /// </summary>
    public interface ITargetDetectionTargetAndAssayRulesView : IView
    {
    }

    /// <summary>
    /// View of the wizard assay assignment page.
    /// </summary>
    public interface ITargetDetectionAssayAssignmentPageView : IView
    {
    }

    /// <summary>
    /// View of the wizard analysis parameters page.
    /// </summary>
    public interface ITargetDetectionAnalysisParametersPageView : IView
    {
    }
}
