using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Common.ViewModel
{
    /// <summary>
    /// A view model that works on the analysis controller it was created with.
    /// </summary>
    public interface IControlledViewModel : IViewModel
    {
    }
}
