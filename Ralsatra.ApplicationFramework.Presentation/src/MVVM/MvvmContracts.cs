namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System;

    /// <summary>
    /// The main window of the application.
    /// </summary>
    public interface IShell
    {
    }

    /// <summary>
    /// A binding validation rule whose errors the view reports to its view model as view
    /// validation errors (like those of an <see cref="System.Windows.Controls.ExceptionValidationRule"/>).
    /// </summary>
    public interface IRalsatraValidationRule
    {
    }

    /// <summary>
    /// A validation error that a view reports to its view model, keyed by the view model type and
    /// the binding path in error.
    /// </summary>
    public class ViewValidationError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewValidationError"/> class.
        /// </summary>
        /// <param name="viewModelType">The type of the view model bound to the element in error.</param>
        /// <param name="path">The binding path in error.</param>
        public ViewValidationError(string viewModelType, string path)
        {
            this.ViewModelType = viewModelType;
            this.Path = path;
        }

        /// <summary>
        /// Gets the type of the view model bound to the element in error.
        /// </summary>
        public string ViewModelType { get; private set; }

        /// <summary>
        /// Gets the binding path in error.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Gets the key that identifies the error.
        /// </summary>
        public string Key
        {
            get { return this.ViewModelType + "." + this.Path; }
        }
    }

    /// <summary>
    /// Tells that the view model of a view is about to change.
    /// </summary>
    public class ViewModelChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelChangedEventArgs"/> class.
        /// </summary>
        /// <param name="oldViewModel">The view model before the change.</param>
        /// <param name="newViewModel">The view model after the change.</param>
        public ViewModelChangedEventArgs(IViewModel oldViewModel, IViewModel newViewModel)
        {
            this.OldViewModel = oldViewModel;
            this.NewViewModel = newViewModel;
        }

        /// <summary>
        /// Gets the view model before the change.
        /// </summary>
        public IViewModel OldViewModel { get; private set; }

        /// <summary>
        /// Gets the view model after the change.
        /// </summary>
        public IViewModel NewViewModel { get; private set; }
    }
}
