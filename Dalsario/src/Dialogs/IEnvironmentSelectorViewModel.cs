namespace Dalsario.Dialogs
{
    using System;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ExternalInterfaces;

    /// <summary>
    /// Represents the ViewModel for the Environment Selector.
    /// </summary>
    public interface IEnvironmentSelectorViewModel : IViewModel
    {
        /// <summary>
        /// Activates the environment by its key.
        /// </summary>
        /// <param name="environmentKey">The environment key.</param>
        void ActivateEnvironmentByKey(string environmentKey);
    }
}
