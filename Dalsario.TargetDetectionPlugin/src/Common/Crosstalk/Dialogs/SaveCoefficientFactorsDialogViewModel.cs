/*
 * Backs a modal dialog in which the user names a set of coefficient factors before it is saved.
 * Initialize must run first: it takes the factors to save, stamps the creation time and user,
 * loads the already saved sets from the serialization service and builds the list of pairs that
 * carry a factor. The name setter, self-validation and the close-command guard keep OK unavailable
 * while the name is blank. An OK close looks for a saved set with the same name, asks for
 * confirmation through the warning dialog if one exists, then hands both objects to the
 * serialization service; Cancel only closes.
 */
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
    using Dalsario.TargetDetectionPlugin.Common.Services;

    using CoefficientFactors = Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes.CoefficientFactors;

    using Label = Dalsario.Infrastructure.Resources.Labels;

    /// <summary>
    /// Dialog for entering the name of <see cref="CoefficientFactors"/>
    /// </summary>
    [HasSelfValidation]
    public class SaveCoefficientFactorsDialogViewModel : ModalDialogViewModelBase, ISaveCoefficientFactorsDialogViewModel
    {
        /// <summary>
        /// Upper bound for the name's length, exposed only through MaxLengthCoefficientFactorsName
        /// for binding; neither the setter nor Validate checks it.
        /// </summary>
        private const int MaxLength = 160;
        private readonly IWarningDialogViewModel _warningDialogViewModel;
        private readonly ICoefficientFactorsSerializationService _coefficientFactorsSerializationService;
        private readonly IPathNameService _pathNameService;
        private CoefficientFactors coefficientFactors;
        private ObservableCollection<CrosstalkPairContainer> availableCoefficients;
        private readonly ISessionController _sessionController;
        private readonly ISystemAuditTrailService _systemAuditTrailService;
        private ObservableCollection<CoefficientFactors> availableCoefficientFactors;

        public SaveCoefficientFactorsDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher,                                                    
                                                    ICoefficientFactorsSerializationService coefficientFactorsSerializationService, IWarningDialogViewModel warningDialogViewModel, 
                                                    IPathNameService pathNameService, ISessionController sessionController, ISystemAuditTrailService systemAuditTrailService)
            : base(container, dispatcher, componentDispatcher)
        {
            this.DisplayName = "Names for vutuec";
            this._coefficientFactorsSerializationService = coefficientFactorsSerializationService;
            this._warningDialogViewModel = warningDialogViewModel;
            this._pathNameService = pathNameService;
            this._sessionController = sessionController;
            // Starts with an empty instance so the name getter and the close guard work before
            // Initialize replaces it.
            this.coefficientFactors = new CoefficientFactors();
            this._systemAuditTrailService = systemAuditTrailService;
        }

        public CoefficientFactors CoefficientFactors
        {
            get
            {
                return this.coefficientFactors;
            }
        }

        public string CoefficientFactorsName
        {
            get
            {
                return this.coefficientFactors.Name;
            }
            set
            {
                // The stored name is whatever the path name service returns for the input, so
                // reading the property back can differ from what was typed; the command refresh
                // afterwards re-runs the OK guard.
                this.coefficientFactors.Name = this._pathNameService.RemoveInvalidFileNameChars(value);
                this.OnPropertyChanged("CoefficientFactorsName");
                this.ReevaluateCommandsCanExecute();
            }
        }

        public int MaxLengthCoefficientFactorsName
        {
            get { return MaxLength; }
        }

        public ObservableCollection<CoefficientFactors> AvailableCoefficientFactors
        {
            get
            {
                return this.availableCoefficientFactors;
            }
            private set
            {
                this.availableCoefficientFactors = value;
            }
        }

        public ObservableCollection<CrosstalkPairContainer> AvailableCoefficients
        {
            get { return this.availableCoefficients; }
        }

        /// <summary>
        /// Builds one Affected/Origin pair for each coefficient that has a factor, in the order of
        /// Coefficients; for example, three coefficients of which only two have a factor yield two
        /// pairs.
        /// </summary>
        private ObservableCollection<CrosstalkPairContainer> GetCoefficientCollection()
        {
            var coefficientPairs = new ObservableCollection<CrosstalkPairContainer>();

            foreach (var coefficient in this.coefficientFactors.Coefficients)
            {
                if (!coefficient.HasFactor()) continue;
                var pair = new CrosstalkPairContainer(coefficient.Affected, coefficient.Origin);
                coefficientPairs.Add(pair);
            }

            return coefficientPairs;
        }

        public MessageBoxResult ShowDialog()
        {
            return this.ShowModal();
        }

        /// <summary>
        /// The passed object becomes the one shown, validated and saved; the current session must
        /// have a user, since CreatedBy reads that user's name.
        /// </summary>
        public void Initialize(CoefficientFactors factors)
        {
            this.coefficientFactors = factors;
            this.coefficientFactors.CreationDateTime = DateTime.Now;
            this.coefficientFactors.CreatedBy = this._sessionController.CurrentSession.CurrentUser.UserName;
            // Both lists are assigned once here without raising property changes, and later edits
            // to the factors do not rebuild AvailableCoefficients.
            this.AvailableCoefficientFactors = this._coefficientFactorsSerializationService.GetSavedMatrices();
            this.availableCoefficients = this.GetCoefficientCollection();
        }   
        
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// Adds an error tied to CoefficientFactorsName when the name is null, empty or only
        /// whitespace; any other name passes, including one that is already saved.
        /// </summary>
        [SelfValidation]
        public void Validate(ValidationResults validationResults)
        {
            if (string.IsNullOrWhiteSpace(this.CoefficientFactorsName))
            {
                var validationResult = new ValidationResult(Errors.SaveCoefficientFactorsDialogViewModel_NameEmpty, this, "CoefficientFactorsName", null, null);
                validationResults.AddResult(validationResult);
            }
        }

        /// <summary>
        /// Only OK is guarded: it is refused while the factors are missing or their name is blank,
        /// so Cancel or any other result can always close.
        /// </summary>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            if (result == MessageBoxResult.OK)
            {
                if (this.coefficientFactors == null || string.IsNullOrWhiteSpace(this.coefficientFactors.Name))
                {
                    return false;
                }
            }
            return true;
        }

        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            if (result == MessageBoxResult.OK)
            {
                CoefficientFactors existingFactors = null;
                // Names are compared with ordinal, case-sensitive equality, and if several saved
                // sets share the name, the last one wins. AvailableCoefficientFactors is set only
                // by Initialize, so an OK close requires Initialize to have run.
                foreach (var availableCoefficientFactor in this.AvailableCoefficientFactors)
                    if (availableCoefficientFactor.Name == this.coefficientFactors.Name)
                        existingFactors = availableCoefficientFactor;

                if (existingFactors != null)
                {
                    var message = new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Resources.Messages.MessageKeys.CoefficientFactorsAlreadySaved);
                    // Any answer other than OK returns before Close, leaving the dialog open with
                    // nothing saved.
                    if (MessageBoxResult.OK != this._warningDialogViewModel.ShowWarning(message, Label.Warning))
                        return;
                }

                // existingFactors is null for a new name, or the saved set being overwritten after
                // confirmation.
                this._coefficientFactorsSerializationService.SaveCoefficientFactors(this.coefficientFactors, existingFactors);
            }

            this.Close();
        }

        /// <summary>
        /// Exposes the base close command under the interface so the view can pass OK or Cancel as
        /// the parameter.
        /// </summary>
        RalsatraParameterCommand<MessageBoxResult> ISaveCoefficientFactorsDialogViewModel.CloseCommand
        {
            get
            {
                return base.CloseCommand;
            }
        }
    }
}
