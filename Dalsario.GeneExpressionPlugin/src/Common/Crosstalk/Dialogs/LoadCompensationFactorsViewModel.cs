namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Dialogs
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using Dalsario.ObjectModel.Cycler;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Resources;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
    using Dalsario.GeneExpressionPlugin.Common.DataTypes;
    using Dalsario.GeneExpressionPlugin.Common.Services;
    using IContainerPropertyChangedListener = Dalsario.Common.Crosstalk.ContainerObject.IContainerPropertyChangedListener;

    /// <summary>
    /// ViewModel that allows the user to load a crosstalk compensation factor configuration
    /// </summary>
    public class LoadCompensationFactorsViewModel : ModalDialogViewModelBase, ILoadCompensationFactorsViewModel,
        IContainerPropertyChangedListener
    {
        /// <summary>
        ///     The coefficient factors serialization service
        /// </summary>
        private readonly ICoefficientFactorsSerializationService coefficientFactorsSerializationService;

        /// <summary>
        ///     The UI service
        /// </summary>
        private readonly IUIService uiService;

        private ObservableCollection<SelectableCrosstalkPairContainer> availableCoefficients;
        private CoefficientFactors selectedCoefficientFactors;
        private ObservableCollection<CoefficientFactors> availableCoefficientFactors;

        /// <summary>
        ///     The channel collections that contain the available channels
        /// </summary>
        private IList<ChannelCollection> channels;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoadCompensationFactorsViewModel" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="coefficientFactorsSerializationService">The coefficient factors serialization service.</param>
        /// <param name="uiService">The UI service.</param>
        public LoadCompensationFactorsViewModel(IUnityContainer container, IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher,
            ICoefficientFactorsSerializationService coefficientFactorsSerializationService, IUIService uiService)
            : base(container, dispatcher, componentDispatcher)
        {
            this.CreateLocalCommands();

            this.DisplayName = "Load factors";

            this.coefficientFactorsSerializationService = coefficientFactorsSerializationService;
            this.availableCoefficients = new ObservableCollection<SelectableCrosstalkPairContainer>();
            this.AvailableCoefficientFactors = new ObservableCollection<CoefficientFactors>();
            this.uiService = uiService;
        }

        /// <summary>
        ///     Called when preparing the data, calls base methods.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Replacing the list re-runs the AvailableCoefficientFactors setter, which preselects
            // the first saved set and rebuilds the grid rows; an empty result leaves nothing
            // selected and the grid empty.
            this.AvailableCoefficientFactors = this.coefficientFactorsSerializationService.GetSavedMatrices();
        }

        /// <summary>
        ///     Called when [close command execute].
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // close the window
            this.Close();
        }

        /// <summary>
        ///     Called when [close command can execute].
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>true or false</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // With OK we have to validate, with other results we can close always.
            if (result != MessageBoxResult.OK)
            {
                // if result was not OK, return true to close the window
                return true;
            }

            // else if result was OK check, that at least one factor is selected, so return true if any factor was selected
            return AvailableCoefficients.Any(x => x.IsSelected);
        }

        #region ILoadCompensationFactorsViewModel Members

        /// <summary>
        ///     Shows the dialog modal
        /// </summary>
        /// <returns>value of messagebox</returns>
        public new MessageBoxResult ShowDialog()
        {
            // Hides the base ShowDialog so that callers through this type get the modal result
            // from ShowModal.
            return this.ShowModal();
        }

        /// <summary>
        ///     Initializes the specified channels.
        /// </summary>
        /// <param name="channels">The channels.</param>
        public void Initialize(IEnumerable<ChannelCollection> channels)
        {
            // Copied to a list so the channel collections can be walked again on every selection
            // change; this must run before any selection is made, since the rebuild iterates these
            // channels.
            this.channels = channels.ToList();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the selected coefficient factors.
        /// </summary>
        /// <value>
        ///     The selected coefficient factors.
        /// </value>
        public CoefficientFactors SelectedCoefficientFactors
        {
            get { return this.selectedCoefficientFactors; }
            set
            {
                // A null value is accepted only while the dialog is active, so a null pushed by
                // the ComboBox binding outside that time cannot wipe the current selection and its
                // rows.
                if (this.selectedCoefficientFactors != value && (IsActive || value != null))
                {
                    this.selectedCoefficientFactors = value;

                    this.OnPropertyChanged("SelectedCoefficientFactors");

                    // Each accepted change discards every row and rebuilds it from the new set, so
                    // row selections the user made are lost.
                    this.UpdateSelectableCoefficients(this.selectedCoefficientFactors);
                }
            }
        }

        /// <summary>
        ///     Gets the available coefficients.
        /// </summary>
        /// <value>
        ///     The available coefficients.
        /// </value>
        public ObservableCollection<SelectableCrosstalkPairContainer> AvailableCoefficients
        {
            get { return this.availableCoefficients; }
        }

        /// <summary>
        ///     Gets or sets the available coefficient factors.
        /// </summary>
        /// <value>
        ///     The available coefficient factors.
        /// </value>
        public ObservableCollection<CoefficientFactors> AvailableCoefficientFactors
        {
            get { return this.availableCoefficientFactors; }

            private set
            {
                if (this.availableCoefficientFactors != value)
                {
                    this.availableCoefficientFactors = value;

                    this.OnPropertyChanged("AvailableCoefficientFactors");

                    // Has to be after the propertychange, so that its update
                    this.SelectedCoefficientFactors = this.AvailableCoefficientFactors.FirstOrDefault();
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Returns the selected coefficient factors.
        /// </summary>
        /// <returns>the selected coefficient factors</returns>
        public CoefficientFactors GetCoefficientFactors()
        {
            // The result is a copy of the selected set whose coefficients hold only the rows the
            // user ticked, each built fresh from that row's channels and factor.
            CoefficientFactors coefficientFactors = new CoefficientFactors(this.SelectedCoefficientFactors);

            foreach (
                var availableCoefficient in
                    this.AvailableCoefficients
                        .Where(x => x.IsSelected))
            {
                var coefficient = new Coefficient(availableCoefficient.Affected, availableCoefficient.Origin,
                    availableCoefficient.Factor);
                coefficientFactors.Coefficients.Add(coefficient);
            }
            return coefficientFactors;
        }

        /// <summary>
        ///     Updates the selectable coefficients.
        /// </summary>
        /// <param name="coefficientFactors">The coefficient factors.</param>
        private async void UpdateSelectableCoefficients(CoefficientFactors coefficientFactors)
        {
            // Rows are cleared before the null check, so selecting nothing leaves the grid empty
            // and OK cannot close the dialog.
            this.AvailableCoefficients.Clear();
            if (coefficientFactors != null)
            {
                foreach (Coefficient coefficient in coefficientFactors.Coefficients)
                {
                    // Only coefficients that carry a factor become rows; the others are never
                    // offered.
                    if (coefficient.HasFactor())
                    {
                        // A coefficient is enabled only when a single channel collection holds
                        // both its affected and its origin channel; channels split across two
                        // collections do not count.
                        bool coefficientEnabled = false;
                        foreach (
                            ChannelCollection channelCollection in
                                this.channels)
                        {
                            List<Channel> channelCollectionChannels =
                                channelCollection.ToList();
                            if (channelCollectionChannels.Any(x => x.Equals(coefficient.Affected)) &&
                                channelCollectionChannels.Any(x => x.Equals(coefficient.Origin)))
                            {
                                coefficientEnabled = true;
                                break;
                            }
                        }
                        var availableCoefficient = new SelectableCrosstalkPairContainer(this,
                            coefficient.Affected,
                            coefficient.Origin, coefficientEnabled,
                            coefficient.Factor);
                        this.AvailableCoefficients.Add(availableCoefficient);
                    }
                }
            }

            // So that the Window has time to update Items source in grid, otherwise the last row won't be verified
            await this.uiService.DoEventsAsync();

            // call the update method of the validation, that there is at least one factor selected
            UpdateValidation();
        }

        #endregion

        #region IContainerPropertyChangedListener Implementation

        /// <summary>
        ///     Notifies the property changed.
        /// </summary>
        /// <param name="propertyName">propertyname of the changed property</param>
        public void NotifyPropertyChanged(string propertyName)
        {
            // Any property change reported by a row, whatever its name, re-runs the check that at
            // least one factor is selected.
            this.UpdateValidation();
        }

        /// <summary>
        ///     Updates the validation.
        /// </summary>
        private void UpdateValidation()
        {
            // Every enabled row gets the same outcome: all are flagged when none is selected and
            // all are cleared as soon as any one is, so ticking one row removes the error from the
            // rest.
            bool isAnyVariableSelected = this.AvailableCoefficients.Any(x => x.IsSelected);
            foreach (
                SelectableCrosstalkPairContainer coefficient in
                    this.AvailableCoefficients.Where(x => x.IsEnabled))
            {
                ValidationResults validationResult = new ValidationResults();
                if (!isAnyVariableSelected)
                {
                    var result = new ValidationResult(Errors.LoadCompensationFactorsView_NoFactorSelected,
                        coefficient, "Selected", null, null);
                    validationResult.AddResult(result);
                }
                coefficient.SetExternalValidationResult(this, validationResult.Count == 0 ? null : validationResult);
            }
            // The OK close command depends on the selection, so its can-execute state is refreshed
            // after every validation pass.
            ReevaluateCommandsCanExecute();
        }

        #endregion

        #region Commands

        /// <summary>
        ///     Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.DeleteFactorsCommand = new RalsatraCommand(this, OnDeleteFactorsCommand);
        }

        /// <summary>
        ///     Gets or sets the Delete command that deletes the selected coefficient factor.
        /// </summary>
        /// <value>
        ///     The delete command.
        /// </value>
        public RalsatraCommand DeleteFactorsCommand { get; private set; }

        /// <summary>
        ///     Called when delete command is executed.
        /// </summary>
        /// <param name="emptyCommandArgument">The empty command argument.</param>
        private void OnDeleteFactorsCommand(EmptyCommandArgument emptyCommandArgument)
        {
            if (this.SelectedCoefficientFactors == null)
            {
                return;
            }

            IWarningDialogViewModel warningDialogVM = Container.Resolve<IWarningDialogViewModel>();
            var messageKey = new RalsatraMessage(
                Resources.Messages.MessageKeys.LoadCompensationFactorsView_FactorsDeleteConfirmation_wrn,
                SelectedCoefficientFactors.Name);
            MessageBoxResult msgResult = warningDialogVM.ShowWarning(messageKey,
                Resources.Messages.LoadCompensationFactorsView_FactorsDeleteConfirmation_hdr);

            if (msgResult == MessageBoxResult.OK)
            {
                // Deletes and then reloads the saved sets, and the reload selects the first
                // remaining set, so the grid shows that set afterwards.
                this.coefficientFactorsSerializationService.Delete(this.SelectedCoefficientFactors);
                this.AvailableCoefficientFactors = this.coefficientFactorsSerializationService.GetSavedMatrices();
            }
        }

        #endregion

        /// <summary>
        ///     Gets the close command.
        /// </summary>
        RalsatraParameterCommand<MessageBoxResult> ILoadCompensationFactorsViewModel.CloseCommand
        {
            // The explicit interface property exposes the base close command under the interface
            // without adding a second public member.
            get { return base.CloseCommand; }
        }
    }
}
