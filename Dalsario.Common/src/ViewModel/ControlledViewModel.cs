using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.Common.ViewModel
{
    /// <summary>
    /// Base of the view models that work on one analysis controller (see
    /// <see cref="Extensions.UnityContainerExtensions.ResolveWithController{TViewModel, TController}(IUnityContainer, TController)"/>).
    /// </summary>
    /// <typeparam name="TController">The type of the analysis controller.</typeparam>
    public abstract class ControlledViewModel<TController> : ViewModelBase, IControlledViewModel
        where TController : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlledViewModel{TController}"/> class.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="analysisController">The analysis controller.</param>
        protected ControlledViewModel(IUnityContainer container, TController analysisController)
            : base(container)
        {
            this.AnalysisController = analysisController;
        }

        /// <summary>
        /// Gets the analysis controller.
        /// </summary>
        public TController AnalysisController { get; private set; }
    }
}
