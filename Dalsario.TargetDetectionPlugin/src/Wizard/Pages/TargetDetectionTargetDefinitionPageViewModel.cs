/*
 * Backs the wizard page where the user defines detection targets. It keeps two lists:
 * TargetContainer wrappers that mirror the wizard controller's targets, and run phase view models
 * built from the experiment's run profile. Event aggregator messages drive both lists: a template
 * change rebuilds them, analysis data changes add, remove or refresh single containers, and a qdef
 * rotor change records the carrier that later carrier selections are compared against. OnPrepare
 * and OnRelease pair the template and rotor subscriptions, while OnActivate and OnDeactivate pair
 * the analysis data subscription. Page validity is recomputed whenever commands are reevaluated,
 * and it stays forced to true until validation is switched on in OnActivate.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Dalsario.Controls.Resources;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.Dialogs;
using System.Windows;
namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;

    using Dalsario.TargetDetectionPlugin.Wizard.DataTypes;
    using Dalsario.TargetDetectionPlugin.Wizard.Events;
    using IConstantsService = Dalsario.Controls.Resources.IConstantsService;
    using Labels = Dalsario.TargetDetectionPlugin.Resources.Labels;

    /// <summary>
    /// The ViewModel for the TargetDetection target definition page.
    /// </summary>
    [HasSelfValidation]
    public class TargetDetectionTargetDefinitionPageViewModel : DalsarioFixedPageViewModelBase,
                                                                ITargetDetectionTargetDefinitionPageViewModel
    {
        #region Fields

        /// <summary>
        ///   The wizard controller.
        /// </summary>
        private readonly ITargetDetectionWizardController _wizardController;

        /// <summary>
        /// Run phases of the current run-profile.
        /// </summary>
        private ObservableCollection<IRunPhaseViewModel> _runPhases;

        /// <summary>
        /// Controls resource keys for add/remove button etc.
        /// </summary>
        private readonly IConstantsService _controlsConstService;

        /// <summary>
        /// A list of target-acquisition mappings
        /// This list is holds a reference object for each target in the experiment.
        /// </summary>
        private ObservableCollection<TargetContainer> _targetContainers;

        /// <summary>
        /// The event aggregator
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// The confirmation dialog
        /// </summary>
        private readonly IConfirmationDialogViewModel _confirmationDialog;

        /// <summary>
        /// The current carrier information.
        /// </summary>
        private CarrierInformation _carrierInformation;

        /// <summary>
        /// The carrier the rotor changed in the qdef has switched to
        /// </summary>
        private CarrierInformation _newRotorChangedToInQdef;

        /// <summary>
        /// Whether the validation is active.
        /// </summary>
        private bool _isValidationActive;

        #endregion

        #region Constructs

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionTargetDefinitionPageViewModel" /> class.
        /// </summary>
        /// <param name="eventAggregator">The ModuleEvents</param>
        /// <param name="container">The unity container.</param>
        /// <param name="wizardController">The wizard controller to use when this wizard is shown.</param>
        /// <param name="controlsConstService">The constants service offering some resources of the controls library.</param>
        /// <param name="carrierInformationController">The controller to access the carrier information.</param>
        /// <param name="confirmationDialog">To handle user confirmation(Ok, Cancel) and show various messages. </param>
        public TargetDetectionTargetDefinitionPageViewModel(IEventAggregator eventAggregator,
                                                            IUnityContainer container,
                                                            ITargetDetectionWizardController wizardController,
                                                            IConstantsService controlsConstService,
                                                            ICarrierInformationController carrierInformationController,
                                                            IConfirmationDialogViewModel confirmationDialog)
            : base(container, eventAggregator)
        {
            // Commands are created before any other member is set, so AddTargetCommand and
            // RemoveTargetContainerCommand already exist when the collection setters below raise
            // their change notifications.
            this.CreateLocalCommands();

            // Set the Display-Name
            base.DisplayName = Labels.Wizard_TargetDefinition_Step_Name_lbl;
            this._controlsConstService = controlsConstService;
            this._eventAggregator = eventAggregator;
            this._wizardController = wizardController;
            this._confirmationDialog = confirmationDialog;
            // Both collections start empty. RunPhases is filled only by UpdatePhases, which runs
            // from the template change handler. TargetContainers is filled there too, and also by
            // the analysis data handler.
            this.RunPhases = new ObservableCollection<IRunPhaseViewModel>();
            this.TargetContainers = new ObservableCollection<TargetContainer>();
            // The carrier list is read once here. The lookups in OnActivate and OnRotorChanged
            // search this fixed list by name, so a carrier name that is not in the list yields
            // null.
            this.Carriers = carrierInformationController.GetCarrierInformations();
            // Validation starts off, so ReevaluateIsPageValid reports the page as valid until
            // OnActivate switches validation on.
            this._isValidationActive = false;
        }

        #endregion

        #region Properties

        #region overrides of DalsarioFixedPageViewModelBase

        /// <summary>
        /// Gets a value indicating whether this page can be used to navigate directly to this page without navigating through each page in order.
        /// All pages that might need preparation to display their contents, like loading information or something similar, should return False.
        /// This is only relevant for non-fixed pages, like the results page. For example during edit of an existing result,
        /// when navigating to the results page it is needed to access the experiment. If the user navigates back to the experiment page and changes something, the experiment could change. To avoid it, the experiment has to be cloned.
        /// To prepare and prevent such potential issues, this property should return False.
        /// Note: This is always false, because it is not allowed to jump over the target definition page.
        /// </summary>
        public override bool CanNavigateDirectlyToPage
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Subscribe the template changed and rotor changed events
        /// </summary>
        protected override void OnPrepare()
        {
            // Subscribing in OnPrepare means the template and rotor handlers also run while the
            // page is inactive; OnRelease is the matching unsubscribe.
            base.OnPrepare();
            this._eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Subscribe(this.OnTargetDetectionSelectedTemplateChanged);

            // The filter passes only events whose ControllerId matches this wizard's controller,
            // so events from another wizard instance never change this page's rotor reference. The
            // false argument tells the Prism event to hold only a weak reference to the
            // subscriber.
            this._eventAggregator.GetEvent<WizardQdefRotorChangedEvent>().Subscribe(
                this.OnRotorChanged,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == this._wizardController.UniqueId);
        }

        /// <summary>
        /// Subscribe to the global 'WizardAnalysisDataChanged' event.
        /// During activate so not all view models are interested in the event
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // This uses the same controller filter as the rotor event, but it lives only for the
            // active period; OnDeactivate removes it.
            this._eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Subscribe(
                this.OnWizardAnalysisDataChanged,
                ThreadOption.PublisherThread,
                false,
                args => args.ControllerId == this._wizardController.UniqueId);            
            
            // Validation is switched on before anything below calls ReevaluateCommandsCanExecute,
            // so the validity check at the end of this method applies the real conditions instead
            // of forcing true.
            this._isValidationActive = true;

            // Recover the CarrierInformation belonging to the current RunProfile.Carrier name
            this.SelectedCarrierTypeUI = this.Carriers.FirstOrDefault(carrier => carrier.Name.Equals(this._wizardController.Experiment.RunProfile.Carrier));

            // AreAcquisitionsNotAvailable is computed on each read, and this method is the only
            // place in the class that announces it, so the view refreshes it once per activation.
            this.OnPropertyChanged("RunPhases");

            this.OnPropertyChanged("AreAcquisitionsNotAvailable");
            // Refreshes AddTargetCommand and recomputes IsPageValid, now with validation active.
            this.ReevaluateCommandsCanExecute();
        }


        /// <summary>
        /// Unsubscribe to the global 'WizardAnalysisDataChanged' event.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Prism matches the subscription by handler delegate, so the filter used when
            // subscribing does not need to be given again here.
            this._eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Unsubscribe(this.OnWizardAnalysisDataChanged);
            base.OnDeactivate();
        }

        /// <summary>
        /// Unsubscribes the events subscribed during prepare.
        /// </summary>
        protected override void OnRelease()
        {
            // Removes both subscriptions made in OnPrepare; after this, template changes no longer
            // rebuild the page and rotor changes no longer update the stored reference carrier.
            this._eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Unsubscribe(this.OnTargetDetectionSelectedTemplateChanged);
            this._eventAggregator.GetEvent<WizardQdefRotorChangedEvent>().Unsubscribe(this.OnRotorChanged);
            base.OnRelease();
        }

        #endregion

        /// <summary>
        /// Gets or sets the SelectedCarrierTypeUI.
        /// </summary>
        public virtual CarrierInformation SelectedCarrierTypeUI
        {
            get
            {
                return this._carrierInformation;
            }

            set
            {
                // This is a reference comparison: assigning the same CarrierInformation object
                // again returns early, so rebinding the current carrier never reopens the
                // confirmation dialog.
                if (this._carrierInformation == value)
                {
                    return;
                }

                // The field is written before the check, so OnSelectedCarrierTypeChanging sees the
                // new choice through the getter. If the user cancels, that method writes the field
                // back directly rather than through this setter, so this check is not entered a
                // second time.
                this._carrierInformation = value;

                //now call the navigation method
                this.OnSelectedCarrierTypeChanging();
            }
        }

        /// <summary>
        /// Gets or sets the Carriers.
        /// </summary>
        public IList<CarrierInformation> Carriers { get; private set; }      

        /// <summary>
        /// Gets the label of this page.
        /// </summary>
        public override string StepLabel
        {
            get
            {
                // Same resource label as the DisplayName set in the constructor.
                return Labels.Wizard_TargetDefinition_Step_Name_lbl;
            }
        }

        /// <summary>
        /// Gets or sets the target containers.
        /// </summary>
        public ObservableCollection<TargetContainer> TargetContainers
        {
            get
            {
                return this._targetContainers;
            }

            set
            {
                // There is no equality check, so every assignment raises TargetContainers, even
                // when the same collection is assigned.
                this._targetContainers = value;
                this.OnPropertyChanged("TargetContainers");
            }
        }

        /// <summary>
        /// Gets a value indicating if the thermal profile is not available.
        /// </summary>
        public bool IsThermalProfileNotAvailable
        {
            get
            {
                bool isNotAvailable;

                // Without an experiment there is nothing to read phases from, so the profile
                // counts as not available. Otherwise it is not available exactly when the
                // controller's run phase list is empty.
                if (this._wizardController.Experiment == null)
                {
                    isNotAvailable = true;
                }
                else
                {
                    isNotAvailable = this.GetObjectModelRunPhases().Count == 0;
                }

                return isNotAvailable;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the acquisitions are available or not.
        /// </summary>
        public bool AreAcquisitionsNotAvailable
        {
            get
            {
                // OnAddTargetCommandCanExecute negates this value again, so adding targets is
                // enabled exactly when the controller reports acquisitions in the experiment.
                return !this._wizardController.AreAcquisitionsPresentInExperiment();
            }
        }

        /// <summary>
        /// Gets a list of available target types.
        /// </summary>
        public List<TargetType> TargetTypes
        {
            get
            {
                // A new list is built on every read, holding all TargetType values in declaration
                // order, so values added to the enum appear here without other edits.
                return Enum.GetValues(typeof(TargetType)).Cast<TargetType>().ToList();
            }
        }

        /// <summary>
        /// Gets the interested objects of this viewmodel.
        /// </summary>
        protected override IReadOnlyCollection<ValidationBase> InterestedObjects
        {
            get
            {
                // Projects each container to its Target. A new read-only list is built on every
                // read, so callers get a snapshot; OnWizardAnalysisDataChanged raises a change
                // notification for InterestedObjects after target changes so listeners fetch a
                // fresh one.
                var interestedObjects =
                    new ReadOnlyCollection<ValidationBase>(
                        this.TargetContainers.Select(c => c.Target).Cast<ValidationBase>().ToList());

                return interestedObjects;
            }
        }

        /// <summary>
        /// Collection of containers.
        /// </summary>
        protected override IEnumerable<ContainerBase> Containers
        {
            get
            {
                // TargetContainers is returned directly as the ContainerBase sequence, so
                // ReevaluateIsPageValid calls IsValid on the same objects shown in the target
                // table.
                return this.TargetContainers;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when a target was added.
        /// </summary>
        public event EventHandler TargetAdded;

        #endregion

        #region Methods

        /// <summary>
        /// Delegate function to retrieve the run phases of the experiment
        /// </summary>
        /// <returns>experiment run phases</returns>
        private ObservableCollection<IRunPhase> GetObjectModelRunPhases()
        {
            // Every call goes to the controller, so the result always reflects the controller's
            // current run profile instead of a copy held by this page.
            return this._wizardController.GetObjectModelRunPhases();
        }

        /// <summary>
        /// Gets or sets the merged run phase tree.
        /// </summary>
        public ObservableCollection<IRunPhaseViewModel> RunPhases
        {
            get
            {
                return this._runPhases;
            }

            set
            {
                // Notifies only when a different collection is assigned; inserts and clears inside
                // the collection are reported by the ObservableCollection itself.
                if (this._runPhases != value)
                {
                    this._runPhases = value;
                    this.OnPropertyChanged("RunPhases");
                }
            }
        }

        /// <summary>
        /// Adds a run phase to the tree.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="runPhaseType">Type of the run phase.</param>
        /// <param name="objModel">The object model.</param>
        private void AddRunPhase(int index, RunPhaseTypes runPhaseType, IRunPhase objModel)
        {
            // The constants below only rename RunPhaseTypes values for use as case labels. A null
            // objModel means a new phase is built with default values and inserted into the run
            // profile; a non-null objModel means an existing phase object is wrapped.
            IRunPhaseViewModel runPhaseVM = null;
            const RunPhaseTypes runPhaseTypeHoldTemp = RunPhaseTypes.Hold;
            const RunPhaseTypes runPhaseTypeCyclingPhase = RunPhaseTypes.CyclingTwoSteps;
            const RunPhaseTypes runPhaseTypeCycling = RunPhaseTypes.Cycling;
            const RunPhaseTypes runPhaseTypePcrWithDissolution = RunPhaseTypes.CyclingThreeSteps;
            const RunPhaseTypes runPhaseTypeHrmPremelt = RunPhaseTypes.Hrm;
            const RunPhaseTypes runPhaseTypeHybridPremelt = RunPhaseTypes.Hybrid;
            const RunPhaseTypes runPhaseTypeHrHybridPremelt = RunPhaseTypes.HybridHrm;
            const RunPhaseTypes runPhaseTypeMelt = RunPhaseTypes.Melt;

            // Each case resolves a fresh IRunPhaseViewModel from the container and attaches a
            // content view model. It marks the run phase section as not editable and the
            // acquisition section as editable, so on this page only acquisition settings of a
            // phase can be changed.
            switch (runPhaseType)
            {
                case runPhaseTypeHoldTemp:
                    // An existing Hold is used as it is; a new one gets the default temperature
                    // and duration from the constants service. The as cast yields null if objModel
                    // is not a Hold.
                    var hold = objModel == null ? new Hold { 
                        Temperature = _controlsConstService.DefaultHoldTemperature,
                        Duration = _controlsConstService.DefaultHoldDuration } : objModel as Hold;

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = runPhaseTypeHoldTemp;
                    runPhaseVM.RunPhase = hold;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Hold;

                    // The ParameterOverride injects this wizard's controller into a constructor
                    // parameter named wizardController, so that name must match the resolved view
                    // model's constructor.
                    var vmHold = this.Container.Resolve<IHoldViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    vmHold.ObjModelHold = hold;
                    vmHold.ParentPhase = runPhaseVM;
                    // The hold view model is the phase's only temperature step; ReWirePhases later
                    // chains it to its neighbours by casting PhaseContentViewModel back to
                    // IHoldViewModel.
                    vmHold.Prepare(this.ScopedRegionManager);
                    vmHold.IsRunPhaseSectionEditable = false;
                    vmHold.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = vmHold as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;
                    break;

                // UpdatePhases requests CyclingTwoSteps for every existing Cycling object. The
                // view model records the type as plain Cycling, which ReWirePhases handles.
                // objModel is read as a Cycling directly, so this case expects an existing cycle
                // object.
                case runPhaseTypeCyclingPhase:
                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.Cycling;
                    runPhaseVM.RunPhase = objModel;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Cycling;

                    var vmCycling = this.Container.Resolve<ICycleViewModel>();
                    var dataCycling = objModel as Cycling;
                    vmCycling.ObjModelCycling = dataCycling;

                    // Steps may be removed only while there are more than two. With 3 steps, each
                    // step view model gets IsRemoveEnabled true; with 2 steps, each gets false.
                    var canRemove = vmCycling.ObjModelCycling.CycleSteps.Count > 2;

                    // One step view model is created per CycleStep, in list order, so
                    // TemperatureSteps[0] is the first step, the one ReWirePhases links to the
                    // previous phase.
                    foreach (CycleStep step in dataCycling.CycleSteps)
                    {
                        var tempStepVm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                        tempStepVm.CycleStep = step;
                        tempStepVm.IsRemoveEnabled = canRemove;
                        tempStepVm.ParentPhase = runPhaseVM;
                        tempStepVm.Prepare(this.ScopedRegionManager);

                        vmCycling.TemperatureSteps.Add(tempStepVm);
                    }
                    // The cycle view model is prepared only after all of its step view models have
                    // been added to TemperatureSteps.
                    vmCycling.Prepare(this.ScopedRegionManager);
                    vmCycling.IsRunPhaseSectionEditable = false;
                    vmCycling.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = vmCycling as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;
                    break;
                // Builds a new two-step cycle from default values; objModel is not read inside
                // this case. Both steps share the default duration and differ only in temperature.
                case runPhaseTypeCycling:
                    
                    var cycling = new Cycling
                    {
                        RepetitionCount = _controlsConstService.DefaultCyclingRepetitionCount
                    };
                    
                    var step1 = new CycleStep
                    {
                        Duration = _controlsConstService.DefaultCyclingStepDuration,
                        Temperature = _controlsConstService.DefaultCyclingStepTemperature1
                    };
                    
                    var step2 = new CycleStep
                    {
                        Duration = _controlsConstService.DefaultCyclingStepDuration,
                        Temperature = _controlsConstService.DefaultCyclingStepTemperature2
                    };
                    cycling.CycleSteps.Add(step1);
                    cycling.CycleSteps.Add(step2);

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.Cycling;
                    runPhaseVM.RunPhase = cycling;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Cycling;

                    var tempStep1Vm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    // Removal is disabled for both steps of a fresh two-step cycle, which matches
                    // the more-than-two rule applied to existing cycles.
                    tempStep1Vm.IsRemoveEnabled = false;
                    tempStep1Vm.CycleStep = step1;
                    tempStep1Vm.ParentPhase = runPhaseVM;
                    tempStep1Vm.Prepare(this.ScopedRegionManager);

                    var tempStep2Vm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    tempStep2Vm.IsRemoveEnabled = false;
                    tempStep2Vm.CycleStep = step2;
                    tempStep2Vm.ParentPhase = runPhaseVM;
                    tempStep2Vm.Prepare(this.ScopedRegionManager);

                    var vm = this.Container.Resolve<ICycleViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    vm.IsRunPhaseSectionEditable = false;
                    vm.IsAcquisitionSectionEditable = true;
                    vm.ObjModelCycling = cycling;
                    vm.TemperatureSteps.Add(tempStep1Vm);
                    vm.TemperatureSteps.Add(tempStep2Vm);
                    vm.Prepare(this.ScopedRegionManager);

                    runPhaseVM.PhaseContentViewModel = vm as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;
                    break;

                // Same as the two-step default, plus a third step using the third default
                // temperature. The phase keeps the CyclingThreeSteps type, which ReWirePhases
                // handles together with Cycling.
                case runPhaseTypePcrWithDissolution:
                    var cycling2 = new Cycling
                    {
                        RepetitionCount = _controlsConstService.DefaultCyclingRepetitionCount
                    };
                    var cyclingStep1 = new CycleStep
                    {
                        Duration = _controlsConstService.DefaultCyclingStepDuration,
                        Temperature = _controlsConstService.DefaultCyclingStepTemperature1
                    };
                    var cyclingStep2 = new CycleStep
                    {
                        Duration = _controlsConstService.DefaultCyclingStepDuration,
                        Temperature = _controlsConstService.DefaultCyclingStepTemperature2
                    };
                    var cyclingStep3 = new CycleStep
                    {
                        Duration = _controlsConstService.DefaultCyclingStepDuration,
                        Temperature = _controlsConstService.DefaultCyclingStepTemperature3
                    };
                    cycling2.CycleSteps.Add(cyclingStep1);
                    cycling2.CycleSteps.Add(cyclingStep2);
                    cycling2.CycleSteps.Add(cyclingStep3);

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.CyclingThreeSteps;
                    runPhaseVM.RunPhase = cycling2;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Cycling;

                    var temp1StepVm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    // All three steps start removable, which matches the rule that removal is
                    // allowed while a cycle has more than two steps.
                    temp1StepVm.IsRemoveEnabled = true;
                    temp1StepVm.CycleStep = cyclingStep1;
                    temp1StepVm.ParentPhase = runPhaseVM;
                    temp1StepVm.Prepare(this.ScopedRegionManager);

                    var temp2StepVm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    temp2StepVm.IsRemoveEnabled = true;
                    temp2StepVm.CycleStep = cyclingStep2;
                    temp2StepVm.ParentPhase = runPhaseVM;
                    temp2StepVm.Prepare(this.ScopedRegionManager);

                    var temp3StepVm = this.Container.Resolve<ICycleStepViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    temp3StepVm.IsRemoveEnabled = true;
                    temp3StepVm.CycleStep = cyclingStep3;
                    temp3StepVm.ParentPhase = runPhaseVM;
                    temp3StepVm.Prepare(this.ScopedRegionManager);

                    var getCycle = this.Container.Resolve<ICycleViewModel>();
                    getCycle.IsRunPhaseSectionEditable = false;
                    getCycle.IsAcquisitionSectionEditable = true;
                    getCycle.ObjModelCycling = cycling2;
                    getCycle.TemperatureSteps.Add(temp1StepVm);
                    getCycle.TemperatureSteps.Add(temp2StepVm);
                    getCycle.TemperatureSteps.Add(temp3StepVm);

                    getCycle.Prepare(this.ScopedRegionManager);

                    runPhaseVM.PhaseContentViewModel = getCycle as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;
                    break;
                // All four melt cases (HRM, Hybrid, HRMHybrid and plain Melt) follow one pattern.
                // One Melt object, newly made with that family's defaults when objModel is null,
                // is shared by a pre-melt view model and a ramp view model, and both are wrapped
                // in an IMeltHybViewModel. Only the ramp view model's interface and the defaults
                // differ per family.
                case runPhaseTypeHrmPremelt:
                    
                    var melt = objModel == null ? new Melt
                                                   {
                                                       MeltType = MeltType.HRM,
                                                       StartTemperature = _controlsConstService.DefaultStartTemperatureHRM,
                                                       EndTemperature = _controlsConstService.DefaultEndTemperatureHRM,
                                                       HoldFor = _controlsConstService.DefaultHoldForHRM,
                                                       TemperatureDelta = _controlsConstService.DefaultTemperatureDeltaHRM
                                                   } : objModel as Melt;

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.Hrm;
                    runPhaseVM.RunPhase = melt;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Hrm;
                    
                    // The pre-melt view model is the phase's first temperature step; ReWirePhases
                    // sets its Predecessor to the previous phase's last step.
                    var premeltVm = this.Container.Resolve<IPreMeltViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    premeltVm.ParentPhase = runPhaseVM;
                    premeltVm.ObjModelMelt = melt;
                    premeltVm.Prepare(this.ScopedRegionManager);
                    premeltVm.IsRunPhaseSectionEditable = false;
                    premeltVm.IsAcquisitionSectionEditable = true;


                    // The ramp view model is the phase's last temperature step and becomes the
                    // predecessor of whatever phase follows.
                    var rampVm = this.Container.Resolve<IHRMViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    rampVm.ParentPhase = runPhaseVM;
                    rampVm.ObjModelMelt = melt;
                    rampVm.Prepare(this.ScopedRegionManager);
                    rampVm.IsRunPhaseSectionEditable = false;
                    rampVm.IsAcquisitionSectionEditable = true;


                    // Both child view models are prepared before they are handed to the wrapper,
                    // which is prepared last.
                    var vmHrm = this.Container.Resolve<IMeltHybViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    vmHrm.PreMeltViewModel = premeltVm;
                    vmHrm.RampViewModel = rampVm;
                    vmHrm.Prepare(this.ScopedRegionManager);
                    vmHrm.IsRunPhaseSectionEditable = false;
                    vmHrm.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = vmHrm as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;

                    break;

                // Hybrid variant: same structure as HRM, with Hybrid defaults and an
                // IHybridViewModel as ramp.
                case runPhaseTypeHybridPremelt:
                    
                    var meltHybrid = objModel == null ? new Melt
                                                   {
                                                       MeltType = MeltType.Hybrid,
                                                       StartTemperature = _controlsConstService.DefaultStartTemperatureHybrid,
                                                       EndTemperature = _controlsConstService.DefaultEndTemperatureHybrid,
                                                       HoldFor = _controlsConstService.DefaultHoldForHybrid,
                                                       TemperatureDelta = _controlsConstService.DefaultTemperatureDeltaHybrid
                                                   } : objModel as Melt;

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.Hybrid;
                    runPhaseVM.RunPhase = meltHybrid;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Hybrid;

                    var prehybridVm = this.Container.Resolve<IPreMeltViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    prehybridVm.ParentPhase = runPhaseVM;
                    prehybridVm.ObjModelMelt = meltHybrid;
                    prehybridVm.Prepare(this.ScopedRegionManager);
                    prehybridVm.IsRunPhaseSectionEditable = false;
                    prehybridVm.IsAcquisitionSectionEditable = true;

                    var hybridVm = this.Container.Resolve<IHybridViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    hybridVm.ParentPhase = runPhaseVM;
                    hybridVm.ObjModelMelt = meltHybrid;
                    hybridVm.Prepare(this.ScopedRegionManager);
                    hybridVm.IsRunPhaseSectionEditable = false;
                    hybridVm.IsAcquisitionSectionEditable = true;

                    var vmHybrid = this.Container.Resolve<IMeltHybViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    vmHybrid.PreMeltViewModel = prehybridVm;
                    vmHybrid.RampViewModel = hybridVm;
                    vmHybrid.Prepare(this.ScopedRegionManager);
                    vmHybrid.IsRunPhaseSectionEditable = false;
                    vmHybrid.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = vmHybrid as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;

                    break;

                // HRMHybrid variant: shown with the HybridHrm phase type and an IHRHybridViewModel
                // as ramp.
                case runPhaseTypeHrHybridPremelt:

                    var meltHybHrm = objModel == null ? new Melt
                                                   {
                                                       MeltType = MeltType.HRMHybrid,
                                                       StartTemperature = _controlsConstService.DefaultStartTemperatureHRHybrid,
                                                       EndTemperature = _controlsConstService.DefaultEndTemperatureHRHybrid,
                                                       HoldFor = _controlsConstService.DefaultHoldForHRHybrid,
                                                       TemperatureDelta = _controlsConstService.DefaultTemperatureDeltaHRHybrid
                                                   } : objModel as Melt;

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.HybridHrm;
                    runPhaseVM.RunPhase = meltHybHrm;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_HybridHrm;

                    var prehybridHrmVm = this.Container.Resolve<IPreMeltViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    prehybridHrmVm.ParentPhase = runPhaseVM;
                    prehybridHrmVm.ObjModelMelt = meltHybHrm;
                    prehybridHrmVm.Prepare(this.ScopedRegionManager);
                    prehybridHrmVm.IsRunPhaseSectionEditable = false;
                    prehybridHrmVm.IsAcquisitionSectionEditable = true;

                    var hybridHrmVm = this.Container.Resolve<IHRHybridViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    hybridHrmVm.ParentPhase = runPhaseVM;
                    hybridHrmVm.ObjModelMelt = meltHybHrm;
                    hybridHrmVm.Prepare(this.ScopedRegionManager);
                    hybridHrmVm.IsRunPhaseSectionEditable = false;
                    hybridHrmVm.IsAcquisitionSectionEditable = true;

                    var vmHybridHrm = this.Container.Resolve<IMeltHybViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    vmHybridHrm.PreMeltViewModel = prehybridHrmVm;
                    vmHybridHrm.RampViewModel = hybridHrmVm;
                    vmHybridHrm.Prepare(this.ScopedRegionManager);
                    vmHybridHrm.IsRunPhaseSectionEditable = false;
                    vmHybridHrm.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = vmHybridHrm as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;

                    break;

                // Plain melt, which UpdatePhases also requests for Melt objects whose MeltType is
                // None.
                case runPhaseTypeMelt:

                    var meltNormal = objModel == null ? new Melt
                                                   {
                                                       MeltType = MeltType.Melt,
                                                       StartTemperature = _controlsConstService.DefaultStartTemperatureMelt,
                                                       EndTemperature = _controlsConstService.DefaultEndTemperatureMelt,
                                                       HoldFor = _controlsConstService.DefaultHoldForMelt,
                                                       TemperatureDelta = _controlsConstService.DefaultTemperatureDeltaMelt
                                                   } : objModel as Melt;

                    runPhaseVM = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhaseVM.RunPhaseType = RunPhaseTypes.Melt;
                    runPhaseVM.RunPhase = meltNormal;
                    runPhaseVM.HeaderText = Dalsario.ObjectModel.Resources.Messages.Enum_RunPhaseTypes_Melt;

                    var premeltNormalVm = this.Container.Resolve<IPreMeltViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    premeltNormalVm.ParentPhase = runPhaseVM;
                    premeltNormalVm.ObjModelMelt = meltNormal;
                    premeltNormalVm.Prepare(this.ScopedRegionManager);
                    premeltNormalVm.IsRunPhaseSectionEditable = false;
                    premeltNormalVm.IsAcquisitionSectionEditable = true;

                    var normalRampVm = this.Container.Resolve<IMeltViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    normalRampVm.ParentPhase = runPhaseVM;
                    normalRampVm.ObjModelMelt = meltNormal;
                    normalRampVm.Prepare(this.ScopedRegionManager);
                    normalRampVm.IsRunPhaseSectionEditable = false;
                    normalRampVm.IsAcquisitionSectionEditable = true;

                    var meltVm = this.Container.Resolve<IMeltHybViewModel>(new ParameterOverride("wizardController", this._wizardController));
                    meltVm.PreMeltViewModel = premeltNormalVm;
                    meltVm.RampViewModel = normalRampVm;
                    meltVm.Prepare(this.ScopedRegionManager);
                    meltVm.IsRunPhaseSectionEditable = false;
                    meltVm.IsAcquisitionSectionEditable = true;

                    runPhaseVM.PhaseContentViewModel = meltVm as IRepetitionPhaseViewModel;
                    runPhaseVM.IsEditable = false;

                    break;
            }

            // The run phase view model is prepared after its content is attached. It is then
            // inserted into RunPhases at the same index its object has in the run profile, keeping
            // the two lists parallel.
            runPhaseVM.Prepare(this.ScopedRegionManager);
            this.RunPhases.Insert(index, runPhaseVM);

            // New phase: it is activated unconditionally and inserted into the run profile at the
            // same index. RunPhase is then read back from that list, so the view model holds the
            // object the list actually contains.
            if (objModel == null)
            {
                runPhaseVM.Activate();
                this.GetObjectModelRunPhases().Insert(index, runPhaseVM.RunPhase);
                runPhaseVM.RunPhase = this.GetObjectModelRunPhases()[index];
            }
            else
            {
                // Existing phase: it already sits in the run profile, so it is only activated
                // while the page is active. Assigning RunPhase again replaces whatever the case
                // set.
                if (this.IsActive)
                {
                    runPhaseVM.Activate();
                }

                runPhaseVM.RunPhase = objModel;
            }

            // The index is stored last. ReNamePhases matches phases by their RunPhase object, not
            // by this index.
            runPhaseVM.RunPhaseIndex = index;
        }

        /// <summary>
        /// Update the run phases
        /// </summary>
        private void UpdatePhases()
        {
            // Full rebuild: the view model list is cleared and recreated from the run profile. The
            // run profile itself is not changed here, because every objModel passed to AddRunPhase
            // is non-null.
            this.RunPhases.Clear();

            var index = 0;
            // index counts run profile entries, so each view model lands at the same position as
            // its object. Example: [Hold, Cycling, Melt with MeltType HRM] leads to AddRunPhase
            // calls (0, Hold), (1, CyclingTwoSteps) and (2, Hrm).
            foreach (IRunPhase objModel in this.GetObjectModelRunPhases())
            {
                if (objModel is Hold)
                {
                    this.AddRunPhase(index, RunPhaseTypes.Hold, objModel);
                }
                else if (objModel is Cycling)
                {
                    this.AddRunPhase(index, RunPhaseTypes.CyclingTwoSteps, objModel);
                }
                else
                {
                    // Objects that are neither a Hold, a Cycling nor a Melt get no view model.
                    var melt = objModel as Melt;
                    if (melt != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.HRMHybrid:
                                this.AddRunPhase(index, RunPhaseTypes.HybridHrm, objModel);
                                break;
                            case MeltType.HRM:
                                this.AddRunPhase(index, RunPhaseTypes.Hrm, objModel);
                                break;
                            case MeltType.Hybrid:
                                this.AddRunPhase(index, RunPhaseTypes.Hybrid, objModel);
                                break;
                            // MeltType.None is shown as a plain melt.
                            case MeltType.None:
                            case MeltType.Melt:
                                this.AddRunPhase(index, RunPhaseTypes.Melt, objModel);
                                break;
                            default:
                                break;
                        }
                    }
                }

                index++;
            }

            // The order matters: phases are chained only after all of them exist, names are
            // computed from the complete run profile, and acquisitions are renamed last.
            this.ReWirePhases();
            this.ReNamePhases();
            this.UpdateAcquisitionNames();
        }

        /// <summary>
        /// Links the first temperature step of each run phase to the last temperature step of the preceding run phase.
        /// </summary>
        private void ReWirePhases()
        {
            // Walks the phases in display order, carrying along the last temperature step of the
            // previous phase. Example: for [Hold, two-step Cycling, Melt], hold.Predecessor
            // becomes null, cycle step 0 gets the hold as predecessor, and the melt's pre-melt
            // gets cycle step 1.
            ITemperatureStepViewModel lastOfPredecessor = null;

            foreach (var runPhase in this.RunPhases)
            {
                switch (runPhase.RunPhaseType)
                {
                    case RunPhaseTypes.Hold:
                        // A hold is both the first and the last step of its phase.
                        var vmHold = (IHoldViewModel)runPhase.PhaseContentViewModel;
                        vmHold.Predecessor = lastOfPredecessor;
                        lastOfPredecessor = vmHold;
                        break;

                    case RunPhaseTypes.Cycling:
                    case RunPhaseTypes.CyclingThreeSteps:
                    case RunPhaseTypes.CyclingTwoSteps:
                        var cycle = (ICycleViewModel)runPhase.PhaseContentViewModel;
                        // Indexing step 0 needs at least one step in the cycle; LastOrDefault then
                        // passes the cycle's last step on to the next phase.
                        cycle.TemperatureSteps[0].Predecessor = lastOfPredecessor;
                        lastOfPredecessor = cycle.TemperatureSteps.LastOrDefault();
                        break;

                    case RunPhaseTypes.Hrm:
                    case RunPhaseTypes.Hybrid:
                    case RunPhaseTypes.HybridHrm:
                    case RunPhaseTypes.Melt:
                        var meltPhase = (IMeltHybViewModel)runPhase.PhaseContentViewModel;
                        meltPhase.PreMeltViewModel.Predecessor = lastOfPredecessor;
                        // The next phase follows the ramp view model, not the pre-melt.
                        lastOfPredecessor = meltPhase.RampViewModel;
                        break;
                }
            }
        }

        /// <summary>
        /// Renames the phases.
        /// </summary>
        private void ReNamePhases()
        {
            // The eponym service is resolved on each call rather than kept in a field.
            var eponym = this.Container.Resolve<IAcquisitionsEponym>();

            // Names come back as a dictionary keyed by run phase object. Phases missing from it
            // keep their current HeaderText, such as the resource text set in AddRunPhase.
            var runPhasesNames = eponym.GetRunPhasesNames(this.GetObjectModelRunPhases(), false);
            foreach (var runPhase in this.RunPhases)
            {
                if (runPhasesNames.ContainsKey(runPhase.RunPhase))
                {
                    runPhase.HeaderText = runPhasesNames[runPhase.RunPhase];
                }
            }
        }

        /// <summary>
        /// Updates the acquisition names.
        /// </summary>
        private void UpdateAcquisitionNames()
        {
            var eponym = this.Container.Resolve<IAcquisitionsEponym>();
            
            // This works on the run profile objects, not on the view models. Container acquisition
            // names are refreshed separately, when an Acquisition update reaches
            // OnWizardAnalysisDataChanged.
            eponym.RenameAcquisitionsInRunProfile(this.GetObjectModelRunPhases());
        }

        /// <summary>
        /// Handles the TargetDetectionSelectedTemplateChangedEvent.
        /// </summary>
        /// <param name="obj">The EmptyEventArgument.</param>
        private void OnTargetDetectionSelectedTemplateChanged(EmptyEventArgument obj)
        {
            // Validation is switched off first, so the reevaluation at the end of
            // InitializeTargetContainers reports the page as valid while the new template loads.
            // OnActivate switches it back on.
            this._isValidationActive = false;
            // Phases are rebuilt before targets, and SelectedTarget is announced only after both
            // lists are complete.
            this.UpdatePhases();
            this.InitializeTargetContainers();
            this.OnPropertyChanged("SelectedTarget");
        }

        /// <summary>
        /// Updates the presentation state of all target containers regarding if they can be removed.
        /// </summary>
        private void UpdateTheRemovableStateOfAllTargetContainers()
        {
            foreach (var targetContainer in this.TargetContainers)
            {
                // Every container is recomputed, not just the one that changed; the analysis data
                // handler calls this after each add and each delete.
                targetContainer.IsTargetRemovable = this._wizardController.IsTargetRemovable(targetContainer.Target);
            }
        }

        /// <summary>
        /// Updates the AcquisitionName-property of all target containers.
        /// </summary>
        private void UpdateTheAcquisitionNameOfAllTargetContainers()
        {
            foreach (var targetContainer in this.TargetContainers)
            {
                // Every container is refreshed on any acquisition update, because the handler does
                // not work out which targets use the updated acquisition.
                targetContainer.AcquisitionName =
                    this._wizardController.GetAcquisitionNameForTarget(targetContainer.Target);
            }
        }

        /// <summary>
        /// Updates property changed in target container.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="propertyToUpdate">The property to update.</param>
        private void UpdatePropertyChangedInTargetContainer(Target target, IList<string> propertyToUpdate)
        {
            // Containers are matched with Target.Equals, so every container whose target equals
            // the given one is notified; if nothing matches, nothing happens.
            var containerToUpdate = this.TargetContainers.Where(t => t.Target.Equals(target));

            foreach (var targetContainer in containerToUpdate)
            {
                // propertyToUpdate is the Parameters list of the change entry, passed on as
                // property names.
                targetContainer.RaisePropertyChanged(propertyToUpdate);
            }
        }

        /// <summary>
        /// Initializes the target container table.
        /// </summary>
        private void InitializeTargetContainers()
        {
            // Rebuilds the table from the controller's full target list; existing containers are
            // discarded, not reused.
            this.TargetContainers.Clear();
            foreach (var target in this._wizardController.GetAllTargets())
            {
                // Acquisition name and removability are filled in when each container is created,
                // so the table is complete before the reevaluation below.
                var targetContainer = new TargetContainer(this._wizardController);
                targetContainer.Target = target;
                targetContainer.AcquisitionName = this._wizardController.GetAcquisitionNameForTarget(target);
                targetContainer.IsTargetRemovable = this._wizardController.IsTargetRemovable(target);
                this.TargetContainers.Add(targetContainer);
            }

            // Refreshes AddTargetCommand and recomputes page validity for the new set of targets.
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when selected carrier type changing.
        /// </summary>
        private void OnSelectedCarrierTypeChanging()
        {
            // There was no carrier selected yet so accept user`s selection and jump out
            if (this._newRotorChangedToInQdef == null || this.SelectedCarrierTypeUI == this._newRotorChangedToInQdef)
            {
                // The first selection, or a selection equal to the recorded carrier, only becomes
                // the new reference carrier; nothing is registered with the controller.
                this._newRotorChangedToInQdef = this.SelectedCarrierTypeUI;
                return;
            }

            // Only a switch to a carrier with fewer tubes asks for confirmation. Example: with a
            // 72-tube reference carrier, picking a 36-tube carrier opens the dialog, while picking
            // one with 72 or more tubes goes straight to registration. Because of the
            // short-circuit &&, the dialog never opens for carriers that are equal or larger.
            if (this.SelectedCarrierTypeUI.TotalNumberOfTubes < this._newRotorChangedToInQdef.TotalNumberOfTubes &&
                this._confirmationDialog.ShowConfirmation(
                    new RalsatraMessage(Dalsario.Process.Resources.Messages.MessageKeys.BasicProfileSettings_RotorChangeConfirmation),
                    Dalsario.Process.Resources.Labels.BasicProfileSettings_RotorConfirmationLabel) != MessageBoxResult.OK)
            {
                // Revert the user`s selection
                this._carrierInformation = this._newRotorChangedToInQdef;
                // The field was restored directly, bypassing the setter, so the binding must be
                // told explicitly to show the previous carrier again.
                this.OnPropertyChanged("SelectedCarrierTypeUI");
                return;
            }

            // Accept the user`s selection and configure the controls according to the new carrier
            this._newRotorChangedToInQdef = this.SelectedCarrierTypeUI;
            // A new run profile is registered under the chosen carrier's name, keeping the current
            // reaction volume. The reference carrier was updated just before, so a later selection
            // is compared against this carrier.
            this._wizardController.RegisterNewRunProfile(
                                      this.SelectedCarrierTypeUI.Name,
                                      this._wizardController.Experiment.RunProfile.ReactionVolume,
                                      true);
            // Runs only after the new run profile has been registered.
            this._wizardController.SetTemporaryAssayAssignmentSamplesFromQdef();
        }

        /// <summary>
        /// Receives a message informing about a changed rotor in the qdef
        /// </summary>
        /// <param name="eventArgs">message holding information about the new carrier</param>
        private void OnRotorChanged(WizardQdefRotorChangedEventArgs eventArgs)
        {
            // Looks up the carrier information belonging to the new carrier name
            this._newRotorChangedToInQdef = this.Carriers.FirstOrDefault(carrier => carrier.Name.Equals(eventArgs.CarrierName));
        }
 
        /// <summary>
        /// The override members IsValidationActive
        /// </summary>
        /// <returns>the validation state</returns>
        protected override bool IsValidationActive()
        {
            // Returns the flag this class keeps: false from construction and after each template
            // change, true from OnActivate on.
            return this._isValidationActive;
        }

        /// <summary>
        /// Determines if this page is valid.
        /// </summary>
        private void ReevaluateIsPageValid()
        {
            // While validation is off, the page is reported valid whatever it contains. When it is
            // on, the run phase check counts the view model list, while the target check asks the
            // controller for its targets instead of counting TargetContainers.
            if (this.IsValidationActive())
            {
                // Condition 1 : At least 1 run profile phase should be present
                // Condition 2 : At least 1 target must be present
                if (this.RunPhases.Count == 0 || this._wizardController.GetAllTargets().Count == 0)
                {
                    this.IsPageValid = false;
                    return;
                }

                // Condition 3 : All target containers should be valid
                this.IsPageValid =
                    this.Containers.All(c => c.IsValid());
            }
            else
            {
                this.IsPageValid = true;
            }
        }
        
        /// <summary>
        /// Called when [wizard analysis data changes].
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnWizardAnalysisDataChanged(DataChangedEventArgs args)
        {
            // Handles a batch of changes: each entry is dispatched by entity type and operation.
            // The closing notifications run once for the whole batch, and only if at least one
            // entry concerned a Target.
            var fireChangedEvent = false;
            foreach (var se in args.DataChangedObjects)
            {
                // Target entries change the container table, Acquisition entries are handled in
                // the else branch, and other entities are ignored.
                var target = se.Entity as Target;
                if (target != null)
                {
                    switch (se.Operation)
                    {
                        case DataChangedOperation.Added:
                            // A new container gets its acquisition name here; its removability is
                            // set by the refresh of all containers that follows.
                            var targetContainer =
                                new TargetContainer(this._wizardController)
                                    {
                                        Target = target,
                                        AcquisitionName = this._wizardController.GetAcquisitionNameForTarget(target)
                                    };
                            this.TargetContainers.Add(targetContainer);
                            this.UpdateTheRemovableStateOfAllTargetContainers();

                            // fire target added
                            if (this.TargetAdded != null)
                            {
                                // TargetAdded is raised with the new container as sender and no
                                // event data, after the container is already in TargetContainers.
                                this.TargetAdded(targetContainer, EventArgs.Empty);
                            }

                            break;
                        case DataChangedOperation.Deleted:
                            // Looks up the container whose Target equals the deleted one; the
                            // removability of the remaining containers is recomputed afterwards.
                            var containerToDelete = this.TargetContainers.First(t => t.Target.Equals(target));
                            if (this.TargetContainers.Contains(containerToDelete))
                            {
                                this.TargetContainers.Remove(containerToDelete);
                            }

                            this.UpdateTheRemovableStateOfAllTargetContainers();
                            break;
                        case DataChangedOperation.Updated:
                            // An update only raises property change notifications for the named
                            // properties; the container keeps the same Target object.
                            this.UpdatePropertyChangedInTargetContainer(target, se.Parameters);
                            break;
                    }

                    // Set for every Target entry, including operations the switch does not handle.
                    fireChangedEvent = true;
                }
                else
                {
                    var acquisition = se.Entity as Acquisition;
                    // Only acquisition updates are handled; added or deleted acquisitions leave
                    // the container table untouched.
                    if (acquisition != null && se.Operation.Equals(DataChangedOperation.Updated))
                    {
                        this.UpdateTheAcquisitionNameOfAllTargetContainers();
                    }
                }
            }

            if (fireChangedEvent)
            {
                // Notifying InterestedObjects makes listeners read a new snapshot of targets;
                // ReevaluateCommandsCanExecute then recomputes page validity.
                this.OnPropertyChanged("InterestedObjects");
                this.ReevaluateCommandsCanExecute();
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets or sets the AddTargetCommand.
        /// </summary>
        public RalsatraCommand AddTargetCommand { get; private set; }

        /// <summary>
        /// AddTargetCommand can execute logic.
        /// </summary>
        /// <param name="args">Empty command args.</param>
        /// <returns>Return true if enable command else returns false.</returns>
        private bool OnAddTargetCommandCanExecute(EmptyCommandArgument args)
        {
            // Adding targets needs at least one acquisition in the experiment to attach them to.
            return !this.AreAcquisitionsNotAvailable;
        }

        /// <summary>
        /// Adds a target.
        /// </summary>
        /// <param name="args">The EmptyCommandArgument.</param>
        private void OnAddTargetCommandExecute(EmptyCommandArgument args)
        {
            // The dialog view model receives the experiment's acquisitions through a constructor
            // parameter named acquisitions.
            var dialogResult = this.Container.Resolve<IAddTargetViewModel>(
                new ParameterOverride("acquisitions", this._wizardController.RetrieveAcquisitionsFromExperiment()));
            
            // Nothing is added unless the dialog returns OK.
            if (dialogResult.ShowDialog() == MessageBoxResult.OK)
            {
                // One new target is made per ticked acquisition; ticking none adds nothing.
                var selectedAcquisitions = dialogResult.SelectableAcquisitions.Where(x => x.IsSelected);
                foreach (var acquisition in selectedAcquisitions)
                {
                    var acquisitionToUse = acquisition.Acquisition;
                    // Each target starts as a Test target, takes its color from the acquisition's
                    // channel through DeepClone rather than by reference, and points to the
                    // acquisition by its AcquisitionPointID.
                    var target = new Target
                                     {
                                         TargetType = TargetType.Test,
                                         Color = acquisitionToUse.Channel.Color.DeepClone(),
                                         AcquisitionPointId = acquisitionToUse.AcquisitionPointID
                                     };

                    // The target is added only through the controller. This method does not touch
                    // TargetContainers, which in this class changes only in
                    // InitializeTargetContainers and OnWizardAnalysisDataChanged.
                    this._wizardController.AddTargetToExperiment(target);
                }
            }
        }

        /// <summary>
        /// Gets or sets the RemoveTargetContainerCommand.
        /// </summary>
        public RalsatraParameterCommand<TargetContainer> RemoveTargetContainerCommand { get; private set; }

        /// <summary>
        /// RemoveTargetContainerCommand execute logic
        /// </summary>
        /// <param name="targetContainer">Entity to be removed.</param>
        private void OnRemoveTargetContainerCommandExecute(TargetContainer targetContainer)
        {
            // A target that other settings use needs the user's confirmation before it is removed;
            // an unused target is removed without asking.
            var allowed = !this._wizardController.IsTargetUseByOtherSettings(targetContainer.Target);
            
            // target is in use by other settings
            if (!allowed)
            {
                var message = new RalsatraMessage(Dalsario.TargetDetectionPlugin.Resources.Messages.MessageKeys.TargetDefinitionPage_DeleteTarget_Confirmation);
                var caption = Dalsario.TargetDetectionPlugin.Resources.Messages.TargetDefinitionPage_DeleteTarget_Confirmation_Caption;
                
                if (this._confirmationDialog.ShowConfirmation(message, caption) == MessageBoxResult.OK)
                {
                    allowed = true;
                }
            }

            if (allowed)
            {
                // Removal goes through the controller only; this method does not touch
                // TargetContainers itself.
                this._wizardController.RemoveTargetFromExperiment(targetContainer.Target);
            }
        }

        /// <summary>
        /// RemoveTargetContainerCommand can execute logic
        /// </summary>
        /// <param name="targetContainer">The entity to be removed</param>
        /// <returns>Return true if enable command else returns false.</returns>
        private bool OnRemoveTargetContainerCommandCanExecute(TargetContainer targetContainer)
        {
            // A null parameter disables the command. Otherwise the container's IsTargetRemovable
            // flag, kept current by the refresh after each add or delete, decides.
            return targetContainer != null && targetContainer.IsTargetRemovable;
        }

        /// <summary>
        /// Creates the local commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // set add target command
            this.AddTargetCommand = new RalsatraCommand(
                this,
                this.OnAddTargetCommandExecute,
                this.OnAddTargetCommandCanExecute);

            // set remove target command
            this.RemoveTargetContainerCommand = new RalsatraParameterCommand<TargetContainer>(
                this,
                this.OnRemoveTargetContainerCommandExecute,
                this.OnRemoveTargetContainerCommandCanExecute);
        }

        /// <summary>
        /// Called when implementing class detects that commands should be reevaluated.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // After the base refresh, AddTargetCommand is queried again and page validity is
            // recomputed, so every caller of this method, including OnActivate and
            // InitializeTargetContainers, also updates IsPageValid.
            base.ReevaluateCommandsCanExecute();

            this.AddTargetCommand.RaiseCanExecuteChanged();
            this.ReevaluateIsPageValid();
        }

        #endregion
    }
}
