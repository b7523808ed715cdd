using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.MitavikAuth.Model;
using Dalsario.Configuration.Resources;
using static Dalsario.Configuration.Resources.Messages;
using Dalsario.Infrastructure.Events.Instrument;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// The <see cref="ViewModelBase" /> for the configuration view for the cyclers
    /// </summary>
    /// <seealso cref="Ralsatra.ApplicationFramework.Presentation.MVVM.ViewModelBase" />
    /// <seealso cref="Dalsario.Configuration.Dialogs.CyclerManagement.ICyclerManagementViewModel" />
    public class CyclerManagementViewModel : ViewModelBase, ICyclerManagementViewModel
    {
        #region Fields

        /// <summary>
        /// The cycler registration service
        /// </summary>
        private readonly ICyclerRegistrationService _cyclerRegistrationService;

        /// <summary>
        /// The registered cyclers collection
        /// </summary>
        private readonly RalsatraObservableList<CyclerRegistration> _registeredCyclers;

        /// <summary>
        /// The container
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// The selected cycler
        /// </summary>
        private CyclerRegistration _selectedCycler;

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="CyclerManagementViewModel" /> class.</summary>
        /// <param name="container">The container.</param>
        /// <param name="cyclerRegistrationService">The cycler registration service.</param>
        public CyclerManagementViewModel(IUnityContainer container, ICyclerRegistrationService cyclerRegistrationService)
            : base(container)
        {
            _cyclerRegistrationService = cyclerRegistrationService;
            _container = container;

            // Create observable collection
            _registeredCyclers = new RalsatraObservableList<CyclerRegistration>();

            // The commands are created in the constructor so they exist before the view binds to
            // them and before activation re-evaluates them.
            CreateLocalCommands();

            // Set the display name.
            DisplayName = ConfigurationStrings.CyclerManagement_Title;
        }
        #endregion

        #region Public Properties

        /// <summary>Gets the registered cyclers.</summary>
        /// <value>The registered cyclers.</value>
        public RalsatraObservableList<CyclerRegistration> RegisteredCyclers
        {
            get { return _registeredCyclers; }
        }

        /// <summary>Gets or sets the selected cycler.</summary>
        /// <value>The selected cycler.</value>
        public CyclerRegistration SelectedCycler
        {
            get => _selectedCycler;
            set
            {
                if (_selectedCycler != value)
                {
                    _selectedCycler = value;
                    OnPropertyChanged("SelectedCycler");
                }
            }
        }

        #endregion Public Properties

        #region Implementation of IViewModel

        /// <summary>
        /// Performs application-defined tasks associated with activating (such as allocating or reserving resources) this instance.
        /// </summary>
        protected override void OnActivate()
        {
            // Each activation reloads the list, so the view shows current registrations every time
            // it is opened.
            base.OnActivate();
            RefreshCyclersList();
            ReevaluateCommandsCanExecute();
        }
        #endregion Implementation of IViewModel

        #region Refresh Methods
        /// <summary>
        /// Refreshes the cyclers list.
        /// </summary>
        private void RefreshCyclersList()
        {
            // The selection is cleared before the list is rebuilt so the grid never keeps a
            // selected item that is no longer in the collection.
            SelectedCycler = null;
            _registeredCyclers.Clear();
            // The list is rebuilt from the registration service rather than patched locally, so it
            // reflects whatever the service stored, including any values it set on save.
            _registeredCyclers.AddRange(_cyclerRegistrationService.GetRegisteredCyclers());

            // Publish a cycler registration changed event.
            _container.Resolve<IEventAggregator>().GetEvent<CyclerRegistrationChangedEvent>().Publish(EmptyEventArgument.Empty);
        }
        #endregion Refresh Methods

        #region Commands Created In This Class
        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // Instantiate all the commands to be used in this class.
            EditCyclerCommand = new RalsatraParameterCommand<CyclerRegistration>(this, OnEditCyclerCommand, OnEditCyclerCommandCanExecute);
            RemoveCyclerCommand = new RalsatraParameterCommand<CyclerRegistration>(this, OnRemoveCyclerCommand, OnRemoveCyclerCommandCanExecute);
            AddCyclerCommand = new RalsatraCommand(this, OnAddCycler);
        }

        #region Reevalulate Local Commands CanExecute

        /// <summary>
        /// Re-evaluate all commands to see if they're executable.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            EditCyclerCommand.RaiseCanExecuteChanged();
            RemoveCyclerCommand.RaiseCanExecuteChanged();
            AddCyclerCommand.RaiseCanExecuteChanged();
        }

        #endregion Reevalulate Local Commands CanExecute

        #endregion Commands Created In This Class

        #region "Edit Cycler" Command

        /// <summary>
        /// Gets the command to edit a cycler.
        /// </summary>
        /// <value>
        /// The command to edit a cycler.
        /// </value>
        public RalsatraParameterCommand<CyclerRegistration> EditCyclerCommand { get; private set; }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="cycler">The cycler.</param>
        private void OnEditCyclerCommand(CyclerRegistration cycler)
        {
            // The selection is cleared first so the edited item is not left selected while the
            // list is reloaded after a save.
            SelectedCycler = null;

            var editCyclerViewModel = _container.Resolve<IEditCyclerViewModel>();

            // The copy is taken before the dialog opens because the dialog is handed the same
            // instance and may change it in place; the audit trail compares this snapshot with the
            // result.
            var cyclerBeforeEdit = cycler.DeepClone();

            // Only OK saves the cycler; any other result leaves the service and the audit trail
            // untouched.
            if (editCyclerViewModel.ShowDialog(cycler) == MessageBoxResult.OK)
            {
                // The saved object is whatever the dialog exposes as EditingCycler after it
                // closes, which need not be the instance that was passed in.
                var editCycler = editCyclerViewModel.EditingCycler;

                _cyclerRegistrationService.SaveOrUpdate(editCycler);
                RefreshCyclersList();

                // Logging runs after the save and the list refresh, so it only happens once the
                // dialog returned OK and the service call returned without throwing.
                LogEventAppSettingsChanged(cyclerBeforeEdit, editCycler);
            }
        }

        /// <summary>
        /// Executes the command's can execute method.
        /// </summary>
        /// <param name="cycler">The cycler.</param>
        /// <returns>
        /// Always true.
        /// </returns>
        private static bool OnEditCyclerCommandCanExecute(CyclerRegistration cycler)
        {
            // Editing is always allowed; whether a cycler is present is decided by the command
            // parameter, not by this check.
            return true;
        }

        /// <summary>
        /// Logs the event application settings changed.
        /// </summary>
        /// <param name="before">The before user selection.</param>
        /// <param name="after">The after user selection.</param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
            Justification = "RV: Globalization not required for passing d for string format.")]
        private void LogEventAppSettingsChanged(CyclerRegistration before, CyclerRegistration after)
        {
            // Nothing is logged without both snapshots, since every entry below needs both the old
            // and the new values.
            if ((before == null) || (after == null))
            {
                return;
            }

            var sessionController = _container.Resolve<ISessionController>();
            var currentUser = sessionController.CurrentSession.CurrentUser;
            // If no user is signed in to the current session, the change is still logged, with an
            // empty user name.
            var userName = string.Empty;
            if (currentUser != null)
            {
                userName = currentUser.UserName;
            }

            var logger = _container.Resolve<IAuditTrailLogger>();

            // New cycler was added.
            if (before.Id == 0)
            {
                // The copy taken before the save (the save gives the cycler its Id) has Id 0 for a
                // new cycler, so one "added" entry is written and the comparison below is skipped.
                var message = new RalsatraMessage(MessageKeys.CyclerRegistration_NewCycler_Added, after.Name, after.SerialNumber);
                logger.LogUserChanges(userName, message);

                // Don't bother logging the rest.
                return;
            }

            // Cycler name has been changed.
            if (before.Name != after.Name)
            {
                var message = new RalsatraMessage(MessageKeys.CyclerRegistration_Name_Changed, after.SerialNumber, before.Name, after.Name);
                logger.LogUserChanges(userName, message);
            }

            // Cycler serial number has been changed.
            if (before.SerialNumber != after.SerialNumber)
            {
                var message = new RalsatraMessage(MessageKeys.CyclerRegistration_SerialNumber_Changed, after.Name, before.SerialNumber, after.SerialNumber);
                logger.LogUserChanges(userName, message);
            }

            // Last Verification Date.
            if (before.LastVerificationDate != after.LastVerificationDate)
            {
                // A missing verification date is written as "never" so that the entry still shows
                // both old and new values; set dates are formatted with the current culture.
                var before_lastVerificationDate = before.LastVerificationDate == null
                ? "never" : ((DateTime)before.LastVerificationDate).ToString("yyyy/MM/dd HH:mm", CultureInfo.CurrentCulture);
                var after_lastVerificationDate = after.LastVerificationDate == null
                    ? "never" :((DateTime)after.LastVerificationDate).ToString("yyyy/MM/dd HH:mm", CultureInfo.CurrentCulture);

                var message = new RalsatraMessage(MessageKeys.CyclerRegistration_LastVerificationDate_Changed, after.Name, before_lastVerificationDate, after_lastVerificationDate);
                logger.LogUserChanges(userName, message);
            }
        }

        #endregion "EditCycler" Command

        #region "Remove Cycler" Command

        /// <summary>
        /// Gets or sets the remove cycler command.
        /// </summary>
        /// <value>
        /// The remove cycler command.
        /// </value>
        public RalsatraParameterCommand<CyclerRegistration> RemoveCyclerCommand { get; private set; }

        /// <summary>
        /// Callback executed when the <see cref="RemoveCyclerCommand"/> is invoked to remove
        /// the given cycler after confirmation.
        /// </summary>
        private void OnRemoveCyclerCommand(CyclerRegistration cycler)
        {
            SelectedCycler = null;

            var dialog = _container.Resolve<IConfirmationDialogViewModel>();

            // Show confirmation dialog asking if the user really wants to remove this cycler.
            var message =
                new RalsatraMessage(MessageKeys.CyclerManagementView_RemoveCyclerConfirmation, cycler.Name,
                    cycler.SerialNumber);
            // The cycler is removed only after the user confirms with OK; any other answer leaves
            // the registration in place.
            if (MessageBoxResult.OK == dialog.ShowConfirmation(message,
                Labels.CyclerManagement_RemovalConfirmation_Header))
            {
                _cyclerRegistrationService.Remove(cycler);
                // The list is reloaded after removal so the grid shows the service's state and
                // other parts receive the change event.
                RefreshCyclersList();
            }
        }

        /// <summary>
        /// Executes the command's can execute method.
        /// </summary>
        /// <param name="cycler">The cycler.</param>
        /// <returns>
        /// Always true.
        /// </returns>
        private static bool OnRemoveCyclerCommandCanExecute(CyclerRegistration cycler)
        {
            // Removal is always allowed; confirmation happens in the command itself.
            return true;
        }
        #endregion "RemoveCycler" Command

        #region "AddCycler" Command
        /// <summary>
        /// Gets or sets the "Add Cycler" command.
        /// </summary>
        /// <value>
        /// The "Add Cycler" command.
        /// </value>
        public RalsatraCommand AddCyclerCommand { get; private set; }

        /// <summary>
        /// Callback executed when the <see cref="AddCyclerCommand"/> is invoked to display
        /// the edit dialog for a new cycler.
        /// </summary>
        /// <param name="args">The arguments.</param>
        private void OnAddCycler(EmptyCommandArgument args)
        {
            // A new cycler starts with an optics value of 0 and an empty firmware version; it then
            // goes through the same dialog, save and audit path as an edit.
            var newCycler = new CyclerRegistration
            {
                OpticsValue = 0,
                FirmwareVersion = string.Empty

            };

            OnEditCyclerCommand(newCycler);
        }
        #endregion "AddCycler" Command
    }
}
