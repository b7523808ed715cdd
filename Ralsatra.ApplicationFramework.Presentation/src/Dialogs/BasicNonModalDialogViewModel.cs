using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Regions;

using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Basic non-modal dialog used to display error messages.
    /// </summary>
    public class BasicNonModalDialogViewModel : NonModalDialogViewModelBase, INonModalErrorDialogViewModel
    {
        #region Fields
        /// <summary>
        /// Dialog region name.
        /// </summary>
        private string dialogRegionName;

        /// <summary>
        /// Caption text.
        /// </summary>
        private string captionText;

        /// <summary>
        /// Body text.
        /// </summary>
        private string bodyText;

        /// <summary>
        /// Whether, or not the cancel button should be displayed.
        /// </summary>
        private bool isCancelButtonVisible;

        /// <summary>
        /// The icon URI.
        /// </summary>
        private Uri iconUri;
        #endregion

        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Unity container.</param>
        public BasicNonModalDialogViewModel(IUnityContainer container)
            : base(container)
        {
            // The display name comes from the Messages resource table rather than from a literal
            // string.
            DisplayName = Messages.BasicNonModalDialog_DisplayName;
        }
        #endregion
        /// <summary>
        /// Body text setter and accessor.
        /// </summary>
        public string BodyText
        {
            get { return bodyText; }
            // The setter is private, so the body text changes only through ShowError, which takes
            // it from the message.
            private set
            {
                // PropertyChanged is raised only on a real change, so assigning an equal string
                // again sends no notification.
                if (bodyText != value)
                {
                    bodyText = value;
                    OnPropertyChanged("BodyText");
                }
            }
        }

        /// <summary>
        /// Caption text setter and accessor.
        /// </summary>
        public string CaptionText
        {
            get { return captionText; }
            protected set
            {
                if (captionText != value)
                {
                    captionText = value;
                    OnPropertyChanged("CaptionText");
                }
            }
        }

        /// <summary>
        /// Whether, or not the cancel button should be displayed.
        /// </summary>
        public bool IsCancelButtonVisible
        {
            get { return isCancelButtonVisible; }
            set
            {
                if (isCancelButtonVisible != value)
                {
                    isCancelButtonVisible = value;
                    OnPropertyChanged("IsCancelButtonVisible");
                }
            }
        }

        /// <summary>
        /// The icon URI.
        /// </summary>
        public Uri IconUri
        {
            get { return iconUri; }
            set 
            { 
                // Uri equality compares values, so a newly built but equal URI does not raise a
                // notification.
                if (iconUri != value)
                {
                    iconUri = value;
                    OnPropertyChanged("IconUri");
                }
            }
        }

        /// <summary>
        /// Dialog region name property.
        /// </summary>
        protected override string DialogRegionName
        {
            // This stays null until ShowError assigns it.
            get { return dialogRegionName; }
        }

        /// <summary>
        /// Dialog close command execution method.
        /// </summary>
        /// <param name="result">Confirmation dialog result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
				// The result is stored before Close, so it is already set by the time the dialog
				// closes.
				DialogResult = result;
				this.Close();
        }

        /// <summary>
        /// Dialog close command can execute method.
        /// </summary>
        /// <param name="result">Confirmation dialog result.</param>
        /// <returns>Whether, or not it is valid to invoke the dialog close command.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is allowed for every result value.
            return true;
        }

        /// <summary>
        /// Shows an error dialog with the given message in the default dialog region.
        /// </summary>
        /// <param name="message">Actual message.</param>
        /// <param name="caption">Caption/Title of the dialog window.</param>
        public void ShowError(RalsatraMessageBase message, string caption)
        {
            // The region manager is resolved from the container on each call, and the dialog is
            // placed in "ApplicationDialogRegion".
            ShowError(message, caption, Container.Resolve<IRegionManager>(),"ApplicationDialogRegion");
        }

        /// <summary>
        /// Shows an error dialog with the given message in the given dialog region.
        /// </summary>
        /// <param name="message">Message to be displayed.</param>
        /// <param name="caption">Caption to be displayed on the dialog window.</param>
        /// <param name="regionManager">Region manager to be used.</param>
        /// <param name="dialogRegionName">Dialog region name.</param>
        public void ShowError(RalsatraMessageBase message, 
                            string caption,
                            IRegionManager regionManager,
                            string dialogRegionName)
        {
            // The region manager and region name must be assigned before Show, which comes last,
            // so the dialog opens in the requested region.
            ScopedRegionManager = regionManager;
            this.dialogRegionName = dialogRegionName;
            // The message must not be null, or ToStringUI throws a NullReferenceException.
            this.BodyText = message.ToStringUI();
            this.captionText = caption;
            // Error dialogs always hide the cancel button, even if an earlier caller turned it on.
            this.IsCancelButtonVisible = false;
            // This relative URI points to an icon resource inside the RalsatraFramework assembly.
            this.IconUri = new Uri("/RalsatraFramework;component/Themes/Icons/54x54/Modules/Error.png", UriKind.Relative);
            Show();
        }
    }
}
