/*
 * Backs the wizard page where each tube position gets its assay assignment and sample type. Rows
 * come from the wizard controller as temporary assignment records, and each record is wrapped in a
 * container inside AssayAssignmentManipulationContainer. OnPrepare subscribes to data-changed,
 * template and rotor events, and OnRelease unsubscribes from them. Data changes refresh the
 * matching rows in place and re-notify IsPageValid. Template or rotor changes rebuild every row.
 * The isAlreadyOnDisplay flag is shared by these paths and decides whether IsPageValid checks the
 * rows at all.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common;
using Dalsario.TargetDetectionPlugin.Common.Events;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.ContainerObject;
using Dalsario.TargetDetectionPlugin.DataTypes;
using Dalsario.TargetDetectionPlugin.Events;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Resources;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;
using Dalsario.TargetDetectionPlugin.Wizard.DataTypes;
using Dalsario.TargetDetectionPlugin.Wizard.Events;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    public class TargetDetectionAssayAssignmentPageViewModel : DalsarioFixedPageViewModelBase, ITargetDetectionAssayAssignmentPageViewModel
    {
        private readonly IEventAggregator eventAggregator;
        private readonly ITargetDetectionWizardController wizardController;
        private readonly ObservableCollection<SampleType> sampleTypes;
        /// <summary>
        /// Turns validation on in IsPageValid. It is set true on activation, or during prepare for
        /// an existing experiment, and reset to false when the template or rotor changes.
        /// </summary>
        private bool isAlreadyOnDisplay;
        private AssayAssignmentManipulationContainer assayAssignmentManipulationContainer;
        
        public TargetDetectionAssayAssignmentPageViewModel(IUnityContainer container, IEventAggregator eventAggregator, ITargetDetectionWizardController wizardController) : base(container, eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            this.wizardController = wizardController;
            sampleTypes = new ObservableCollection<SampleType>();
            // This container owns the AssayAssignments collection that Containers, IsPageValid and
            // the event handlers all read, so it must exist before any of them runs.
            AssayAssignmentManipulationContainer = new AssayAssignmentManipulationContainer(wizardController);
            CreateLocalCommands();
            DisplayName = Labels.Wizard_AssayAssignment_Step_Name_lbl;
        }
        
        public override bool CanNavigateDirectlyToPage { get { return false; } }
        
        public override string StepLabel { get { return Labels.Wizard_AssayAssignment_Step_Name_lbl; } }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            // With an existing experiment the rows are loaded and validated right away instead of
            // waiting for activation.
            if (wizardController.UseExistingExperiment)
            {
                LoadAssayAssignments();
                if (wizardController.UseExistingExperiment)
                {
                    isAlreadyOnDisplay = true;
                }
                OnPropertyChanged(() => IsPageValid);
            }
            // The last argument keeps only a weak reference to the handler, and the filter drops
            // events from other wizard controllers. The template event below has no such filter.
            eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Subscribe(OnAssayAssignmentDataChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == wizardController.UniqueId);
            eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Subscribe(OnTemplateChanged);
            eventAggregator.GetEvent<WizardQdefRotorChangedEvent>().Subscribe(OnRotorChanged, ThreadOption.PublisherThread, false, args => args.ControllerId == wizardController.UniqueId);

            // AddRange appends, so every OnPrepare call adds the full set of enum values to
            // whatever the collection already holds.
            LoadSampleTypes();
        }
        
        protected override void OnActivate()
        {
            base.OnActivate();
            // Once the page is shown, validity depends on the row entities, so IsPageValid is
            // raised again and the container refreshes its assay data.
            isAlreadyOnDisplay = true;
            OnPropertyChanged(() => IsPageValid);
            AssayAssignmentManipulationContainer.OnAssaysChanged();
        }

        protected override void OnRelease()
        {
            eventAggregator.GetEvent<WizardAnalysisDataChangedEvent>().Unsubscribe(OnAssayAssignmentDataChanged);
            eventAggregator.GetEvent<TargetDetectionSelectedTemplateChangedEvent>().Unsubscribe(OnTemplateChanged);
            eventAggregator.GetEvent<WizardQdefRotorChangedEvent>().Unsubscribe(OnRotorChanged);
            // TargetAndAssaysDataLocked stays true only while base.OnRelease runs and is false
            // again once it returns.
            wizardController.TargetAndAssaysDataLocked = true;
            base.OnRelease();
            wizardController.TargetAndAssaysDataLocked = false;
        }
      
        public bool IsNotEditable
        {
            get { return wizardController.UseExistingExperiment; }
        }

        public ITargetDetectionWizardController WizardController
        {
            get { return wizardController; }
        }

        public AssayAssignmentManipulationContainer AssayAssignmentManipulationContainer
        {
            get { return assayAssignmentManipulationContainer; }
            private set { assayAssignmentManipulationContainer = value; }
        }

        /// <summary>
        /// Exposes the assignment row containers to the base page class.
        /// </summary>
        protected override IEnumerable<ContainerBase> Containers
        {
            get { return AssayAssignmentManipulationContainer.AssayAssignments; }
        }

        public ObservableCollection<SampleType> SampleTypes
        {
            get { return sampleTypes; }
        }

        public bool IsPageValid
        {
            get
            {
                // Before first display the page counts as valid. After that, a single invalid
                // entity in any row makes it invalid. An empty row collection passes All and is
                // valid.
                return !isAlreadyOnDisplay || AssayAssignmentManipulationContainer.AssayAssignments.All(x => x.Entities.All(y => y.IsValid()));
            }
        }

        /// <summary>
        /// Checks each changed object against three independent type tests (not else-if), so one
        /// object can trigger several refreshes.
        /// </summary>
        private void OnAssayAssignmentDataChanged(WizardAnalysisDataChangedEventArgs args)
        {            
            foreach (var dataChangedObject in args.DataChangedObjects)
            {
                if (dataChangedObject.Entity is AssayAssignment)
                {
                    AssayAssignment assayAssignment = (AssayAssignment) dataChangedObject.Entity;
                    // Runs for any operation on an AssayAssignment, including ones that are not
                    // updates, before rows are matched by tube position.
                    AssayAssignmentManipulationContainer.UpdateAssayContainers();
                    if (dataChangedObject.Operation == DataChangedOperation.Updated)
                    {
                        foreach (AssayAssignmentContainer localAssayAssignmentContainer in AssayAssignmentManipulationContainer.AssayAssignments)
                        {
                            // Every row at the same tube position receives the changed property
                            // names so its bindings refresh.
                            if (localAssayAssignmentContainer.TubePosition == assayAssignment.TubePosition)
                            {
                                localAssayAssignmentContainer.RaisePropertyChanged(dataChangedObject.Parameters);
                            }
                        }
                        OnPropertyChanged(() => IsPageValid);
                    }
                }

                // Changes to temporary assignment records are handled only when the operation is
                // Updated.
                if (dataChangedObject.Entity is TemporaryAssayAssignmentInformation && (dataChangedObject.Operation == DataChangedOperation.Updated))
                {
                    TemporaryAssayAssignmentInformation assayAssignment = dataChangedObject.Entity as TemporaryAssayAssignmentInformation;
                    foreach (AssayAssignmentContainer localAssayAssignmentContainer in AssayAssignmentManipulationContainer.AssayAssignments)
                    {
                        if ((localAssayAssignmentContainer.TubePosition == assayAssignment.TubePosition))
                        {
                            localAssayAssignmentContainer.RaisePropertyChanged(dataChangedObject.Parameters);
                        }
                    }
                    OnPropertyChanged(() => IsPageValid);
                }

                if (dataChangedObject.Entity is Assay)
                {
                    Assay assay = dataChangedObject.Entity as Assay;
                    if (dataChangedObject.Operation == DataChangedOperation.Updated)
                    {
                        // A change to an assay's name re-raises AssayName on every row whose
                        // assignment lists that assay. Rows without an assignment are skipped.
                        if (dataChangedObject.Parameters.Contains(PropertyHelper.GetPropertyName<Assay>(x => x.Name)))
                        {
                            foreach (AssayAssignmentContainer localAssayAssignmentContainer in AssayAssignmentManipulationContainer.AssayAssignments)
                            {
                                if (localAssayAssignmentContainer.AssayAssignment != null && localAssayAssignmentContainer.AssayAssignment.AssociatedAssays.Contains(assay))
                                {
                                    var list = new List<string> { "AssayName" };
                                    localAssayAssignmentContainer.RaisePropertyChanged(list);
                                }
                            }
                        }
                        // A change to the assay's targets also raises AssayName. If both
                        // properties change together, the notification goes out twice.
                        if (dataChangedObject.Parameters.Contains(PropertyHelper.GetPropertyName<Assay>(x => x.Targets)))
                        {
                            foreach (AssayAssignmentContainer localAssayAssignmentContainer in AssayAssignmentManipulationContainer.AssayAssignments)
                            {
                                if (localAssayAssignmentContainer.AssayAssignment != null && localAssayAssignmentContainer.AssayAssignment.AssociatedAssays.Contains(assay))
                                {
                                    var list = new List<string> { "AssayName" };
                                    localAssayAssignmentContainer.RaisePropertyChanged(list);
                                }
                            }
                        }
                    }
                    // Raised for every assay operation, not only for updates.
                    OnPropertyChanged(() => IsPageValid);
                }
            }
        }

        private void OnRotorChanged(WizardQdefRotorChangedEventArgs eventArgs)
        {
            // A rotor change gets the same handling as a template change: validation is reset and
            // the rows are rebuilt.
            OnTemplateChanged(EmptyEventArgument.Empty);
        }

        private void OnTemplateChanged(EmptyEventArgument emptyEventArgument)
        {
            // The flag is cleared before reloading, so IsPageValid reports true while the rows are
            // rebuilt and until the page is activated again.
            isAlreadyOnDisplay = false;
            OnPropertyChanged(() => IsPageValid);
            LoadAssayAssignments();
        }
        
        private void LoadAssayAssignments()
        {
            // Throws away every existing row container and builds a new one for each record the
            // controller returns now. For example, three records give exactly three rows.
            AssayAssignmentManipulationContainer.AssayAssignments.Clear();
            IList<TemporaryAssayAssignmentInformation> assayAssignmentInformation = wizardController.GetTemporaryAssayAssignmentsInfo();
            foreach (var assayAssignment in assayAssignmentInformation)
            {
                var localAssayAssignmentContainer = new AssayAssignmentContainer(wizardController, assayAssignment);
                AssayAssignmentManipulationContainer.AssayAssignments.Add(localAssayAssignmentContainer);
            }
        }
        
        private void LoadSampleTypes()
        {
            // Enum.GetValues returns every SampleType member, and the cast gives a typed array for
            // AddRange.
            sampleTypes.AddRange((SampleType[])Enum.GetValues(typeof(SampleType)));
        }

        public void ChangeSampleType(SampleType sampleType)
        {
            // Applies the sample type only to the currently selected rows. With no selection,
            // nothing changes.
            foreach (var selectedAssayAssignment in AssayAssignmentManipulationContainer.SelectedAssayAssignments)
            {
                selectedAssayAssignment.SampleType = sampleType;
            }
        }

        public void ValidateDataGridHelperPropertyChanged(TemporaryAssayAssignmentInformation temporaryAssayAssignmentInformation)
        {
            // Passes the edited record to the controller, which updates its sample type after a
            // name change.
            wizardController.UpdateSampleTypeAfterNameChange(temporaryAssayAssignmentInformation);            
        }
        
        public ICommand ChangeSampleTypeCommand { get; private set; }
                
        private void CreateLocalCommands()
        {
            // The command's SampleType parameter is passed straight to ChangeSampleType.
            ChangeSampleTypeCommand = new RalsatraParameterCommand<SampleType>(this, ChangeSampleType);
        }     
    }
}
