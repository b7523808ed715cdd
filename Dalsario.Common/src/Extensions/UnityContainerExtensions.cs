using System.Linq;
using Microsoft.Practices.Unity;

namespace Dalsario.Common.Extensions
{
    /// <summary>
    /// Resolves view models that work on a given analysis controller.
    /// </summary>
    public static class UnityContainerExtensions
    {
        /// <summary>
        /// The name of the constructor parameter that takes the analysis controller.
        /// </summary>
        public const string AnalysisControllerParameterName = "analysisController";

        /// <summary>
        /// Resolves <typeparamref name="TViewModel"/>, handing <paramref name="controller"/> to its
        /// constructor parameter named "analysisController".
        /// </summary>
        /// <typeparam name="TViewModel">The type to resolve.</typeparam>
        /// <typeparam name="TController">The type of the analysis controller.</typeparam>
        /// <param name="container">The Unity container.</param>
        /// <param name="controller">The analysis controller.</param>
        /// <returns>The resolved view model.</returns>
        public static TViewModel ResolveWithController<TViewModel, TController>(this IUnityContainer container, TController controller)
        {
            return container.Resolve<TViewModel>(new ParameterOverride(AnalysisControllerParameterName, controller));
        }

        /// <summary>
        /// Resolves <typeparamref name="TViewModel"/>, handing <paramref name="controller"/> to its
        /// constructor parameter named "analysisController" and the given overrides to the others.
        /// </summary>
        /// <typeparam name="TViewModel">The type to resolve.</typeparam>
        /// <typeparam name="TController">The type of the analysis controller.</typeparam>
        /// <param name="container">The Unity container.</param>
        /// <param name="controller">The analysis controller.</param>
        /// <param name="overrides">The values of other constructor parameters.</param>
        /// <returns>The resolved view model.</returns>
        public static TViewModel ResolveWithController<TViewModel, TController>(this IUnityContainer container, TController controller, ParameterOverrides overrides)
        {
            return container.Resolve<TViewModel>(new ParameterOverride(AnalysisControllerParameterName, controller), overrides);
        }
    }
}
