/*
 * Wraps a Target as a selectable item whose Target property raises change notices for both itself
 * and the derived TargetName, so bound views refresh the shown name when the target is swapped.
 */
namespace Dalsario.GeneExpressionPlugin.ObjectModel.DataTypes
{
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    public class GeneExpressionSelectableTarget : SelectableTarget
    {
        /// <summary>
        /// The associated Target object.
        /// </summary>
        private Target target;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="target">Target object</param>
        public GeneExpressionSelectableTarget(Target target) : base(target)
        {
        }

        /// <summary>
        /// Gets or sets the associated Target object.
        /// </summary>
        public override Target Target
        {
            get
            {
                return this.target;
            }

            set
            {
                // Assigning the same target again raises no notifications.
                if (this.target != value)
                {
                    this.target = value;
                    this.OnPropertyChanged("Target");
                    // TargetName has no setter and reads through Target, so its change notice has
                    // to be raised here.
                    this.OnPropertyChanged("TargetName");
                }
            }
        }

        public string TargetName
        {
            get { return this.Target.Name; }
        }
    }
}
