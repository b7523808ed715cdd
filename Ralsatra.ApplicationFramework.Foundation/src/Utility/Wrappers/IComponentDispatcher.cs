using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    /// <summary>
    /// Specification of a wrapper.
    /// </summary>
    public interface IComponentDispatcher
    {
        /// <summary>
        /// Pushes the modal.
        /// </summary>
        void PushModal();

        /// <summary>
        /// Pops the modal.
        /// </summary>
        void PopModal();
    }
}
