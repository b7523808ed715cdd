namespace Dalsario.Controls.RunPhaseControl
{
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Dalsario.Infrastructure.Interfaces;

    /// <summary>
    /// Construction of the acquisitions dialog.
    /// </summary>
    public partial class AcquisitionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsViewModel"/> class: offers the
        /// channels available to the experiment (system, custom and experiment channels of the
        /// channel controller), which ShowDialog then marks and restricts.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        public AcquisitionsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container, dispatcher, componentDispatcher)
        {
            this.CreateLocalCommands();
            foreach (var channel in container.Resolve<IChannelController>().GetAvailableChannels())
            {
                var selectableChannel = new SelectableChannel(channel);
                selectableChannel.PropertyChanged += this.SelectableChannel_PropertyChanged;
                this._channels.Add(selectableChannel);
            }
        }
    }
}
