namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.MitavikAuth.Model;

    /// <summary>
    /// Base of the dialogs in which the user signs in: user name, password and application mode,
    /// the result of the last authentication and whether it succeeded.
    /// </summary>
    public abstract class AuthenticationDialogViewModelBase : NonModalDialogViewModelBase, IAuthenticationDialogViewModel
    {
        private readonly ObservableCollection<ApplicationMode> applicationModes = new ObservableCollection<ApplicationMode>();

        private string userName;

        private PasswordWrapper password;

        private ApplicationMode selectedApplicationMode;

        private bool isAuthenticationSuccessful;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDialogViewModelBase"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        protected AuthenticationDialogViewModelBase(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>Gets the header of the dialog.</summary>
        public abstract string HeaderText { get; }

        /// <summary>Gets the icon showing the application name, or <c>null</c>.</summary>
        public abstract Uri ApplicationNameIcon { get; }

        /// <summary>Gets a value indicating whether the user may choose the application mode.</summary>
        public abstract bool IsModeSelectionEnabled { get; }

        /// <summary>Gets or sets the name of the user.</summary>
        public string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                if (this.userName != value)
                {
                    this.userName = value;
                    this.OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>Gets or sets the password entered.</summary>
        public PasswordWrapper Password
        {
            get
            {
                return this.password;
            }

            set
            {
                if (this.password != value)
                {
                    this.password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }

        /// <summary>Gets the application modes the user can sign in to; filled when the dialog is prepared.</summary>
        public ObservableCollection<ApplicationMode> ApplicationModes
        {
            get { return this.applicationModes; }
        }

        /// <summary>Gets or sets the application mode to sign in to.</summary>
        public ApplicationMode SelectedApplicationMode
        {
            get
            {
                return this.selectedApplicationMode;
            }

            set
            {
                if (this.selectedApplicationMode != value)
                {
                    this.selectedApplicationMode = value;
                    this.OnPropertyChanged("SelectedApplicationMode");
                }
            }
        }

        /// <summary>Gets or sets the result of the last authentication.</summary>
        public AuthenticationResult LastAuthenticationResponse { get; protected set; }

        /// <summary>Gets or sets a value indicating whether the user signed in.</summary>
        public bool IsAuthenticationSuccessful
        {
            get
            {
                return this.isAuthenticationSuccessful;
            }

            protected set
            {
                if (this.isAuthenticationSuccessful != value)
                {
                    this.isAuthenticationSuccessful = value;
                    this.OnPropertyChanged("IsAuthenticationSuccessful");
                }
            }
        }

        /// <summary>
        /// Starts the dialog with an empty list of application modes and no successful authentication.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.ApplicationModes.Clear();
            this.IsAuthenticationSuccessful = false;
        }

        /// <summary>
        /// Closes the dialog with the result given.
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        /// <summary>
        /// The dialog can always be closed.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns><c>true</c>.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        /// <summary>
        /// Authenticates the user with the entered data.
        /// </summary>
        protected abstract void OnAuthenticate();
    }
}
