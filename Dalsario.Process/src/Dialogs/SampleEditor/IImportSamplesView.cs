namespace Dalsario.Process.Dialogs.SampleEditor
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The contract of the view <see cref="ImportSamplesView"/>.
    /// </summary>
    public interface IImportSamplesView : IView
    {
    }
}
