namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.Environments;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Pairs view models with their views and preview view models in the container: every view
    /// model the container builds gets the pairing set.
    /// </summary>
    public static class ViewModelContainerExtensions
    {
        /// <summary>
        /// The pairings given so far, per container and view model type: a registration replaces the
        /// one before it, so each registration carries all of them.
        /// </summary>
        private static readonly ConditionalWeakTable<IUnityContainer, Dictionary<Type, Dictionary<string, InjectionMember>>> Pairings =
            new ConditionalWeakTable<IUnityContainer, Dictionary<Type, Dictionary<string, InjectionMember>>>();

        /// <summary>
        /// Makes the view models of type <typeparamref name="TViewModel"/> create views of type
        /// <typeparamref name="TView"/> when prepared.
        /// </summary>
        /// <typeparam name="TViewModel">The view model type.</typeparam>
        /// <typeparam name="TView">The view type.</typeparam>
        /// <param name="container">The container.</param>
        /// <returns>The container.</returns>
        public static IUnityContainer InjectAssociatedViewType<TViewModel, TView>(this IUnityContainer container)
            where TViewModel : IViewModel
            where TView : IView
        {
            return Pair(container, typeof(TViewModel), "GetAssociatedViewType", typeof(TView));
        }

        /// <summary>
        /// Makes the environment view models of type <typeparamref name="TViewModel"/> show a
        /// preview of type <typeparamref name="TPreviewViewModel"/>.
        /// </summary>
        /// <typeparam name="TViewModel">The environment view model type.</typeparam>
        /// <typeparam name="TPreviewViewModel">The preview view model type.</typeparam>
        /// <param name="container">The container.</param>
        /// <returns>The container.</returns>
        public static IUnityContainer InjectAssociatedPreviewViewModelType<TViewModel, TPreviewViewModel>(this IUnityContainer container)
            where TViewModel : IEnvironmentViewModel
            where TPreviewViewModel : IEnvironmentPreviewViewModel
        {
            return Pair(container, typeof(TViewModel), "GetAssociatedPreviewViewModelType", typeof(TPreviewViewModel));
        }

        /// <summary>
        /// Registers the view model type with its pairings, the given one included.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="viewModelType">The view model type.</param>
        /// <param name="propertyName">The <see cref="Func{Type}"/> property that returns the paired type.</param>
        /// <param name="pairedType">The paired type.</param>
        /// <returns>The container.</returns>
        private static IUnityContainer Pair(IUnityContainer container, Type viewModelType, string propertyName, Type pairedType)
        {
            Dictionary<string, InjectionMember> members;
            lock (Pairings)
            {
                var byType = Pairings.GetOrCreateValue(container);
                if (!byType.TryGetValue(viewModelType, out members))
                {
                    members = new Dictionary<string, InjectionMember>();
                    byType.Add(viewModelType, members);
                }

                Func<Type> getPairedType = () => pairedType;
                members[propertyName] = new InjectionProperty(propertyName, new InjectionParameter(typeof(Func<Type>), getPairedType));
            }

            return container.RegisterType(viewModelType, new List<InjectionMember>(members.Values).ToArray());
        }
    }
}
