/*
 * Holds the state of one modal message dialog and opens it for confirmation, error, information
 * and warning messages. Each Show method fills the body text from the message's ToStringUIWithId,
 * the caption, whether a Cancel button is shown and the dialog type, then returns whatever the
 * base ShowModal returns. Property setters raise change notifications so the bound view updates,
 * and the view rebuilds its frame style when DialogType changes and reads IsDialogBackgroundOpaque
 * in a background trigger. Longer overloads set their extra option first and then delegate to a
 * shorter overload, and values set by one call stay on the instance until a later call overwrites
 * them.
 */
#region

using System;
using System.Windows;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

#endregion

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Basic <see cref="IModalDialogViewModel"/> implementation.
    /// </summary>
    /// <seealso cref="IErrorDialogViewModel"/>
    /// <seealso cref="IWarningDialogViewModel"/>
    /// <seealso cref="IInformationDialogViewModel"/>
    /// <seealso cref="IConfirmationDialogViewModel"/>
    public class BasicModalDialogViewModel : ModalDialogViewModelBase,
        IConfirmationDialogViewModel, IErrorDialogViewModel, IInformationDialogViewModel, IWarningDialogViewModel
    {
        #region Constructors

        /// <summary>
        /// Passes the container and both dispatchers straight to the base and gives the view model
        /// a fixed display name.
        /// </summary>
        public BasicModalDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            DisplayName = "BasicModalDialogViewModel";
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Ignores which button produced the result and closes the dialog the same way for every
        /// button; what ShowModal then returns to its caller is decided by the base class.
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        /// <summary>
        /// Returning true for every result means the close command is never disabled, whichever
        /// button is bound to it.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// True to use text value from IStringWithId instead of XAML in dialog box body.
        /// </summary>
        public bool IsTextFormatter
        {
            get
            {
                return this.isTextFormatter;
            }
            // Raises a notification only on a real change; the formatter overloads only ever
            // assign true, so once set it stays true for later dialogs shown through this
            // instance.
            set
            {
                if (this.isTextFormatter != value)
                {
                    this.isTextFormatter = value;
                    OnPropertyChanged("IsTextFormatter");
                }
            }
        }

        /// <summary>
        /// <see cref="ConfirmationDialogType"/>.
        /// </summary>
        public ConfirmationDialogType ConfirmationDialogType
        {
            get
            {
                return this.confirmationDialogType;
            }
            // Unlike the other setters this one raises a notification on every assignment, even of
            // the same value; only the three-argument ShowConfirmation assigns it, and the
            // two-argument one leaves the earlier value in place.
            private set
            {
                this.confirmationDialogType = value;
                OnPropertyChanged("ConfirmationDialogType");
            }
        }

        /// <summary>
        /// Contains a content of the message that is to be displayed in the dialog.
        /// </summary>
        public String BodyText
        {
            get
            {
                return this.bodyText;
            }
            // Filled only by the Show methods, from the message's ToStringUIWithId text.
            private set
            {
                if (this.bodyText != value)
                {
                    this.bodyText = value;
                    OnPropertyChanged("BodyText");
                }
            }
        }

        /// <summary>
        /// Contains a title of the dialog window.
        /// </summary>
        public String CaptionText
        {
            get
            {
                return this.captionText;
            }
            private set
            {
                if (this.captionText != value)
                {
                    this.captionText = value;
                    OnPropertyChanged("CaptionText");
                }
            }
        }

        /// <summary>
        /// Set to true when Cancel button must also be present in addition to Ok button.
        /// </summary>
        public bool IsCancelButtonVisible
        {
            get
            {
                return this.isCancelButtonVisible;
            }
            set
            {
                if (this.isCancelButtonVisible != value)
                {
                    this.isCancelButtonVisible = value;
                    OnPropertyChanged("IsCancelButtonVisible");
                }
            }
        }

        /// <summary>
        /// <see cref="DialogType"/> of the dialog box.
        /// </summary>
        public DialogType DialogType
        {
            get
            {
                return this.dialogType;
            }
            // The view listens for this notification to rebuild its frame style and header image;
            // because it fires only when the value changes, showing two dialogs of the same type
            // in a row does not restyle the frame.
            set
            {
                if (this.dialogType != value)
                {
                    this.dialogType = value;
                    OnPropertyChanged("DialogType");
                }
            }
        }

        /// <summary>
        /// True if dialog window is to be opaque against outside view.
        /// </summary>
        public bool IsDialogBackgroundOpaque
        {
            get
            {
                return this.isDialogBackgroundOpaque;
            }
            // The view's DataTrigger binds to this; when true it replaces the frame's transparent
            // background with a fixed opaque brush.
            set
            {
                if (this.isDialogBackgroundOpaque != value)
                {
                    this.isDialogBackgroundOpaque = value;
                    OnPropertyChanged("IsDialogBackgroundOpaque");
                }
            }
        }

        /// <summary>
        /// The experiment name.
        /// </summary>
        public String ExperimentName
        {
            get
            {
                return this.experimentName;
            }
            // Also raises IsExperimentName because that property is computed from this one and has
            // no setter to raise its own notification.
            private set
            {
                if (this.experimentName != value)
                {
                    this.experimentName = value;
                    OnPropertyChanged("ExperimentName");
                    OnPropertyChanged("IsExperimentName");
                }
            }
        }

        /// <summary>
        /// True if experiment nane is set else false
        /// </summary>
        public Boolean IsExperimentName
        {
            // Null and empty both give false; for example "" gives false and "A" gives true.
            get
            {
                return !string.IsNullOrEmpty(this.ExperimentName);
            }
        }

        #endregion Properties

        #region IConfirmationDialogViewModel member

        /// <summary>
        /// Confirmations show a Cancel button; this overload leaves IsDialogBackgroundOpaque and
        /// ConfirmationDialogType at whatever an earlier call set.
        /// </summary>
        public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, String caption)
        {
            this.BodyText = message.ToStringUIWithId();
            this.CaptionText = caption;
            this.IsCancelButtonVisible = true;

            this.DialogType = DialogType.ConfirmationDialog;

            return ShowModal();
        }

        public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, String caption, ConfirmationDialogType confirmationType)
        {
            this.BodyText = message.ToStringUIWithId();
            this.CaptionText = caption;
            this.IsCancelButtonVisible = true;

            this.DialogType = DialogType.ConfirmationDialog;
            this.ConfirmationDialogType = confirmationType;

            return ShowModal();            
        }

        #endregion IConfirmationDialogViewModel members
    
        #region IErrorDialogViewModel members

        public MessageBoxResult ShowError(RalsatraMessageBase message, String caption)
        {
            // Passing false means the plain ShowError resets the background to non-opaque, unlike
            // the two-argument ShowInformation and ShowWarning, which keep the earlier value.
            return this.ShowError(message, caption, false);
        }

        public MessageBoxResult ShowError(RalsatraMessageBase message, String caption, Boolean isDialogBackgroundOpaque)
        {
            this.IsDialogBackgroundOpaque = isDialogBackgroundOpaque;
            this.BodyText = message.ToStringUIWithId();
            this.CaptionText = caption;
            // Error dialogs show only the OK button.
            this.IsCancelButtonVisible = false;

            this.DialogType = DialogType.ErrorDialog;

            return ShowModal();
        }

        public MessageBoxResult ShowError(RalsatraMessageBase message, String caption, Boolean isDialogBackgroundOpaque, Formatter formatter)
        {
            // Only TextFormatter changes anything here; any other value leaves IsTextFormatter as
            // it was.
            if (formatter == Formatter.TextFormatter)
            {
                this.IsTextFormatter = true;
            }

            return ShowError(message, caption, isDialogBackgroundOpaque);
        }

        #endregion IErrorDialogViewModel members

        #region IInformationDialogViewModel member

        public MessageBoxResult ShowInformation(RalsatraMessageBase message, String caption)
        {
            this.BodyText = message.ToStringUIWithId();
            this.CaptionText = caption;
            this.IsCancelButtonVisible = false;

            this.DialogType = DialogType.InformationDialog;

            return ShowModal();
        }

        public MessageBoxResult ShowInformation(RalsatraMessageBase message, String caption, Boolean isDialogBackgroundOpaque)
        {
            // The option is set before delegating because the shorter overload does not touch it.
            this.IsDialogBackgroundOpaque = isDialogBackgroundOpaque;

            return ShowInformation(message, caption);
        }

        public MessageBoxResult ShowInformation(RalsatraMessageBase message, String caption, Boolean isDialogBackgroundOpaque, Formatter formatter)
        {
            if (formatter == Formatter.TextFormatter)
            {
                this.IsTextFormatter = true;
            }

            return ShowInformation(message, caption, isDialogBackgroundOpaque);
        }

        #endregion IInformationDialogViewModel member

        #region IWarningDialogViewModel member

        public MessageBoxResult ShowWarning(RalsatraMessageBase message, String caption)
        {
            this.BodyText = message.ToStringUIWithId();
            this.CaptionText = caption;
            // Warnings, like confirmations, show the Cancel button in addition to OK.
            this.IsCancelButtonVisible = true;

            this.DialogType = DialogType.WarningDialog;

            return ShowModal();
        }

        public MessageBoxResult ShowWarning(RalsatraMessageBase message, String caption, Boolean isDialogBackgroundOpaque)
        {
            this.IsDialogBackgroundOpaque = isDialogBackgroundOpaque;

            return ShowWarning(message, caption);
        }

        public MessageBoxResult ShowWarning(RalsatraMessageBase message, String caption, String experiment)
        {
            // This is the only place ExperimentName is assigned; the other Show methods leave it,
            // so the name stays visible for later dialogs on the same instance.
            this.ExperimentName = experiment;

            return ShowWarning(message, caption);
        }

        #endregion
        #region Fields

        /// <summary>
        /// Backing fields start as false, null or the enum's default zero value until a Show call
        /// or setter changes them.
        /// </summary>
        String experimentName;

        Boolean isTextFormatter;

        ConfirmationDialogType confirmationDialogType;

        String bodyText;

        String captionText;

        Boolean isCancelButtonVisible;

        DialogType dialogType;

        Boolean isDialogBackgroundOpaque;

        #endregion Fields

    }
}
