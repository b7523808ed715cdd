namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.Composite;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.DataExchange.Interfaces;
    using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.Interfaces.ApplicationSettings;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.Process;
    using Dalsario.TargetDetectionPlugin.Common;
    using Dalsario.TargetDetectionPlugin.ObjectModel.QdefFile;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;

    /// <summary>
    /// Class managing visualization of target detection import of a QDEF file page
    /// </summary>
    [HasSelfValidation]
    public class TargetDetectionImportQdefPageViewModel
        : DalsarioFixedPageViewModelBase, ITargetDetectionImportQdefPageViewModel
    {
        #region Constants

        /// <summary>
        /// The name of the ImportPath.
        /// </summary>
        public const string ImportPath = "ImportPath";

        #endregion

        #region Fields

        /// <summary>
        ///     A reference to the Unity Container
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Wizard controller interface.
        /// </summary>
        private readonly ITargetDetectionWizardController _wizardController;

        /// <summary>
        /// The backing field of the Qdef file path
        /// </summary>
        private string _selectedFileName;

        /// <summary>
        /// The backing field for is a file selected
        /// </summary>
        private bool _isFileSelected;

        /// <summary>
        /// The backing field for the import allowed status
        /// </summary>
        private bool _isImportAllowed;

        /// <summary>
        /// The selected rotor from the Qdef file
        /// </summary>
        private CarrierInformation _selectedRotor;

        /// <summary>
        /// The reaction volume(µl) selected from Qdef file
        /// </summary>
        private double? _selectedReactionVolume;

        /// <summary>
        /// The collection maintain information about the run defined in the selected qdef file.
        /// </summary>
        private ObservableCollection<QIAgilityRunDetails> _runDetails;

        /// <summary>
        /// Rotor mapping service interface.
        /// </summary>
        private readonly IRotorMappingService _rotorMappingService;

        /// <summary>
        /// The user settings controller instance
        /// </summary>
        private readonly IUserSettingsController _userSettingsController;

        /// <summary>
        /// Import qdef file service interface.
        /// </summary>
        private readonly IImportQdefFileService _importQdefFileService;

        /// <summary>
        /// Error notification.
        /// </summary>
        private readonly IErrorDialogViewModel _errorDialog;

        /// <summary>
        /// The backing field of the Qdef file
        /// </summary>
        private PlateFile _selectedFile;

        #endregion
        
        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionImportQdefPageViewModel"/> class.
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="eventAggregator">The event aggregator</param>
        /// <param name="wizardController">Wizard controller interface.</param>
        /// <param name="rotorMappingService">Rotor mapping service interface.</param>
        /// <param name="userSettingsController">User settings controller service interface</param>
        /// <param name="importQdefFileService">Import qdef file service interface.</param>
        /// <param name="errorDialog">Error dialog.</param>
        public TargetDetectionImportQdefPageViewModel(
            IUnityContainer container, 
            IEventAggregator eventAggregator,
            ITargetDetectionWizardController wizardController,
            IRotorMappingService rotorMappingService,
            IUserSettingsController userSettingsController,
            IImportQdefFileService importQdefFileService,
            IErrorDialogViewModel errorDialog)
            : base(container, eventAggregator)
        {
            // Runs before any field is assigned, so it may not rely on the injected services; it
            // currently creates nothing.
            this.CreateLocalCommands();
            this.DisplayName = Labels.Wizard_TargetDetectionImportQdef_lbl;
            this._container = container;
            this._wizardController = wizardController;

            // Starts empty, not null, so the first empty assignment from ResetFileSelection is not
            // raised as a change and validation sees a blank name.
            this._selectedFileName = string.Empty;
            this._runDetails = new ObservableCollection<QIAgilityRunDetails>();
            this._rotorMappingService = rotorMappingService;
            this._userSettingsController = userSettingsController;
            this._importQdefFileService = importQdefFileService;
            this._errorDialog = errorDialog;
        }
             
        #endregion

        #region Properties
        
        /// <summary>
        /// Gets a value indicating whether user can directly enter the page.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            // The page depends on the wizard controller's experiment and run profile, so
            // navigation must pass through the earlier steps.
            get
            {
                return false;
            }
        }

        /// <summary>
        ///     Gets the name of the step as displayed in the step list
        /// </summary>
        public override string StepLabel
        {
            get
            {
                return Resources.Labels.Wizard_ImportQdef_Step_Name_lbl;
            }
        }

        /// <summary>
        /// Gets or sets the import allowed status. If "No" is selected then File selection should be reset.
        /// </summary>
        public bool IsImportAllowed
        {
            get
            {
                return this._isImportAllowed;
            }

            set
            {
                // Only a real change resets the selection, so re-setting the same value keeps an
                // already loaded file.
                if (this._isImportAllowed != value)
                {
                    this._isImportAllowed = value;

                    // Turning import off drops the loaded file and everything copied into the
                    // controller from it, so nothing from a declined import leaks into later
                    // pages.
                    if (!this._isImportAllowed)
                    {
                        this.ResetFileSelection();
                    }

                    this.OnPropertyChanged("IsImportAllowed");
                    // IsPageValid and NextButtonEnabled are derived from this flag and raise no
                    // notification of their own, so they are announced here.
                    this.OnPropertyChanged("IsPageValid");
                    this.OnPropertyChanged("NextButtonEnabled");
                }   
            }
        }

        /// <summary>
        /// Gets or sets the selected qdef file path
        /// </summary>
        public string SelectedFileName
        {
            get
            {
                return this._selectedFileName;
            }

            set
            {
                if (this._selectedFileName != value)
                {
                    this._selectedFileName = value;
                    this.OnPropertyChanged("SelectedFileName");
                    // The page validity depends only on the file name, so the derived properties
                    // are raised here as well.
                    this.OnPropertyChanged("IsPageValid");
                    this.OnPropertyChanged("NextButtonEnabled");
                }

            }
        }

        /// <summary>
        /// Gets or sets the rotor based on the labware present in the QDEF file.
        /// </summary>
        public CarrierInformation SelectedRotor
        {
            get
            {
                return this._selectedRotor;
            }

            set
            {
                if (this._selectedRotor != value)
                {
                    this._selectedRotor = value;
                    this.OnPropertyChanged("SelectedRotor");
                }

            }
        }

        /// <summary>
        /// Gets or sets the selected reaction volume(µl)
        /// </summary>
        public double? SelectedReactionVolume
        {
            get
            {
                return this._selectedReactionVolume;
            }

            set
            {
                if (this._selectedReactionVolume != value)
                {
                    this._selectedReactionVolume = value;
                    this.OnPropertyChanged("SelectedReactionVolume");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value whether a file has been selected.
        /// </summary>
        public bool IsFileSelected
        {
            get
            {
                return this._isFileSelected;
            }

            set
            {
                if (this._isFileSelected != value)
                {
                    this._isFileSelected = value;
                    this.OnPropertyChanged("IsFileSelected");
                }
            }
        }

        /// <summary>
        /// Gets the run details defined in the selected qdef file
        /// </summary>
        public ObservableCollection<QIAgilityRunDetails> RunDetails
        {
            get
            {
                return this._runDetails;
            }
        }

        /// <summary>
        /// Gets the sample details defined in the selected qdef file
        /// </summary>
        public ObservableCollection<QIAgilitySampleDetails> SampleDetails
        {
            get
            {
                return this._wizardController.SampleDetails;
            }
        }

        /// <summary>
        /// Gets the process log defined in the selected qdef file
        /// </summary>
        public ObservableCollection<ProcessLog> RalsatraWorkflow
        {
            get
            {
                return this._wizardController.RalsatraWorkflow;
            }
        }

        /// <summary>
        /// Gets or sets a reference to the Qdef file
        /// </summary>
        public PlateFile SelectedQDEFFile
        {
            get
            {
                return this._selectedFile;
            }
            
            set
            {
                // No change notification is raised; the view binds to the values copied out of the
                // file, not to the file itself.
                this._selectedFile = value;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Checks if the validation needs to be activated for a page
        /// </summary>
        /// <returns>Returns true if the validation is active</returns>
        protected override bool IsValidationActive()
        {
            return true;
        }

        /// <summary>
        /// The generic validation used to perform validation of selected qdef file.
        /// </summary>
        /// <param name="results">the validation results</param>
        [SelfValidation]
        public void Validate_SelectedFileName(ValidationResults results)
        {
            // Whitespace counts as empty, so a name made only of spaces still blocks the page when
            // import is allowed.
            if (string.IsNullOrWhiteSpace(this.SelectedFileName))
            {
                results.AddResult(
                          new ValidationResult(
                          new RalsatraMessage(Labels.MessageKeys.ImprtQdefFileViewModel_SelectedFileName_Empty),
                          null,
                          "IsPageValid",
                          null,
                          null));
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the page is valid
        /// </summary>
        public bool IsPageValid
        {
            get
            {
                // With import turned off, the page is valid even without a file; the empty-name
                // rule only applies while import is allowed.
                return this.Validate().Count == 0 || !this.IsImportAllowed;
            }
        }
        
        /// <summary>
        /// Processes the selected qdef file and transfers its content to the wizard
        /// </summary>
        private void ProcessSelectedQdefFile()
        {
            // The right is checked again here as well as in OpenResultFile; without it nothing is
            // loaded even though a file name is already set.
            if (this.IsAuthorized(Dalsario.TargetDetectionPlugin.ObjectModel.Security.TargetDetectionWizardRights.IMPORT_QDEF))
            {
                
                // Throws if the mapping returns null, because Name is read on the next step; the
                // file's material number and labware type must map to a known rotor.
                this.SelectedRotor = this._rotorMappingService.GetMappedRotor(this.SelectedQDEFFile.PhysicalLayout.RalsatraMaterialNumber, this.SelectedQDEFFile.PhysicalLayout.LabwareType);
                this.SelectedReactionVolume = this._importQdefFileService.GetSelectedReactionVolume(this.SelectedQDEFFile);

                // The run profile must be registered before tubes are read below, since the sample
                // details use the tubes of the first run.
                this._wizardController.RegisterNewRunProfile(this.SelectedRotor.Name, this.SelectedReactionVolume, false);
                // The shared workflow list is cleared first so a second import replaces rather
                // than appends the history of the previous file.
                this.RalsatraWorkflow.Clear();
                this.RalsatraWorkflow.AddRange(this.SelectedQDEFFile.ProcessHistory);
                // Only the first modification entry is kept as the header; with none, the header
                // becomes null.
                this._wizardController.QdefFileHeader =  this.SelectedQDEFFile.Modifications.FirstOrDefault();
                this._wizardController.SelectedQdefFileName = this.SelectedFileName;

                // Extract run details from the selected qdef file
                this._importQdefFileService.UpdateRunDetails(this.SelectedQDEFFile, this.RunDetails);

                // Extract sample details from the selected qdef file
                this._importQdefFileService.UpdateSampleDetails(
                    this._wizardController.Experiment.Runs[0].Tubes, 
                    this.SelectedQDEFFile, 
                    this.SampleDetails);

                // Set the underlying sample assay assignment details based on the qdef protocol.
                this._wizardController.SetTemporaryAssayAssignmentSamplesFromQdef();
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Create the local commands used in this page view model
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Reevaluate the command realm of commands 
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // the base implementation will take care of realm commands
            base.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        ///     Gets the command that opens a qdef file
        /// </summary>
        public IRalsatraCommand OpenResultFileCommand
        {
            get
            {
                // A new command object is created on every read of the property.
                return new RalsatraCommand(this, this.OpenResultFile);
            }
        }
        
        /// <summary>
        /// Opens the Result File from Qdef directory
        /// </summary>
        /// <param name="args">unused parameter - required by command protocol.</param>
        private void OpenResultFile(EmptyCommandArgument args)
        {
            if (!this.IsAuthorized(Dalsario.TargetDetectionPlugin.ObjectModel.Security.TargetDetectionWizardRights.IMPORT_QDEF))
            {
                return;
            }

            var dialog = this.Container.Resolve<IOpenFileDialogViewModel>();

            // Retrieve the last used experiment path.
            string initialImportPath = this._userSettingsController.GetCustomFieldValue(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    ImportPath);

            if (string.IsNullOrEmpty(initialImportPath))
            {
                // Falls back to the user's Documents folder when no folder was saved yet.
                initialImportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (dialog.ShowDialog(
                                Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_SelectQDEFfile,
                                initialImportPath,
                                "Ralsatra DNA Extraction and Purification file|*" + ".qdef")
                == System.Windows.MessageBoxResult.OK)
            {
                // The folder is saved as soon as a file is chosen, even if loading or the later
                // checks fail.
                initialImportPath = dialog.CurrentPath;

                // Save the directory path of imported qdef file in user settings.
                this._userSettingsController.AddCustomField(
                    MethodBase.GetCurrentMethod().DeclaringType.FullName, ImportPath, initialImportPath);

                // Loading an existing Qdef file.
                var currentSelQdefFile = this.Container.Resolve<IRackFileService>().LoadPlateFile(dialog.SelectedPath);

                if (currentSelQdefFile == null)
                {
                    this._errorDialog.ShowError(
                        new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Labels.MessageKeys.FileView_InvalidQDEFFile),
                        Dalsario.TargetDetectionPlugin.Resources.Labels.FileView_FileLoadingErrorCaption);
                    
                    this.ResetFileSelection();
                    return;
                }

                // Check whether the selected file is compatible
                if (this._importQdefFileService.PerformCompatibilityCheck(
                    currentSelQdefFile, this._wizardController.InitialReactionVolume) == false)
                {
                    this.ResetFileSelection();
                    return;
                }

                // Display a Confirmation message saying that rotor type wil change
                if (this._importQdefFileService.InformAboutRotorTypeChanging(
                    currentSelQdefFile.PhysicalLayout.RalsatraMaterialNumber,
                    currentSelQdefFile.PhysicalLayout.LabwareType,
                    this._wizardController.Experiment.RunProfile.Carrier))
                {
                    this.SelectedQDEFFile = currentSelQdefFile;
                    // Only the file name is shown, while the full path stays in the dialog result.
                    this.SelectedFileName = System.IO.Path.GetFileName(dialog.SelectedPath);

                    // Mark that a file has been selected
                    this.IsFileSelected = true;
                    // Runs after the file and name are set, because it reads both through the
                    // properties.
                    this.ProcessSelectedQdefFile();
                }
            }
        }
        
        /// <summary>
        /// Reset the file selection controls
        /// </summary>
        private void ResetFileSelection()
        {
            // The name is cleared first so IsPageValid re-evaluates to invalid while import is
            // still allowed.
            this.SelectedFileName = string.Empty;
            this.IsFileSelected = false;
            this.SelectedRotor = null;
            this.SelectedQDEFFile = null;
            this.SelectedReactionVolume = null;
            this.RunDetails.Clear();
            // SampleDetails and RalsatraWorkflow belong to the wizard controller, so clearing them
            // here also empties the data other pages see.
            this.SampleDetails.Clear();
            this.RalsatraWorkflow.Clear();
            this._wizardController.SelectedQdefFileName = string.Empty;
            this._wizardController.QdefFileHeader = null;
            // Undoes SetTemporaryAssayAssignmentSamplesFromQdef, keeping the controller consistent
            // with an empty selection.
            this._wizardController.ResetTemporaryAssayAssignmentSamplesFromQdef();
        }
        #endregion
    }
}
