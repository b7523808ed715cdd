namespace Dalsario.ExternalInterfaces.Interfaces
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of <see cref="IImportSmpFileDetailsViewModel"/>.
    /// </summary>
    public interface IImportSmpFileDetailsView : IView
    {
    }
}
