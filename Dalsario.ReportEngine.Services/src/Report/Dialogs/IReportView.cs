namespace Dalsario.Report.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="ReportView"/>.
    /// </summary>
    public interface IReportView : IView
    {
    }
}
