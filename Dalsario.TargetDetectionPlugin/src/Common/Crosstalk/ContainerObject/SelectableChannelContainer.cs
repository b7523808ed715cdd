using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// Gathers a <see cref="Channel"/> and its selectable property.
    /// </summary>
    public class SelectableChannelContainer : ObjectModelBase
    {
        private readonly Channel _channel;

        /// <summary>
        /// Each of the three flags below blocks selection on its own. IsSelectable is true only
        /// when all three are false.
        /// </summary>
        private bool _hasMultipleAcquisitions;
        private bool _differentCyclingStepSelected;
        private bool _sameChannelSelected;
        private string _tooltip;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectableChannelContainer"/> class.
        /// </summary>
        /// <param name="channel">The channel this container stores info from.</param>
        public SelectableChannelContainer(Channel channel)
        {
            this._channel = channel;
            this._differentCyclingStepSelected = false;
            this._tooltip = string.Empty;
        }

        /// <summary>
        /// Gets the channel to which this container is related.
        /// </summary>
        /// <value>The channel.</value>
        public Channel Channel
        {
            get { return this._channel; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SelectableChannelContainer"/> has multiple acquisitions.
        /// </summary>
        /// <value><c>true</c> if has multiple acquisitions; otherwise, <c>false</c>.</value>
        public bool HasMultipleAcquisitions
        {
            get
            {
                return this._hasMultipleAcquisitions;
            }

            set
            {
                if (this._hasMultipleAcquisitions != value)
                {
                    this._hasMultipleAcquisitions = value;
                    // The notification names IsSelectable, not this property, because bindings
                    // read the computed selectability. No event is raised for
                    // HasMultipleAcquisitions itself.
                    this.OnPropertyChanged("IsSelectable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a different cycling step has been selected.
        /// </summary>
        /// <value><c>true</c> if different cycling step selected; otherwise, <c>false</c>.</value>
        public bool DifferentCyclingStepSelected
        {
            get { return this._differentCyclingStepSelected; }
            // Unlike HasMultipleAcquisitions, this setter has no equality check, so IsSelectable
            // is notified even when the value does not change.
            set 
            { 
                this._differentCyclingStepSelected = value;
                this.OnPropertyChanged("IsSelectable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the same channel (normalization) has been selected.
        /// </summary>
        /// <value><c>true</c> if same channel selected; otherwise, <c>false</c>.</value>
        public bool SameChannelSelected
        {
            get { return this._sameChannelSelected; }
            // This setter also has no equality check, so it notifies IsSelectable on every
            // assignment.
            set 
            { 
                this._sameChannelSelected = value;
                this.OnPropertyChanged("IsSelectable");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this channel is selectable.
        /// </summary>
        /// <value><c>true</c> if this channel is selectable; otherwise, <c>false</c>.</value>
        public bool IsSelectable
        {
            // This value is computed and has no setter. It changes only through the three flag
            // setters, which raise its notification.
            get { return !this.HasMultipleAcquisitions && !this.DifferentCyclingStepSelected && !this.SameChannelSelected; }
        }

        /// <summary>
        /// Gets or sets the tooltip.
        /// </summary>
        /// <value>The tooltip.</value>
        public string Tooltip
        {
            get { return this._tooltip; }
            set 
            {
                if (this._tooltip != value)
                {
                    this._tooltip = value;
                    this.OnPropertyChanged("Tooltip");
                }
            }
        }
    }
}
