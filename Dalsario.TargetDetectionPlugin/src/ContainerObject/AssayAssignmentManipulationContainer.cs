using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    /// <summary>
    /// Holds one container per assay in the target detection settings, plus the selected assay
    /// assignments, which is a single collection shared with every assay container.
    /// </summary>
    public class AssayAssignmentManipulationContainer
    {
        #region Private Declaration

        private readonly ITargetDetectionWizardController m_TargetDetectionWizardController;

        private ObservableCollection<AssayAssignmentAssayContainer> m_AssayAssignmentAssayContainers;

        private ObservableCollection<AssayAssignmentContainer> m_AssayAssignments;

        /// <summary>
        /// Assigned once in the constructor and handed by reference to each assay container, so it
        /// must never be replaced, only modified in place.
        /// </summary>
        private ObservableCollection<AssayAssignmentContainer> m_SelectedAssayAssignments;

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="targetDetectionWizardController">The reference to the wizard controller.</param>
        public AssayAssignmentManipulationContainer(ITargetDetectionWizardController targetDetectionWizardController)
        {
            m_TargetDetectionWizardController = targetDetectionWizardController;

            AssayAssignments = new ObservableCollection<AssayAssignmentContainer>();

            SelectedAssayAssignments = new ObservableCollection<AssayAssignmentContainer>();
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Gets the collection of the container of the Assay.
        /// </summary>
        public ObservableCollection<AssayAssignmentContainer> AssayAssignments
        {
            get { return m_AssayAssignments; }
            private set { m_AssayAssignments = value; }
        }

        /// <summary>
        /// Gets all assay assay containers.
        /// </summary>
        public ObservableCollection<AssayAssignmentAssayContainer> AssayAssignmentAssayContainers
        {
            get
            {
                // Built on first access from the controller's settings. Later changes to the
                // settings reach this list only through OnAssaysChanged.
                if (m_AssayAssignmentAssayContainers == null)
                {
                    m_AssayAssignmentAssayContainers = new ObservableCollection<AssayAssignmentAssayContainer>();

                    var assays = m_TargetDetectionWizardController.GetTargetDetectionSettings().Assays;
                    assays.ForEach(a => m_AssayAssignmentAssayContainers.Add(new AssayAssignmentAssayContainer(m_TargetDetectionWizardController, a, SelectedAssayAssignments)));
                }

                return m_AssayAssignmentAssayContainers;
            }
        }

        /// <summary>
        /// Gets the collection of the selected assay assignment containers.
        /// </summary>
        public ObservableCollection<AssayAssignmentContainer> SelectedAssayAssignments
        {
            get { return m_SelectedAssayAssignments; }
            private set { m_SelectedAssayAssignments = value; }
        }

        /// <summary>
        /// Gets the selected assay assignment container.
        /// </summary>
        public AssayAssignmentContainer SelectedAssayAssignmentContainer
        {
            // Only the first selected assignment decides checked state. Null when nothing is
            // selected.
            get { return SelectedAssayAssignments.Count > 0 ? SelectedAssayAssignments.First() : null; }
        }

        /// <summary>
        /// Gets a list of all the existing assays over all selected assay assignments.
        /// </summary>
        /// <returns>The list of assays</returns>
        private List<Assay> GetSelectedAssaysFromAssayAssignments()
        {
            // Use HashSet to optimize performance
            HashSet<Assay> selectedAssays = new HashSet<Assay>();

            // Get all assigns in the selected assay assignments
            this.SelectedAssayAssignments.ForEach(x =>
            {
                // Assignments without an AssayAssignment add nothing. The HashSet keeps an assay
                // shared by two assignments only once.
                if (null != x.AssayAssignment)
                    x.AssayAssignment.AssociatedAssays.ForEach(y => { selectedAssays.Add(y); });
            });

            // Return the list
            return selectedAssays.ToList();
        }

        /// <summary>
        /// Updates the assay containers.
        /// </summary>
        public void UpdateAssayContainers()
        {
            // Get all selected assays from assay assignments
            var assays = GetSelectedAssaysFromAssayAssignments();

            // Update checked state of all containers
            foreach (var container in AssayAssignmentAssayContainers)
            {
                // Update checked state            
                container.Initialize(SelectedAssayAssignmentContainer != null && SelectedAssayAssignmentContainer.AssayAssignment != null && SelectedAssayAssignmentContainer.AssayAssignment.AssociatedAssays.Contains(container.Assay));
            }

            // Update enabled state of all containers
            foreach (var container in AssayAssignmentAssayContainers)
            {
                // An assay stays selectable when it is compatible with every assay of the selected
                // assignments, or when it is itself selected. With no assays selected, All returns
                // true and every container is enabled.
                container.IsEnabled = assays.All(x => AreAssaysCompatible(x, container.Assay)) || container.IsSelected;
            }
        }

        /// <summary>
        /// To be called when the assays list in container has been changed.
        /// </summary>
        public void OnAssaysChanged()
        {
            // Snapshot taken so the live collection can be modified while this copy is enumerated.
            var currentList = AssayAssignmentAssayContainers.ToList();

            // Remove from the local list all items that are no longer in the new DataContext assays
            var settings = m_TargetDetectionWizardController.GetTargetDetectionSettings();
            // Iterates the snapshot, so removing from the live collection here does not break the
            // enumeration.
            foreach (var container in currentList.Where(x => settings.Assays.Contains(x.Assay) == false))
            {
                AssayAssignmentAssayContainers.Remove(container);
            }

            // Add to the the local list all items that are in the new DataContext assays but not in the local list
            foreach (var assay in settings.Assays.Where(x => currentList.All(y => y.Assay != x)))
            {
                AssayAssignmentAssayContainers.Add(new AssayAssignmentAssayContainer(m_TargetDetectionWizardController, assay, SelectedAssayAssignments));
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Gets if two assays are compatible together.
        /// </summary>
        /// <param name="assay1">The first assay.</param>
        /// <param name="assay2">The second assay.</param>
        /// <returns>true if two assays are compatible together.</returns>
        private bool AreAssaysCompatible(Assay assay1, Assay assay2)
        {
            // Incompatible when a target of the first assay shares an acquisition point with a
            // different target of the second. For example, A on point 3 against B on point 3 is
            // incompatible, while the same target A in both assays is not. An assay with no
            // targets is compatible with any assay.
            return assay1.Targets.All(target1 => !assay2.Targets.Any(target2 => target1 != target2 && target1.AcquisitionPointId == target2.AcquisitionPointId));
        }

        #endregion
    }
}
