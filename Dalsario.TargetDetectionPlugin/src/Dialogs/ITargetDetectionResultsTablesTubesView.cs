/*
 * Declares a tube results table view that combines the shared results-table view contract with a
 * CreateTable call.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Dialogs;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="TargetDetectionResultsTablesTubesView"/>.</summary>
    public interface ITargetDetectionResultsTablesTubesView : IResultsTablesTubesView, IView
    {
        void CreateTable();
    }
}
