/*
 * A modal dialog view model for editing one cycler registration in place: ShowDialog stores the
 * passed registration, remembering its original name and serial number, and then shows the dialog.
 * Activation loads the registered cyclers, which the self-validation methods use for duplicate
 * checks. The property setters write straight into the registration object and re-query command
 * availability. The close command always allows Cancel, but any other result needs IsValid to
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Configuration.Annotations;
using Dalsario.Configuration.Resources;
using Dalsario.Configuration.Views.UserManagement;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// This tells the Enterprise Library validation block to call the [SelfValidation] methods
    /// below when the object is validated.
    /// </summary>
    [HasSelfValidation]
    public class EditCyclerViewModel : ModalDialogViewModelBase, IEditCyclerViewModel
    {
        #region constructors
        /// <summary>
        ///     Initializes a new instance of the <see cref="EditCyclerViewModel" /> class
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="dispatcher"></param>
        /// <param name="componentDispatcher"></param>
        /// <param name="cyclerRegistrationService"></param>
        /// <param name="dateTime"></param>
        public EditCyclerViewModel(IUnityContainer container,
                                   IDispatcher dispatcher,
                                   IComponentDispatcher componentDispatcher,
                                   ICyclerRegistrationService cyclerRegistrationService,
                                   IDateTime dateTime)
            : base(container, dispatcher, componentDispatcher)
        {
            // The clock is injected so that the future-date check compares against IDateTime.Today
            // rather than the system clock.
            _cyclerRegistrationService = cyclerRegistrationService;
            _dateTime = dateTime;
            DisplayName = Messages.EditCycler_Title;
        }

        #endregion

        # region private fields

        private readonly ICyclerRegistrationService _cyclerRegistrationService;
        private readonly IDateTime _dateTime;
        private CyclerRegistration _editingCycler;
        private string _previousName;
        private string _previousSerialNumber;
        private List<CyclerRegistration> _registeredCyclers;

        #endregion

        #region properties

        /// <summary>
        /// The original name and serial number are captured when the cycler is assigned, before any
        /// edits. The duplicate checks then skip a value that is unchanged, so the cycler does not
        /// match its own entry.
        /// </summary>
        public CyclerRegistration EditingCycler
        {
            get { return _editingCycler; }

            private set
            {
                if (_editingCycler != value)
                {
                    _editingCycler = value;
                    if (_editingCycler != null)
                    {
                        _previousName = _editingCycler.Name;
                        _previousSerialNumber = _editingCycler.SerialNumber;
                    }
                    else
                    {
                        _previousName = String.Empty;
                        _previousSerialNumber = String.Empty;
                    }
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Edits go straight into the registration passed to ShowDialog, and nothing in this class
        /// reverts them. While no cycler is set, the property reads empty and writes are ignored.
        /// </summary>
        public string CyclerName
        {
            get { return EditingCycler != null ? EditingCycler.Name : String.Empty; }
            set
            {
                if (EditingCycler != null)
                {
                    EditingCycler.Name = value;
                    OnPropertyChanged(() => CyclerName);
                    // Each edit can change IsValid, so command availability is re-queried after
                    // every change.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public string SerialNumber
        {
            get { return EditingCycler != null ? EditingCycler.SerialNumber : String.Empty; }
            set
            {
                if (EditingCycler != null)
                {
                    EditingCycler.SerialNumber = value;
                    OnPropertyChanged(() => SerialNumber);
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        public DateTime? LastVerificationDate
        {
            get { return (EditingCycler != null) ? EditingCycler.LastVerificationDate : null; }
            set
            {
                if (EditingCycler != null)
                {
                    EditingCycler.LastVerificationDate = value;
                    OnPropertyChanged(() => LastVerificationDate);
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returning true keeps validation on for this dialog at all times.
        /// </summary>
        protected override bool IsValidationActive()
        {
            return true;
        }

        public MessageBoxResult ShowDialog(CyclerRegistration selectedCycler)
        {
            if (selectedCycler == null)
            {
                throw new InvalidOperationException();
            }

            // The cycler is set before the dialog is shown, so the original values are captured
            // before the user can edit them.
            EditingCycler = selectedCycler;
            return ShowModal();
        }

        #endregion public methods

        #region internal validation methods

        [SelfValidation]
        [UsedImplicitly]
        public void ValidateCyclerName(ValidationResults validationResults)
        {
            // Both name rules are skipped when the user-management feature is off.
            if (!FeatureManagement.EnableUserManagement)
            {
                return;
            }

            // validate null or empty value
            if (String.IsNullOrEmpty(CyclerName) || CyclerName.Length > ConstantValues.MaxCyclerNameLength)
            {
                var errMsg = StringFormatter.Format(CultureInfo.CurrentUICulture, Messages.EditCycler_CyclerNameLength,
                                                    ConstantValues.MaxCyclerNameLength);
                AddValidationResult(validationResults, errMsg, ExtractPropertyName(() => CyclerName));
            }

            // The lookup ignores case, so "Alpha" matches a registered "alpha", and the message
            // shows the registered spelling. The skip for an unchanged name is an exact
            // comparison. If no cyclers have been loaded yet, the list is null and this check is
            // skipped.
            if (!String.IsNullOrEmpty(CyclerName) && CyclerName != _previousName && _registeredCyclers != null)
            {
                var duplicate = _registeredCyclers.FirstOrDefault(
                    x => string.Equals(x.Name, CyclerName, StringComparison.OrdinalIgnoreCase));
                if (duplicate != null)
                {
                    var errMsg = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                        Messages.EditCycler_CyclerNameDuplicate, duplicate.Name);
                    AddValidationResult(validationResults, errMsg, ExtractPropertyName(() => CyclerName));
                }
            }
        }

        [SelfValidation]
        [UsedImplicitly]
        public void ValidateSerialNumber(ValidationResults validationResults)
        {
            // The serial number rules also depend on the user-management feature flag.
            if (!FeatureManagement.EnableUserManagement)
            {
                return;
            }

            // validate null or empty value
            if (String.IsNullOrEmpty(SerialNumber) || SerialNumber.Length > ConstantValues.MaxSerialNumberLength)
            {
                var errMsg = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                    Messages.EditCycler_SerialNumberLength,
                                                    ConstantValues.MaxSerialNumberLength);
                AddValidationResult(validationResults, errMsg, ExtractPropertyName(() => SerialNumber));
            }

            if (!String.IsNullOrEmpty(SerialNumber) && SerialNumber != _previousSerialNumber &&
                _registeredCyclers != null)
            {
                // Unlike the name check, the serial number match is exact and case-sensitive:
                // "sn1" does not match "SN1".
                if (_registeredCyclers.Exists(x => x.SerialNumber == SerialNumber))
                {
                    var errMsg = StringFormatter.Format(CultureInfo.CurrentUICulture,
                                                        Messages.EditCycler_SerialNumberDuplicate, SerialNumber);
                    AddValidationResult(validationResults, errMsg, ExtractPropertyName(() => SerialNumber));
                }
            }
        }

        [SelfValidation]
        [UsedImplicitly]
        public void ValidateLastVerificationDate(ValidationResults validationResults)
        {
            var errorMessage = String.Empty;

            if (LastVerificationDate.HasValue)
            {
                if (LastVerificationDate.Value.Date > _dateTime.Today)
                {
                    errorMessage = Messages.EditCycler_LastVerificationDateInFuture;

                    AddValidationResult(validationResults, errorMessage,
                                        ExtractPropertyName(() => LastVerificationDate));
                }
            }
        }

        private void AddValidationResult(ValidationResults validationResults, string msg, string propertyName)
        {
            // Adds a result only when the same key and message are not already present, so a
            // repeated validation run does not list the same error twice.
            if (!validationResults.Any(x => x.Key == propertyName && x.Message == msg))
            {
                // The message is keyed by property name, with no target, tag or validator.
                validationResults.AddResult(new ValidationResult(msg, null, propertyName, null, null));
            }
        }

        #endregion

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Cancel is always available, so the user can leave an invalid form. Any other result
            // waits until all self-validation methods pass.
            if (result == MessageBoxResult.Cancel)
            {
                return true;
            }
            return IsValid();
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // The result parameter is not used here; closing is left to the base class.
            Close();
        }

        /// <summary>
        /// This exposes the base class close command through the interface.
        /// </summary>
        RalsatraParameterCommand<MessageBoxResult> IEditCyclerViewModel.CloseCommand
        {
            get { return CloseCommand; }
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // The base activation runs first. A null list from the service becomes an empty one,
            // so the duplicate checks run against no entries instead of being skipped.
            _registeredCyclers = _cyclerRegistrationService.GetRegisteredCyclers() ??
                                 new List<CyclerRegistration>();
        }
    }
}
