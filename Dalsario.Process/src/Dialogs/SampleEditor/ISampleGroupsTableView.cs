namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="SampleGroupsTableView"/>.
    /// </summary>
    public interface ISampleGroupsTableView : IView
    {
    }
}
