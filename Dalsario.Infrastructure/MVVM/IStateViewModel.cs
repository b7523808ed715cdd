namespace Dalsario.Infrastructure.MVVM
{
    /// <summary>
    /// Whether an asynchronous operation of a view model is running.
    /// </summary>
    public enum AsyncState
    {
        /// <summary>
        /// No operation is running.
        /// </summary>
        Idle,

        /// <summary>
        /// An operation is running.
        /// </summary>
        Busy
    }

    /// <summary>
    /// A view model that tells whether one of its asynchronous operations is running (e.g. an
    /// analysis that must not be removed while it is calculated).
    /// </summary>
    public interface IStateViewModel
    {
        /// <summary>
        /// Gets the state of the asynchronous operations of the view model.
        /// </summary>
        AsyncState AsyncState { get; }
    }
}
