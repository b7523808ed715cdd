using Dalsario.TargetDetectionPlugin.Common.Infrastructure.DataTypes;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Dalsario.TargetDetectionPlugin.Wizard.Controller;

namespace Dalsario.TargetDetectionPlugin.ContainerObject
{
    /// <summary>
    /// Wraps one target of an assay. Its checked state is passed on to the wizard controller.
    /// </summary>
    public class AssayGroupingTargetContainer : ContainerBase
    {
        #region Private Declaration

        private readonly ITargetDetectionWizardController m_TargetDetectionWizardController;

        private bool m_IsChecked;

        private bool m_IsEnabled;

        private Dalsario.ObjectModel.Experiment.Target m_Target;

        private Assay m_Assay;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="wizardController">The reference to the wizard controller.</param>
        /// <param name="assay">The assay to which the target belongs.</param>
        /// <param name="target">The target associated with this container.</param>
        public AssayGroupingTargetContainer(ITargetDetectionWizardController wizardController, Assay assay, Dalsario.ObjectModel.Experiment.Target target)
        {
            m_TargetDetectionWizardController = wizardController;
            // Fields are set directly here, so construction neither calls the controller nor
            // raises change events.
            m_IsChecked = false;
            m_IsEnabled = true;
            Assay = assay;
            Target = target;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the target to which this container is associated.
        /// </summary>
        public Dalsario.ObjectModel.Experiment.Target Target
        {
            get { return m_Target; }
            private set { m_Target = value; }
        }

        /// <summary>
        /// Gets the assay to which this target belongs.
        /// </summary>
        public Assay Assay
        {
            get { return m_Assay; }
            private set { m_Assay = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this container is checked or not.
        /// </summary>
        public bool IsChecked
        {
            get { return m_IsChecked; }
            set
            {
                // Assigning the current value does nothing: no controller call and no event.
                if (m_IsChecked != value)
                {
                    m_IsChecked = value;
                    // The controller is updated before the notification, so handlers of IsChecked
                    // already see the new state there.
                    m_TargetDetectionWizardController.SetTargetIsChecked(Assay, Target, value);
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this container is enabled or not.
        /// </summary>
        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set
            {
                // Enabled state is kept only here and is not passed to the controller.
                if (m_IsEnabled != value)
                {
                    m_IsEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public override System.Collections.Generic.IList<Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase> Entities
        {
            // Returns a new array on each read that holds only the target.
            get { return new Ralsatra.ApplicationFramework.Foundation.Model.ObjectModelBase[] { Target }; }
        }

        #endregion
    }
}
