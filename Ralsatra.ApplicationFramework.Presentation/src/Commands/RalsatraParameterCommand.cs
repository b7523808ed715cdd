using System;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Ralsatra.ApplicationFramework.Presentation.Commands
{
    /// <summary>
    /// Command of a view model that hands its parameter, typed as <typeparamref name="T"/>, to an
    /// execute delegate and an optional can-execute delegate.
    /// </summary>
    /// <typeparam name="T">The type of the command parameter.</typeparam>
    public class RalsatraParameterCommand<T> : IRalsatraCommand
    {
        private readonly Action<T> execute;

        private readonly Func<T, bool> canExecute;

        private bool isVisible = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraParameterCommand{T}"/> class that can
        /// always execute.
        /// </summary>
        /// <param name="owner">The object (normally the view model) the command belongs to.</param>
        /// <param name="execute">Called with the parameter when the command is executed.</param>
        public RalsatraParameterCommand(object owner, Action<T> execute)
            : this(owner, execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraParameterCommand{T}"/> class.
        /// </summary>
        /// <param name="owner">The object (normally the view model) the command belongs to.</param>
        /// <param name="execute">Called with the parameter when the command is executed.</param>
        /// <param name="canExecute">Tells whether the command can execute with a parameter; <c>null</c> means always.</param>
        public RalsatraParameterCommand(object owner, Action<T> execute, Func<T, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this.Owner = owner;
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Raised when the result of <see cref="CanExecute"/> may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raised when a property (<see cref="IsVisible"/>) changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets the object the command belongs to.
        /// </summary>
        public object Owner { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether controls bound to the command are shown.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                if (this.isVisible != value)
                {
                    this.isVisible = value;
                    this.OnPropertyChanged("IsVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the wait cursor is shown while the execute delegate runs.
        /// </summary>
        public bool SetWaitCursorDuringExecution { get; set; }

        /// <summary>
        /// Tells whether the command can execute with the given parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if the command can execute.</returns>
        public bool CanExecute(object parameter)
        {
            return this.canExecute == null || this.canExecute(ConvertParameter(parameter));
        }

        /// <summary>
        /// Executes the command with the given parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Execute(object parameter)
        {
            if (this.SetWaitCursorDuringExecution)
            {
                this.ExecuteWithWaitCursor(parameter);
                return;
            }

            this.execute(ConvertParameter(parameter));
        }

        /// <summary>
        /// Executes the command with the wait cursor shown (a method of its own, so that a command
        /// without the wait cursor never loads the cursor types).
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ExecuteWithWaitCursor(object parameter)
        {
            using (new WaitCursorBlock())
            {
                this.execute(ConvertParameter(parameter));
            }
        }

        /// <summary>
        /// Tells the bound controls to query <see cref="CanExecute"/> again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="propertyName">The changed property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Turns the parameter given by the caller or the view into a <typeparamref name="T"/>.
        /// A missing parameter becomes the empty argument or the default value; a text (as set in
        /// XAML) is converted to the parameter type.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The typed parameter.</returns>
        private static T ConvertParameter(object parameter)
        {
            if (parameter is T)
            {
                return (T)parameter;
            }

            if (parameter == null)
            {
                return typeof(T) == typeof(EmptyCommandArgument) ? (T)(object)EmptyCommandArgument.Empty : default(T);
            }

            if (typeof(T) == typeof(EmptyCommandArgument))
            {
                return (T)(object)EmptyCommandArgument.Empty;
            }

            var text = parameter as string;
            if (text != null)
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            }

            return (T)parameter;
        }
    }

    /// <summary>
    /// Command of a view model that takes no parameter.
    /// </summary>
    public class RalsatraCommand : RalsatraParameterCommand<EmptyCommandArgument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraCommand"/> class that can always execute.
        /// </summary>
        /// <param name="owner">The object (normally the view model) the command belongs to.</param>
        /// <param name="execute">Called when the command is executed.</param>
        public RalsatraCommand(object owner, Action<EmptyCommandArgument> execute)
            : base(owner, execute)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalsatraCommand"/> class.
        /// </summary>
        /// <param name="owner">The object (normally the view model) the command belongs to.</param>
        /// <param name="execute">Called when the command is executed.</param>
        /// <param name="canExecute">Tells whether the command can execute; <c>null</c> means always.</param>
        public RalsatraCommand(object owner, Action<EmptyCommandArgument> execute, Func<EmptyCommandArgument, bool> canExecute)
            : base(owner, execute, canExecute)
        {
        }
    }

    /// <summary>
    /// The argument of a command that takes no parameter.
    /// </summary>
    public sealed class EmptyCommandArgument
    {
        /// <summary>
        /// The only instance.
        /// </summary>
        public static readonly EmptyCommandArgument Empty = new EmptyCommandArgument();

        private EmptyCommandArgument()
        {
        }
    }
}
