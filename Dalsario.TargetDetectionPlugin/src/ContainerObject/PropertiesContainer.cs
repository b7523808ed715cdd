namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;

    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;

    /// <summary>
    /// Assay assignment container links an assay to its corresponding selected (global) assignments
    /// to initialize, disable and add/remove assay with those assignments to the experiment if need be
    /// (for view model purpose mostly)
    /// </summary>
    public class AssayAssignmentAssayContainer : ContainerBase
    {
        #region Fields

        /// <summary>
        /// Determines whether this instance is selected
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Determines whether this instance is enabled
        /// </summary>
        private bool isEnabled;

        /// <summary>
        /// Contains the assigned <see cref="AssayAssignmentContainer"/>
        /// </summary>
        private readonly ObservableCollection<AssayAssignmentContainer> assignmentContainers;

        /// <summary>
        /// Represents the target detection wizard controller
        /// </summary>
        private readonly ITargetDetectionWizardController targetDetectionWizardController;

        /// <summary>
        /// Gets the assay
        /// </summary>
        private Assay assay;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssayAssignmentAssayContainer"/> class.
        /// </summary>
        /// <param name="targetDetectionWizardController">
        /// The target detection wizard controller.
        /// </param>
        /// <param name="assay">
        /// The assay to use.
        /// </param>
        /// <param name="selectedAssignments">
        /// The corresponding selected assignments.
        /// </param>
        public AssayAssignmentAssayContainer(ITargetDetectionWizardController targetDetectionWizardController, Assay assay, ObservableCollection<AssayAssignmentContainer> selectedAssignments)
        {
            this.targetDetectionWizardController = targetDetectionWizardController;
            // The collection is kept by reference, so changes the caller makes to it later affect
            // which assignments are added or removed on selection.
            this.assignmentContainers = selectedAssignments;

            // No validation is run here, unlike AssayAssignmentContainer, so no entity messages
            // are shown until UpdateValidation or RaisePropertyChanged is called.
            this.Assay = assay;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the assay
        /// </summary>
        public Assay Assay
        {
            get
            {
                return this.assay;
            }

            private set
            {
                this.assay = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                    // Setting the same value again does nothing, so assignments are never added or
                    // removed twice for one change.
                    if (this.isSelected != value)
                    {
                        this.isSelected = value;
                        if (value)
                        {
                            // Assign all assay assignments which use this very assay to global assay assignment pool
                            foreach (var assayAssignment in this.assignmentContainers)
                            {
                                // Each assignment in the collection is registered with the
                                // controller for this assay when it is selected.
                                this.targetDetectionWizardController.AddAssayAssignment(assayAssignment.TemporaryAssayAssignmentInformation, this.Assay);
                            }
                        }
                        else
                        {
                            // Remove all assay assignments which use this very assay from global assay assignment pool
                            foreach (var assayAssignment in this.assignmentContainers)
                            {
                                // Deselecting removes the same assignments that selecting added,
                                // as long as the collection has not changed in between.
                                this.targetDetectionWizardController.RemoveAssayAssignment(assayAssignment.TemporaryAssayAssignmentInformation, this.Assay);
                            }
                        }

                        this.OnPropertyChanged("IsSelected");
                    }
                }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                if (this.isEnabled != value)
                {
                    this.isEnabled = value;
                    this.OnPropertyChanged("IsEnabled");
                }
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Initializes the selection state 
        /// </summary>
        /// <param name="initialSelection">A value indicating whether the assay is initially selected</param>
        public void Initialize(bool initialSelection)
        {
            // Writes the field directly to bypass the IsSelected setter, so setting the initial
            // state does not add or remove any assignments with the controller.
            this.isSelected = initialSelection;
            this.OnPropertyChanged("IsSelected");
        }
        #endregion

        #region Public override members

        /// <summary>
        /// Gets list of <see cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/> entities which map the properties of the VM-classes to the entity properties
        /// </summary>
        public override System.Collections.Generic.IList<Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase> Entities
        {
            get
            {
                var entities = new System.Collections.Generic.List<Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase>();
                // The assay is the only entity validated for this container.
                entities.Add(this.Assay);

                return entities;
            }
        }
        #endregion
    }

    /// <summary>
    /// Assay assignment container wraps the temporary assay assignment information of the view model in order to work as a 
    /// validation container
    /// </summary>
    public class AssayAssignmentContainer : ContainerBase
    {
        #region Fields

        /// <summary>
        /// Represents the target detection wizard controller
        /// </summary>
        private readonly ITargetDetectionWizardController targetDetectionWizardController;

        /// <summary>
        /// Backing field for TemporaryAssayAssignmentInformation
        /// </summary>
        private readonly TemporaryAssayAssignmentInformation temporaryAssayAssignmentInformation;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="AssayAssignmentContainer"/> using the <see cref="TemporaryAssayAssignmentInformation" />
        /// as a base for all properties.
        /// </summary>
        /// <param name="wizardController">The wizard controller.</param>
        /// <param name="temporaryInfo">The temporary information.</param>
        public AssayAssignmentContainer(ITargetDetectionWizardController wizardController, TemporaryAssayAssignmentInformation temporaryInfo)
        {
            this.targetDetectionWizardController = wizardController;
            this.temporaryAssayAssignmentInformation = temporaryInfo;

            // Runs at construction so entity errors show as soon as the row appears.
            this.UpdateValidation();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the assay assignment
        /// </summary>
        public AssayAssignment AssayAssignment
        {
            get
            {
                return this.temporaryAssayAssignmentInformation.Assignment;
            }
        }

        /// <summary>
        /// Gets the temporary assay assignment information
        /// </summary>
        public TemporaryAssayAssignmentInformation TemporaryAssayAssignmentInformation
        {
            get
            {
                return this.temporaryAssayAssignmentInformation;
            }
        }

        /// <summary>
        /// Gets the tube position
        /// </summary>
        public int TubePosition
        {
            get { return this.temporaryAssayAssignmentInformation.TubePosition; }
        }

        /// <summary>
        /// Gets or sets the sample name
        /// </summary>
        public string SampleName
        {
            get
            {
                return this.temporaryAssayAssignmentInformation.SampleName;
            }

            set
            {
                // The setter does not write to the entity; it passes the change to the controller
                // keyed by tube position, and the getter reads back whatever the controller
                // stored.
                this.targetDetectionWizardController.SetTemporaryAssayAssignmentSampleName(this.temporaryAssayAssignmentInformation.TubePosition, value);
            }
        }

        /// <summary>
        /// Gets or sets the sample type
        /// </summary>
        public Dalsario.ObjectModel.Experiment.SampleType SampleType
        {
            get { return this.temporaryAssayAssignmentInformation.SampleType; }

            set
            {
                // Same as SampleName: the controller, keyed by tube position, owns the change.
                this.targetDetectionWizardController.SetTemporaryAssayAssignmentSampleType(this.temporaryAssayAssignmentInformation.TubePosition, value);
            }
        }

        /// <summary>
        /// Gets the assay assignment associated assays
        /// </summary>
        public string AssociatedAssays
        {
            get
            {
                var assay = this.temporaryAssayAssignmentInformation.Assignment;
                // With no assignment the text is empty rather than failing.
                if (assay == null)
                {
                    return string.Empty;
                }

                var stringBuilder = new StringBuilder();
                foreach (var currentAssay in assay.AssociatedAssays)
                {
                    // Items are compared by reference to the last item, so if the last assay also
                    // appears earlier, that earlier entry gets no separator; the collection is
                    // enumerated again for each item.
                    if (currentAssay != assay.AssociatedAssays.Last())
                    {
                        // Example: assays named A, B and C give "A" + separator + "B" + separator
                        // + "C", with no separator after the last name.
                        stringBuilder.Append(currentAssay.Name + Labels.CommaSeparator);
                    }
                    else
                    {
                        stringBuilder.Append(currentAssay.Name);
                    }
                }

                return stringBuilder.ToString();
            }
        }

        #endregion

        #region Public override members
        /// <summary>
        /// Gets list of <see cref="Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase"/> entities which map the properties of the VM-classes to the entity properties
        /// </summary>
        public override System.Collections.Generic.IList<Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase> Entities
        {
            // A new array is built on each call, holding only the temporary information record.
            get { return new Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase[] { this.temporaryAssayAssignmentInformation }; }
        }
        #endregion
    }
}
