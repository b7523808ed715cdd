/*
 * Edits a run profile as an ordered list of phases: hold, cycling and four melt variants. It keeps
 * two parallel lists aligned by index: ObjectModelRunPhases holds the object model phases and
 * RunPhases holds one view model per phase. Phases come either from an existing profile through
 * UpdatePhases or from double-click and drop events. Between OnActivate and OnDeactivate, event
 * handlers add, move, delete and change cycling steps. After each change the temperature
 * predecessor chain is relinked, phases and acquisitions are renamed and validation runs again.
 * ObjectModelRunPhases must be assigned before UpdatePhases or any of these handlers run, because
 * they read and insert into it without a null check.
 */
#pragma warning disable 1591
namespace Dalsario.Controls.RunPhaseControl
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Controls.RunPhaseControl.Phases;
    using Dalsario.Infrastructure;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Interfaces.RunProfile;
    using Dalsario.ObjectModel.Experiment.Run;
    using Consts = Dalsario.Controls.Resources.ConstantValues;
    using ErrorMessages = Dalsario.Controls.Resources.Errors.MessageKeys;
    using Messages1 = Dalsario.Controls.Resources.Messages;
    using ObjectModelMessages = Dalsario.ObjectModel.Resources.Messages;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;

    /// <summary>
    /// Represents the view model for the Run phase eidtor.
    /// </summary>
    [HasSelfValidation]
    public class RunPhasesEditorViewModel : ViewModelBase, IRunPhasesEditorViewModel
    {
        /// <summary>
        /// Resolved from the container in the constructor. It carries the subscriptions made in
        /// OnActivate and the events this editor publishes.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Passed to every cycle step view model this class creates, as a constructor parameter
        /// override named "experimentController".
        /// </summary>
        private readonly IExperimentController experimentController;

        /// <summary>
        /// Starts as true in the constructor. The IsEditable setter copies it to every existing
        /// phase, and AddRunPhase copies it to each new phase.
        /// </summary>
        private bool isEditable;
        /// <summary>
        /// Starts as true, so the editor reports errors until UpdateValidationErrors has run once.
        /// </summary>
        private bool hasValidationErrors;

        /// <summary>
        /// <see cref="ObjectModelRunPhases"/>
        /// </summary>
        private ObservableCollection<IRunPhase> objectModelRunPhases;

        /// <summary>
        /// <see cref="RunPhases"/>
        /// </summary>
        private ObservableCollection<IRunPhaseViewModel> runPhases;

        /// <summary>
        /// Initializes a new instance of the <see cref="RunPhasesEditorViewModel"/> class
        /// </summary>
        /// <param name="container">Reference to the Unity Container class.</param>
        /// <param name="experimentController">Instance of the <see cref="IExperimentController"/> service. The controller handles modifications on the experiment.</param>
        public RunPhasesEditorViewModel(IUnityContainer container, IExperimentController experimentController)
            : base(container)
        {
            // The constructor does not set ObjectModelRunPhases; it stays null until a caller
            // assigns it.
            this.experimentController = experimentController;
            this.DisplayName = Messages1.RunPhaseEditor_DisplayName;
            this.RunPhases = new ObservableCollection<IRunPhaseViewModel>();
            // The event aggregator is taken from the same container passed to the base class, not
            // injected directly.
            this.eventAggregator = container.Resolve<IEventAggregator>();
            this.isEditable = true;
            // Treats the editor as invalid until the first validation; an empty editor would also
            // fail validation, because an empty RunPhases list produces an error.
            this.hasValidationErrors = true;
        }

        /// <summary>
        /// Gets or sets the object model run phases.
        /// </summary>
        /// <value>The model item.</value>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RK This list can be changed from outside, therefore it should not be readonly")]
        public ObservableCollection<IRunPhase> ObjectModelRunPhases
        {
            get
            {
                return this.objectModelRunPhases;
            }

            set
            {
                // Compares by reference, so assigning a new collection raises a change
                // notification even if its contents match the old one. RunPhases is not rebuilt
                // here; UpdatePhases does that.
                if (this.objectModelRunPhases != value)
                {
                    this.objectModelRunPhases = value;
                    this.OnPropertyChanged("ObjectModelRunPhases");
                }
            }
        }

        /// <summary>
        /// Gets or sets the run phases.
        /// </summary>
        /// <value>The model item.</value>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "RK This list can be changed from outside, therefore it should not be readonly")]
        public ObservableCollection<IRunPhaseViewModel> RunPhases
        {
            get
            {
                return this.runPhases;
            }

            set
            {
                // Reference comparison: only replacing the whole collection raises "RunPhases".
                // Inserts and removes are reported by the ObservableCollection itself.
                if (this.runPhases != value)
                {
                    this.runPhases = value;
                    this.OnPropertyChanged("RunPhases");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }

            set
            {
                // When the value changes, it is pushed to each phase view model before the
                // notification. Phases added later pick up the current value in AddRunPhase.
                if (this.isEditable != value)
                {
                    this.isEditable = value;
                    foreach (IRunPhaseViewModel runPhase in this.RunPhases)
                    {
                        runPhase.IsEditable = value;
                    }

                    this.OnPropertyChanged("IsEditable");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has validation errors.
        /// </summary>
        /// <value><c>true</c> if this instance has validation errors; otherwise, <c>false</c>.</value>
        public bool HasValidationErrors
        {
            get
            {
                return this.hasValidationErrors;
            }

            private set
            {
                // Raises the change only on a real transition, so repeated validations with the
                // same outcome stay silent.
                if (this.hasValidationErrors != value)
                {
                    this.hasValidationErrors = value;
                    this.OnPropertyChanged("HasValidationErrors");
                }
            }
        }

        /// <summary>
        /// This Method is called from the base class the first time this instance is activated and when the view is loaded
        /// </summary>
        protected override void OnActivate()
        {
            // The five subscriptions made here are the only way phase add, move, delete and step
            // changes reach this instance; OnDeactivate removes the same handlers.
            base.OnActivate();
            this.eventAggregator.GetEvent<RunPhaseDoubleClickedEvent>().Subscribe(this.RunPhaseDoubleClickedAction);
            this.eventAggregator.GetEvent<RunPhaseDropEvent>().Subscribe(this.RunPhaseAddedAction);
            this.eventAggregator.GetEvent<RunPhasePositionChangedEvent>().Subscribe(this.RunPhasePositionChangedAction);
            this.eventAggregator.GetEvent<RunPhaseDeleteEvent>().Subscribe(this.RunPhaseDeleteAction);
            this.eventAggregator.GetEvent<StepCollectionChangedEvent>().Subscribe(this.UpdateCyclingCollection);
            // Phases loaded by UpdatePhases while the editor was inactive were not activated in
            // AddRunPhase, so they are activated here.
            foreach (IRunPhaseViewModel runPhase in this.RunPhases)
            {
                runPhase.Activate();
            }
        }

        /// <summary>
        /// This Method is called from the base class when this instance will be deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Unsubscribes the exact method groups subscribed in OnActivate, so no handler runs on
            // a deactivated editor.
            this.eventAggregator.GetEvent<RunPhaseDoubleClickedEvent>().Unsubscribe(this.RunPhaseDoubleClickedAction);
            this.eventAggregator.GetEvent<RunPhaseDropEvent>().Unsubscribe(this.RunPhaseAddedAction);
            this.eventAggregator.GetEvent<RunPhasePositionChangedEvent>().Unsubscribe(this.RunPhasePositionChangedAction);
            this.eventAggregator.GetEvent<RunPhaseDeleteEvent>().Unsubscribe(this.RunPhaseDeleteAction);
            this.eventAggregator.GetEvent<StepCollectionChangedEvent>().Unsubscribe(this.UpdateCyclingCollection);
            // Children are deactivated after the subscriptions are removed, and the base class is
            // called last, which mirrors the order in OnActivate.
            foreach (IRunPhaseViewModel runPhase in this.RunPhases)
            {
                runPhase.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// This Method is called from the base class when this instance will be released and all
        /// pending resources should be disposed.
        /// </summary>
        protected override void OnRelease()
        {
            // Releases each child phase view model before the base release; this method does not
            // deactivate them or remove the PropertyChanged handlers.
            foreach (IRunPhaseViewModel runPhase in this.RunPhases)
            {
                runPhase.Release();
            }

            base.OnRelease();
        }

        /// <summary>
        /// Updates a collection from RunPhaseViewModels
        /// </summary>
        /// <param name="args">Contains information about the RunPhase, the step and whether it will be inserted or removed</param>
        public void UpdateCyclingCollection(StepCollectionChangedEventArguments args)
        {
            // Both casts assume the event carries a cycling phase whose content is an
            // ICycleViewModel and a step that is an ICycleStepViewModel; with other types, the
            // dereferences below throw.
            var cyclingViewModel = args.CyclingPhase.PhaseContentViewModel as ICycleViewModel;
            var stepViewModel = args.Step as ICycleStepViewModel;

            // RemoveStep is compared to true, which also accepts a nullable flag; any other value
            // falls through to the insert branch.
            if (args.RemoveStep == true)
            {
                ////Remove from view and objectmodel.
                cyclingViewModel.TemperatureSteps.Remove(stepViewModel);
                // Removes the step from the view list and its CycleStep from the object model
                // list, keeping both lists the same length and order.
                cyclingViewModel.ObjModelCycling.CycleSteps.Remove(stepViewModel.CycleStep);
                // Publishes a step selection change with null, so listeners see no step selected
                // after the removal.
                this.eventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(new StepSelectionChangedEventArguments(null));

                ////if less than 3 steps are left, set property not removable in the remaining steps, since a cycling with less than two steps is invalid.
                ////We already checked that the step is not in the cycling.
                if (cyclingViewModel.TemperatureSteps.Count < 3)
                {
                    // Example: a cycling with 3 steps loses one, leaving 2, so both remaining
                    // steps get IsRemoveEnabled false. With 4 steps, 3 remain and their flags are
                    // left unchanged.
                    foreach (var tempStep in cyclingViewModel.TemperatureSteps)
                    {
                        tempStep.IsRemoveEnabled = false;
                    }
                }
            }
            else
            {
                // The position of the selected step; the view list and the object model list share
                // this index, so one value drives both inserts.
                var index = cyclingViewModel.TemperatureSteps.IndexOf(stepViewModel);

                //// Create a new step with standard Values.
                var newCycleStepObjectModel = new CycleStep();
                // A new step always starts with the third default cycling temperature and the
                // default step duration, whichever side it is inserted on.
                newCycleStepObjectModel.Temperature = Consts.DefaultCyclingStepTemperature3;
                newCycleStepObjectModel.Duration = Consts.DefaultCyclingStepDuration;

                // The override hands this editor's experiment controller to the constructor
                // parameter named "experimentController" of the resolved step view model.
                var newCycleStepViewModel = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                    {
                        new ParameterOverrides
                            {
                                { "experimentController", this.experimentController }
                            }
                    });
                // The new step is prepared with this editor's scoped region manager and activated
                // at once, because this handler only runs while the editor is subscribed, that is,
                // active.
                newCycleStepViewModel.CycleStep = newCycleStepObjectModel;
                newCycleStepViewModel.ParentPhase = args.CyclingPhase;
                newCycleStepViewModel.Prepare(this.ScopedRegionManager);
                newCycleStepViewModel.Activate();

                // Left insert: example, steps [A,B,C] with B selected (index 1) become
                // [A,New,B,C]; the same index is used for the object model list.
                if (args.InsertStepToTheLeft == true)
                {
                    //// Insert the new step at the position of the selected step and to the left.
                    cyclingViewModel.TemperatureSteps.Insert(index, newCycleStepViewModel);
                    cyclingViewModel.ObjModelCycling.CycleSteps.Insert(index, newCycleStepObjectModel);
                }
                else if (args.InsertStepToTheRight == true)
                {
                    //// Insert the new step at the position of the selected step and to the right.
                    if (index + 1 == cyclingViewModel.TemperatureSteps.Count)
                    {
                        cyclingViewModel.TemperatureSteps.Add(newCycleStepViewModel);
                        cyclingViewModel.ObjModelCycling.CycleSteps.Add(newCycleStepObjectModel);
                    }
                    else
                    {
                        cyclingViewModel.TemperatureSteps.Insert(index + 1, newCycleStepViewModel);
                        cyclingViewModel.ObjModelCycling.CycleSteps.Insert(index + 1, newCycleStepObjectModel);
                    }
                }

                //// Since a step was added all steps should be removable.
                foreach (var tempStep in cyclingViewModel.TemperatureSteps)
                {
                    // After an insert there are at least three steps whenever the cycling had two,
                    // so every step, including ones disabled by an earlier removal, becomes
                    // removable again.
                    tempStep.IsRemoveEnabled = true;
                }
            }

            // The first or last step of this cycling may have changed, so the predecessor chain
            // across all phases is rebuilt. Acquisition names and validation follow, because they
            // depend on the steps.
            this.ReWirePhases();
            this.UpdateAcquisitionNames();
            this.UpdateValidationErrors();

            // Publishes a selection change carrying the cycling phase's object model.
            this.eventAggregator.GetEvent<PhaseSelectionChangedEvent>().Publish(new PhaseSelectionChangedEventArguments(args.CyclingPhase.RunPhase));
        }

        /// <summary>
        /// Method to update the representation of the phases shown in the GUI.
        /// </summary>
        public void UpdatePhases()
        {
            // pos advances for every object model phase, including those matching no branch, so
            // each view model is inserted at its phase's index in ObjectModelRunPhases.
            var pos = 0;
            // Each phase is passed to AddRunPhase as its objModel, so AddRunPhase only inserts
            // view models into RunPhases and does not add to ObjectModelRunPhases again.
            foreach (IRunPhase phase in this.ObjectModelRunPhases)
            {
                if (phase is Hold)
                {
                    this.AddRunPhase(pos, RunPhaseTypes.Hold, phase);
                }
                else if (phase is Cycling)
                {
                    this.AddRunPhase(pos, RunPhaseTypes.Cycling, phase);
                }
                else if (phase is Melt)
                {
                    // Melt phases are split by MeltType: HRM, Hybrid and HRMHybrid get their own
                    // editors, while None and Melt both get the plain melt editor.
                    var melt = phase as Melt;
                    if (melt != null)
                    {
                        switch (melt.MeltType)
                        {
                            case MeltType.HRM:
                                this.AddRunPhase(pos, RunPhaseTypes.Hrm, phase);
                                break;
                            case MeltType.Hybrid:
                                this.AddRunPhase(pos, RunPhaseTypes.Hybrid, phase);
                                break;
                            case MeltType.HRMHybrid:
                                this.AddRunPhase(pos, RunPhaseTypes.HybridHrm, phase);
                                break;
                            case MeltType.None:
                            case MeltType.Melt:
                                this.AddRunPhase(pos, RunPhaseTypes.Melt, phase);
                                break;
                        }
                    }
                }

                pos++;
            }

            // Runs once after all phases are in place, instead of after each AddRunPhase, so the
            // chain and names see the final order.
            this.ReWirePhases();
            this.ReNamePhases();
            this.UpdateAcquisitionNames();
        }

        /// <summary>
        /// Gets called when a run phase has been double clicked in the phase list.
        /// </summary>
        /// <param name="args">the phase that was double clicked.</param>
        private void RunPhaseDoubleClickedAction(RunPhaseDoubleClickedEventArguments args)
        {
            // A double-clicked phase type is appended at the end of the list; the null objModel
            // makes AddRunPhase build a default model and insert it into ObjectModelRunPhases as
            // well.
            this.AddRunPhase(this.RunPhases.Count, args.RunPhase.RunPhaseType, null);
            this.ReWirePhases();
            this.ReNamePhases();
            this.UpdateAcquisitionNames();
        }

        /// <summary>
        /// Gets called when a run phase has been dragged into the run profile list.
        /// </summary>
        /// <param name="args">The data of the phase to be added</param>
        private void RunPhaseAddedAction(RunPhaseDropArguments args)
        {
            // A dropped phase is inserted at the drop index; with a null objModel, AddRunPhase
            // inserts at that index in both lists, keeping them aligned.
            this.AddRunPhase(args.Index, args.RunPhaseType, null);
            this.ReWirePhases();
            this.ReNamePhases();
            this.UpdateAcquisitionNames();
        }

        /// <summary>
        /// Adds the specified Run phase. Either from the DragDrop Events or from the doubleclick Events.
        /// It adds the phase both to the cloned as well as to the original RunProfile.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="runPhaseType">Type of the run phase.</param>
        /// <param name="objModel">The ObjectModel of the new runPhase</param>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "RK: DALSARIO-2961.")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1505:AvoidUnmaintainableCode",
            Justification = "RK: DALSARIO-2961.")]
        private void AddRunPhase(int index, RunPhaseTypes runPhaseType, IRunPhase objModel)
        {
            // Holds the phase view model built by the switch; every branch below assigns it before
            // runPhase.Prepare is called after the switch.
            IRunPhaseViewModel runPhase = null;
            // Pre-cast for the melt branches; each melt case overwrites it, either with a new
            // default Melt or with objModel cast again.
            var melt = objModel as Melt;
            switch (runPhaseType)
            {
                case RunPhaseTypes.Hold:
                    // With no object model, a Hold with default temperature and duration is
                    // created; otherwise the given phase is used as a Hold.
                    Hold hold;
                    if (objModel == null)
                    {
                        hold = new Hold { Temperature = Consts.DefaultHoldTemperature, Duration = Consts.DefaultHoldDuration };
                    }
                    else
                    {
                        hold = objModel as Hold;
                    }

                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.Hold;
                    runPhase.RunPhase = hold;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Hold;

                    // The hold editor is linked both ways: it wraps the Hold model and points back
                    // to its phase view model through ParentPhase.
                    var holdViewModel = this.Container.Resolve<IHoldViewModel>();
                    holdViewModel.ObjModelHold = hold;
                    holdViewModel.ParentPhase = runPhase;
                    holdViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = holdViewModel as IRepetitionPhaseViewModel;
                    break;
                // This case uses objModel directly, as UpdatePhases does for loaded cyclings. It
                // reads CycleSteps from it, so a non-null Cycling is expected here.
                case RunPhaseTypes.Cycling:
                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.Cycling;
                    runPhase.RunPhase = objModel;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Cycling;

                    var cyclingViewModel = this.Container.Resolve<ICycleViewModel>();
                    var cycling = objModel as Cycling;

                    cyclingViewModel.ObjModelCycling = cycling;

                    // if there is more than two CycleSteps, they are removeable
                    var isRemoveEnabled = cyclingViewModel.ObjModelCycling.CycleSteps.Count > 2;
                    // One step view model is created per existing CycleStep, in list order, so
                    // TemperatureSteps index i matches CycleSteps index i, as
                    // UpdateCyclingCollection requires.
                    foreach (CycleStep cycleStep in cycling.CycleSteps)
                    {
                        var temperatureStepViewModel = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        temperatureStepViewModel.CycleStep = cycleStep;
                        temperatureStepViewModel.IsRemoveEnabled = isRemoveEnabled;
                        temperatureStepViewModel.ParentPhase = runPhase;
                        temperatureStepViewModel.Prepare(this.ScopedRegionManager);
                        cyclingViewModel.TemperatureSteps.Add(temperatureStepViewModel);
                    }

                    // The cycling view model is prepared only after all its steps are added and
                    // prepared.
                    cyclingViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = cyclingViewModel as IRepetitionPhaseViewModel;
                    break;

                // Builds a new Cycling with default repetition count and two default steps,
                // independent of objModel.
                case RunPhaseTypes.CyclingTwoSteps:
                    {
                        // Get the correct Object Model with standard Values.
                        var newCyclingObjectModel = new Cycling();
                        var newCycleStepObjectModel1 = new CycleStep();
                        var newCycleStepObjectModel2 = new CycleStep();

                        newCyclingObjectModel.RepetitionCount = Consts.DefaultCyclingRepetitionCount;

                        newCycleStepObjectModel1.Duration = Consts.DefaultCyclingStepDuration;
                        newCycleStepObjectModel1.Temperature = Consts.DefaultCyclingStepTemperature1;

                        newCycleStepObjectModel2.Duration = Consts.DefaultCyclingStepDuration;
                        newCycleStepObjectModel2.Temperature = Consts.DefaultCyclingStepTemperature2;

                        newCyclingObjectModel.CycleSteps.Add(newCycleStepObjectModel1);
                        newCyclingObjectModel.CycleSteps.Add(newCycleStepObjectModel2);

                        // Apply the ObjectModel to the newly Created View Model
                        runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                        runPhase.RunPhaseType = RunPhaseTypes.CyclingTwoSteps;
                        runPhase.RunPhase = newCyclingObjectModel;
                        // The header uses the generic cycling text; ReNamePhases later replaces it
                        // with the name computed for the profile.
                        runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Cycling;

                        // Set the Step which cannot be deleted, on the two Phases.
                        var temperatureStepViewModel1 = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        // Both steps of a two-step cycling are fixed, matching the rule that
                        // removal is allowed only while more than two steps exist.
                        temperatureStepViewModel1.IsRemoveEnabled = false;
                        temperatureStepViewModel1.CycleStep = newCycleStepObjectModel1;
                        temperatureStepViewModel1.ParentPhase = runPhase;
                        temperatureStepViewModel1.Prepare(this.ScopedRegionManager);

                        var temperatureStepViewModel2 = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        temperatureStepViewModel2.IsRemoveEnabled = false;
                        temperatureStepViewModel2.CycleStep = newCycleStepObjectModel2;
                        temperatureStepViewModel2.ParentPhase = runPhase;
                        temperatureStepViewModel2.Prepare(this.ScopedRegionManager);

                        // Setting up the CyclingViewModel
                        var cyclingViewModel1 = this.Container.Resolve<ICycleViewModel>();
                        cyclingViewModel1.ObjModelCycling = newCyclingObjectModel;
                        cyclingViewModel1.TemperatureSteps.Add(temperatureStepViewModel1);
                        cyclingViewModel1.TemperatureSteps.Add(temperatureStepViewModel2);

                        // Adding RunPhase to CyclingViewModel
                        cyclingViewModel1.Prepare(this.ScopedRegionManager);
                        runPhase.PhaseContentViewModel = cyclingViewModel1 as IRepetitionPhaseViewModel;
                    }

                    break;
                // Same as the two-step case but with a third step using the third default
                // temperature, and all three steps removable.
                case RunPhaseTypes.CyclingThreeSteps:
                    {
                        // Get the correct Object Model with standard Values.
                        var newCyclingObjectModel = new Cycling();
                        var newCycleStepObjectModel1 = new CycleStep();
                        var newCycleStepObjectModel2 = new CycleStep();
                        var newCycleStepObjectModel3 = new CycleStep();

                        newCyclingObjectModel.RepetitionCount = Consts.DefaultCyclingRepetitionCount;

                        newCycleStepObjectModel1.Duration = Consts.DefaultCyclingStepDuration;
                        newCycleStepObjectModel1.Temperature = Consts.DefaultCyclingStepTemperature1;
                        newCycleStepObjectModel2.Duration = Consts.DefaultCyclingStepDuration;
                        newCycleStepObjectModel2.Temperature = Consts.DefaultCyclingStepTemperature2;
                        newCycleStepObjectModel3.Duration = Consts.DefaultCyclingStepDuration;
                        newCycleStepObjectModel3.Temperature = Consts.DefaultCyclingStepTemperature3;

                        newCyclingObjectModel.CycleSteps.Add(newCycleStepObjectModel1);
                        newCyclingObjectModel.CycleSteps.Add(newCycleStepObjectModel2);
                        newCyclingObjectModel.CycleSteps.Add(newCycleStepObjectModel3);

                        // Apply the ObjectModel to the newly Created View Model
                        runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                        runPhase.RunPhaseType = RunPhaseTypes.CyclingThreeSteps;
                        runPhase.RunPhase = newCyclingObjectModel;
                        runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Cycling;

                        // Create the removable steps of the three step cycling.
                        var temperatureStepViewModel1 = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        temperatureStepViewModel1.IsRemoveEnabled = true;
                        temperatureStepViewModel1.CycleStep = newCycleStepObjectModel1;
                        temperatureStepViewModel1.ParentPhase = runPhase;
                        temperatureStepViewModel1.Prepare(this.ScopedRegionManager);

                        var temperatureStepViewModel2 = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        temperatureStepViewModel2.IsRemoveEnabled = true;
                        temperatureStepViewModel2.CycleStep = newCycleStepObjectModel2;
                        temperatureStepViewModel2.ParentPhase = runPhase;
                        temperatureStepViewModel2.Prepare(this.ScopedRegionManager);

                        var temperatureStepViewModel3 = this.Container.Resolve<ICycleStepViewModel>(new ResolverOverride[]
                        {
                            new ParameterOverrides { { "experimentController", this.experimentController } }
                        });
                        temperatureStepViewModel3.IsRemoveEnabled = true;
                        temperatureStepViewModel3.CycleStep = newCycleStepObjectModel3;
                        temperatureStepViewModel3.ParentPhase = runPhase;
                        temperatureStepViewModel3.Prepare(this.ScopedRegionManager);

                        // Setting up the CyclingViewModel
                        var cyclingViewModel1 = this.Container.Resolve<ICycleViewModel>();
                        cyclingViewModel1.ObjModelCycling = newCyclingObjectModel;
                        cyclingViewModel1.TemperatureSteps.Add(temperatureStepViewModel1);
                        cyclingViewModel1.TemperatureSteps.Add(temperatureStepViewModel2);
                        cyclingViewModel1.TemperatureSteps.Add(temperatureStepViewModel3);

                        // Adding RunPhase to CyclingViewModel
                        cyclingViewModel1.Prepare(this.ScopedRegionManager);
                        runPhase.PhaseContentViewModel = cyclingViewModel1 as IRepetitionPhaseViewModel;
                    }

                    break;
                // Each melt variant follows one pattern: a default Melt of the matching MeltType
                // when objModel is null, then a pre-melt editor and a ramp editor that share the
                // same Melt, combined under one IMeltHybViewModel.
                case RunPhaseTypes.Hrm:
                    // Get the correct Object Model with standard Values.
                    if (objModel == null)
                    {
                        melt = new Melt();
                        melt.MeltType = MeltType.HRM;
                        melt.StartTemperature = Consts.DefaultStartTemperatureHRM;
                        melt.EndTemperature = Consts.DefaultEndTemperatureHRM;
                        melt.HoldFor = Consts.DefaultHoldForHRM;
                        melt.TemperatureDelta = Consts.DefaultTemperatureDeltaHRM;
                    }
                    else
                    {
                        melt = objModel as Melt;
                    }

                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.Hrm;
                    runPhase.RunPhase = melt;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Hrm;

                    var premeltViewModelHrm = this.Container.Resolve<IPreMeltViewModel>();
                    premeltViewModelHrm.ObjModelMelt = melt;
                    premeltViewModelHrm.ParentPhase = runPhase;
                    premeltViewModelHrm.Prepare(this.ScopedRegionManager);

                    var hrmViewModel = this.Container.Resolve<IHRMViewModel>();
                    hrmViewModel.ObjModelMelt = melt;
                    hrmViewModel.ParentPhase = runPhase;
                    hrmViewModel.Prepare(this.ScopedRegionManager);

                    var meltHrmViewModel = this.Container.Resolve<IMeltHybViewModel>();
                    // The combined view model owns the pre-melt part and the ramp part;
                    // ReWirePhases links the pre-melt to the previous phase and uses the ramp as
                    // the predecessor of the next phase.
                    meltHrmViewModel.PreMeltViewModel = premeltViewModelHrm;
                    meltHrmViewModel.RampViewModel = hrmViewModel;
                    meltHrmViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = meltHrmViewModel as IRepetitionPhaseViewModel;
                    break;
                case RunPhaseTypes.Hybrid:

                    // Get the correct Object Model with standard Values.
                    if (objModel == null)
                    {
                        melt = new Melt();
                        melt.MeltType = MeltType.Hybrid;
                        melt.StartTemperature = Consts.DefaultStartTemperatureHybrid;
                        melt.EndTemperature = Consts.DefaultEndTemperatureHybrid;
                        melt.HoldFor = Consts.DefaultHoldForHybrid;
                        melt.TemperatureDelta = Consts.DefaultTemperatureDeltaHybrid;
                    }
                    else
                    {
                        melt = objModel as Melt;
                    }

                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.Hybrid;
                    runPhase.RunPhase = melt;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Hybrid;

                    var premeltViewModelHyb = this.Container.Resolve<IPreMeltViewModel>();
                    premeltViewModelHyb.ObjModelMelt = melt;
                    premeltViewModelHyb.ParentPhase = runPhase;
                    premeltViewModelHyb.Prepare(this.ScopedRegionManager);

                    // The ramp part for the Hybrid type is an IHybridViewModel; the other melt
                    // cases differ only in this ramp type and in their default constants.
                    var hyb = this.Container.Resolve<IHybridViewModel>();
                    hyb.ObjModelMelt = melt;
                    hyb.ParentPhase = runPhase;
                    hyb.Prepare(this.ScopedRegionManager);

                    var meltHybViewModel = this.Container.Resolve<IMeltHybViewModel>();
                    meltHybViewModel.PreMeltViewModel = premeltViewModelHyb;
                    meltHybViewModel.RampViewModel = hyb;
                    meltHybViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = meltHybViewModel as IRepetitionPhaseViewModel;
                    break;
                case RunPhaseTypes.HybridHrm:

                    // Get the correct Object Model with standard Values.
                    if (objModel == null)
                    {
                        melt = new Melt();
                        melt.MeltType = MeltType.HRMHybrid;
                        melt.StartTemperature = Consts.DefaultStartTemperatureHRHybrid;
                        melt.EndTemperature = Consts.DefaultEndTemperatureHRHybrid;
                        melt.HoldFor = Consts.DefaultHoldForHRHybrid;
                        melt.TemperatureDelta = Consts.DefaultTemperatureDeltaHRHybrid;
                    }
                    else
                    {
                        melt = objModel as Melt;
                    }

                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.HybridHrm;
                    runPhase.RunPhase = melt;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_HybridHrm;

                    var premeltViewModelHrHyb = this.Container.Resolve<IPreMeltViewModel>();
                    premeltViewModelHrHyb.ObjModelMelt = melt;
                    premeltViewModelHrHyb.ParentPhase = runPhase;
                    premeltViewModelHrHyb.Prepare(this.ScopedRegionManager);

                    // The ramp part for the HybridHrm type is an IHRHybridViewModel, built on a
                    // Melt of type HRMHybrid.
                    var hrHyb = this.Container.Resolve<IHRHybridViewModel>();
                    hrHyb.ObjModelMelt = melt;
                    hrHyb.ParentPhase = runPhase;
                    hrHyb.Prepare(this.ScopedRegionManager);

                    var meltHrHybViewModel = this.Container.Resolve<IMeltHybViewModel>();
                    meltHrHybViewModel.PreMeltViewModel = premeltViewModelHrHyb;
                    meltHrHybViewModel.RampViewModel = hrHyb;
                    meltHrHybViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = meltHrHybViewModel as IRepetitionPhaseViewModel;
                    break;

                case RunPhaseTypes.Melt:
                    // Get the correct Object Model with standard Values.
                    if (objModel == null)
                    {
                        melt = new Melt();
                        melt.MeltType = MeltType.Melt;
                        melt.StartTemperature = Consts.DefaultStartTemperatureMelt;
                        melt.EndTemperature = Consts.DefaultEndTemperatureMelt;
                        melt.HoldFor = Consts.DefaultHoldForMelt;
                        melt.TemperatureDelta = Consts.DefaultTemperatureDeltaMelt;
                    }
                    else
                    {
                        melt = objModel as Melt;
                    }

                    runPhase = this.Container.Resolve<IRunPhaseViewModel>();
                    runPhase.RunPhaseType = RunPhaseTypes.Melt;
                    runPhase.RunPhase = melt;
                    runPhase.HeaderText = ObjectModelMessages.Enum_RunPhaseTypes_Melt;

                    var premeltViewModelMelt = this.Container.Resolve<IPreMeltViewModel>();
                    premeltViewModelMelt.ObjModelMelt = melt;
                    premeltViewModelMelt.ParentPhase = runPhase;
                    premeltViewModelMelt.Prepare(this.ScopedRegionManager);

                    // The ramp part for the plain melt type is an IMeltViewModel; this case also
                    // serves loaded melts of type None.
                    var meltViewModel = this.Container.Resolve<IMeltViewModel>();
                    meltViewModel.ObjModelMelt = melt;
                    meltViewModel.ParentPhase = runPhase;
                    meltViewModel.Prepare(this.ScopedRegionManager);

                    var meltMeltViewModel = this.Container.Resolve<IMeltHybViewModel>();
                    meltMeltViewModel.PreMeltViewModel = premeltViewModelMelt;
                    meltMeltViewModel.RampViewModel = meltViewModel;
                    meltMeltViewModel.Prepare(this.ScopedRegionManager);
                    runPhase.PhaseContentViewModel = meltMeltViewModel as IRepetitionPhaseViewModel;
                    break;
            }

            // Prepared after its content view model is set, then given the editor's current
            // editable state.
            runPhase.Prepare(this.ScopedRegionManager);
            runPhase.IsEditable = this.IsEditable;

            // The view model list is updated first; when objModel is null, the object model list
            // is updated below at the same index, so both lists stay aligned.
            this.RunPhases.Insert(index, runPhase);

            //// Check whether we are start "new" experiment or we are loaded an existing experiment.
            if (objModel == null)
            {
                runPhase.Activate();
                this.ObjectModelRunPhases.Insert(index, runPhase.RunPhase);
                // Reads back from the list at the same index, which yields the model just
                // inserted, so RunPhase refers to the element stored in ObjectModelRunPhases.
                runPhase.RunPhase = this.ObjectModelRunPhases[index];
            }
            else
            {
                // A loaded phase is activated only if the editor is already active; otherwise
                // OnActivate activates it later, along with all other phases.
                if (this.IsActive)
                {
                    runPhase.Activate();
                }

                runPhase.RunPhase = objModel;
            }

            // Only the new phase gets its index here; the indexes of phases shifted by the insert
            // are not updated in this method.
            runPhase.RunPhaseIndex = index;

            // The handler lets a phase's validation change trigger editor-wide validation;
            // DeleteRunPhase removes it again.
            runPhase.PropertyChanged += this.RunPhasePropertyChanged;
            this.UpdateValidationErrors();
        }

        /// <summary>
        /// Gets called, when an existing run phase is moved in the profile run phase list.
        /// </summary>
        /// <param name="args">the run phase and its old and new position in the run phase list</param>
        private void RunPhasePositionChangedAction(RunPhasePositionChangedArguments args)
        {
            // Events carrying something other than a phase view model are ignored.
            var runPhase = args.RunPhase as IRunPhaseViewModel;
            if (runPhase == null)
            {
                return;
            }

            var rp = runPhase.RunPhase;
            // Proceeds only if the old position still matches the phase's place in
            // ObjectModelRunPhases and the removal succeeds; otherwise the event is ignored.
            if (args.OldPosition != this.ObjectModelRunPhases.IndexOf(rp) || !this.ObjectModelRunPhases.Remove(rp))
            {
                return;
            }

            // NewPosition is applied after the removal. Example: [H,C,M] moving M from 2 to 0
            // becomes [H,C] and then [M,H,C]. Only the object model list is reordered in this
            // method.
            this.ObjectModelRunPhases.Insert(args.NewPosition, rp);

            this.ReWirePhases();
            this.ReNamePhases();
            this.UpdateAcquisitionNames();
        }

        /// <summary>
        /// Gets called, when a run phase is deleted.
        /// </summary>
        /// <param name="arg">The run phase to be deleted</param>
        private void RunPhaseDeleteAction(RunPhaseDeleteEventArgument arg)
        {
            // A confirmation dialog view model is resolved for each delete request; the phase is
            // removed only when the dialog returns OK.
            var confirmationServie = this.Container.Resolve<IConfirmationDialogViewModel>();

            if (confirmationServie.ShowConfirmation(
                new RalsatraMessage(Messages1.MessageKeys.DeletePhaseMessage, arg.RunPhase), Messages1.DeletePhaseMessage) == System.Windows.MessageBoxResult.OK)
            {
                // The remaining phases are relinked, renamed and revalidated, because the deleted
                // phase may have been a predecessor, and an empty profile is invalid.
                this.DeleteRunPhase(arg.RunPhase);
                this.ReWirePhases();
                this.ReNamePhases();
                this.UpdateAcquisitionNames();
                this.UpdateValidationErrors();
            }
        }

        /// <summary>
        /// Deletes a run phase from the profiles run phase list.
        /// </summary>
        /// <param name="viewModel">The view model of the run phase to be deleted.</param>
        private void DeleteRunPhase(IRunPhaseViewModel viewModel)
        {
            // Removes the model first, then detaches the validation handler before removing the
            // view model, so the removed phase no longer triggers validation. It is deactivated
            // last.
            this.ObjectModelRunPhases.Remove(viewModel.RunPhase);
            viewModel.PropertyChanged -= this.RunPhasePropertyChanged;
            this.RunPhases.Remove(viewModel);
            viewModel.Deactivate();
        }

        /// <summary>
        /// Clears all RunPhases from the RunProfile.
        /// </summary>
        public void ClearRunPhases()
        {
            // Iterates over a ToList copy, because DeleteRunPhase removes from RunPhases and
            // changing a collection while enumerating it throws.
            foreach (IRunPhaseViewModel runphase in this.RunPhases.ToList())
            {
                this.DeleteRunPhase(runphase);
            }

            // Validation runs once after all deletes. With no phases left, ValidateRunPhases
            // reports an empty profile, so HasValidationErrors becomes true.
            this.UpdateValidationErrors();
        }

        /// <summary>
        /// renames all run phases.
        /// </summary>
        private void ReNamePhases()
        {
            // Names are computed from the object model list and looked up per phase by its
            // RunPhase, so each view model's RunPhase must be a key of the returned map.
            var eponym = this.Container.Resolve<IAcquisitionsEponym>();
            var runPhaseNames = eponym.GetRunPhasesNames(this.ObjectModelRunPhases, false);
            foreach (var runPhase in this.RunPhases)
            {
                runPhase.HeaderText = runPhaseNames[runPhase.RunPhase];
            }

            // Publishes an empty argument to tell listeners that phase names changed.
            this.eventAggregator.GetEvent<RunPhaseRenamedEvent>().Publish(EmptyEventArgument.Empty);
        }

        /// <summary>
        /// reviews the order of the run phases. Links the first step of each run phase
        /// to the last step of the preceding run phase.
        /// </summary>
        private void ReWirePhases()
        {
            // The first phase in RunPhases gets a null predecessor; each later phase gets the last
            // temperature step of the phase before it.
            ITemperatureStepViewModel prevViewModel = null;
            foreach (var rp in this.RunPhases)
            {
                switch (rp.RunPhaseType)
                {
                    case RunPhaseTypes.Hold:
                        var holdViewModel = rp.PhaseContentViewModel as IHoldViewModel;
                        holdViewModel.Predecessor = prevViewModel;
                        prevViewModel = holdViewModel;
                        break;

                    // All three cycling types are wired the same way. Example: [Hold,
                    // Cycling(A,B), Melt] gives A the hold as its predecessor, and the melt's
                    // pre-melt step gets B.
                    case RunPhaseTypes.Cycling:
                    case RunPhaseTypes.CyclingTwoSteps:
                    case RunPhaseTypes.CyclingThreeSteps:
                        var cycleViewModel = rp.PhaseContentViewModel as ICycleViewModel;
                        // Indexing at 0 requires at least one step; AddRunPhase and
                        // UpdateCyclingCollection keep cyclings at two or more steps.
                        cycleViewModel.TemperatureSteps[0].Predecessor = prevViewModel;
                        prevViewModel = cycleViewModel.TemperatureSteps.LastOrDefault();
                        break;

                    case RunPhaseTypes.Hrm:
                    case RunPhaseTypes.Hybrid:
                    case RunPhaseTypes.HybridHrm:
                    case RunPhaseTypes.Melt:
                        // The pre-melt part receives the incoming predecessor; the ramp part
                        // becomes the predecessor of the following phase.
                        var meltHybViewModel = rp.PhaseContentViewModel as IMeltHybViewModel;
                        meltHybViewModel.PreMeltViewModel.Predecessor = prevViewModel;
                        prevViewModel = meltHybViewModel.RampViewModel;
                        break;
                }
            }
        }

        /// <summary>
        /// renames the experiment's acquisitions.
        /// </summary>
        public void UpdateAcquisitionNames()
        {
            // Resolves the naming service on each call and lets it rename acquisitions across the
            // whole object model list.
            var eponym = this.Container.Resolve<IAcquisitionsEponym>();
            eponym.RenameAcquisitionsInRunProfile(this.ObjectModelRunPhases);
        }

        /// <summary>
        /// The run phase property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void RunPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of a phase's HasValidationErrors causes revalidation; other property
            // changes of phases are ignored here.
            if (e.PropertyName.Equals("HasValidationErrors"))
            {
                this.UpdateValidationErrors();
            }
        }

        /// <summary>
        /// gets a value indicating whether verification should be conducted at all.
        /// </summary>
        /// <returns>true if verification rules are active.</returns>
        protected override bool IsValidationActive()
        {
            // Always true, so Validate in UpdateValidationErrors always evaluates the rules,
            // including ValidateRunPhases.
            return true;
        }

        /// <summary>
        /// Verifies all validation rules.
        /// </summary>
        protected void UpdateValidationErrors()
        {
            // Both a null result and an empty result count as valid; one or more entries set
            // HasValidationErrors to true.
            var validationResult = this.Validate();
            this.HasValidationErrors = validationResult != null && validationResult.Count > 0;
        }

        /// <summary>
        /// A self validation verification.
        /// </summary>
        /// <param name="validationResults">The validation result to be filled.</param>
        [SelfValidation]
        public void ValidateRunPhases(ValidationResults validationResults)
        {
            // An empty profile gives a single error, keyed to "RunPhases", and stops; no per-phase
            // validation runs.
            if (this.RunPhases.Count == 0)
            {
                var valresult = new ValidationResult(new RalsatraMessage(ErrorMessages.RunPhaseEditor_RunProfileMustNotBeEmpty), null, "RunPhases", null, null);
                validationResults.AddResult(valresult);
                return;
            }

            foreach (var runPhase in this.RunPhases)
            {
                // Only phases that derive from ValidationBase add results; every result of each
                // such phase is copied, so the editor is invalid if any phase has an error.
                var validated = runPhase as ValidationBase;
                if (validated != null)
                {
                    validationResults.AddAllResults(validated.Validate());
                }
            }
        }
    }
}
#pragma warning restore 1591
