namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Internationalization;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Used to contain target and Efficiency info for GUI.
    /// </summary>
    [HasSelfValidation]
    public class TargetEfficiencyContainer : ObjectModelBase
    {
        /// <summary>
        /// The target.
        /// </summary>
        private readonly Target target;

        /// <summary>
        /// The efficiency percentage field.
        /// </summary>
        private double? efficiencyPercentage;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetEfficiencyContainer"/> class.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        public TargetEfficiencyContainer(Target target)
        {
            this.target = target;
        }

        /// <summary>
        /// Gets the target.
        /// </summary>
        public Target Target
        {
            get
            {
                return this.target;
            }
        }

        /// <summary>
        /// Gets the target type.
        /// </summary>
        public TargetType TargetType
        {
            get
            {
                return this.target.TargetType;
            }
        }

        /// <summary>
        /// Gets or sets the efficiency percentage.
        /// </summary>
        public double? EfficiencyPercentage
        {
            get
            {
                return this.efficiencyPercentage;
            }
            
            set
            {
                // Raises the change event only on a real change; null and a number count as
                // different values.
                if (this.efficiencyPercentage != value)
                {
                    this.efficiencyPercentage = value;
                    this.OnPropertyChanged("EfficiencyPercentage");
                }
            }
        }

        /// <summary>
        /// The deep clone.
        /// </summary>
        /// <returns>
        /// The <see cref="TargetEfficiencyContainer"/>.
        /// </returns>
        public TargetEfficiencyContainer DeepClone()
        {
            // The copy is made by the base class Clone, and whether it copies deeply depends on
            // that method.
            return (TargetEfficiencyContainer)this.Clone();
        }

        /// <summary>
        /// Used to create a deep clone of the target efficiency container without persistence
        /// information.
        /// </summary>
        /// <returns>
        /// A cloned <see cref="TargetEfficiencyContainer"/> instance. 
        /// </returns>
        public TargetEfficiencyContainer DeepCloneWithoutPersistenceInformation()
        {
            // Like DeepClone, but built through the base method that leaves out persistence
            // information, so the copy can be saved as a new item.
            return (TargetEfficiencyContainer)this.CloneWithoutPersistenceInformation();
        }
    }
}
