using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

// Declared under the namespace of the crosstalk containers compiled here from Dalsario.TargetDetectionPlugin's Common folder
// (CrosstalkPairContainer, IContainerPropertyChangedListener): Dalsario.Common's ILoadCompensationFactorsViewModel and
// Dalsario.TargetDetectionPlugin's LoadCompensationFactorsViewModel both use it there, and no first-commit file of that namespace holds it.
namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// A channel pair with its compensation factor, offered for selection. IsEnabled, Factor and Tooltip are
    /// fixed at construction; only IsSelected changes, and each change is reported to the listener.
    /// </summary>
    public class SelectableCrosstalkPairContainer : CrosstalkPairContainer
    {
        private readonly IContainerPropertyChangedListener containerChangedListener;
        private bool isSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectableCrosstalkPairContainer"/> class.
        /// </summary>
        /// <param name="listener">Told about each change of <see cref="IsSelected"/>.</param>
        /// <param name="affectedChannel">The affected channel.</param>
        /// <param name="originChannel">The origin channel.</param>
        /// <param name="isEnabled">Whether the pair can be selected.</param>
        /// <param name="factor">The compensation factor.</param>
        public SelectableCrosstalkPairContainer(IContainerPropertyChangedListener listener, Channel affectedChannel, Channel originChannel,
            bool isEnabled, double factor)
            : base(affectedChannel, originChannel)
        {
            this.containerChangedListener = listener;
            this.IsEnabled = isEnabled;
            this.Factor = factor;

            // Only a disabled pair explains itself.
            if (!isEnabled)
            {
                this.Tooltip = Messages.SelectableCrosstalkPairContainer_Disable_tooltip;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pair is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.containerChangedListener.NotifyPropertyChanged("IsSelected");
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the pair can be selected.
        /// </summary>
        public bool IsEnabled { get; private set; }

        /// <summary>
        /// Gets the compensation factor.
        /// </summary>
        public double Factor { get; private set; }

        /// <summary>
        /// Gets the tooltip of a disabled pair (null for an enabled one).
        /// </summary>
        public string Tooltip { get; private set; }
    }
}
