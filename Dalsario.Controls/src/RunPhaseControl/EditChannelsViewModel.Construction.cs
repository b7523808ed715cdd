namespace Dalsario.Controls.RunPhaseControl
{
    using System.Collections.ObjectModel;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Construction of the channels dialog.
    /// </summary>
    public partial class EditChannelsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditChannelsViewModel"/> class: reads the
        /// emitters, detectors and channels from the channel controller.
        /// </summary>
        /// <param name="container">The Unity container.</param>
        /// <param name="dispatcher">The dispatcher.</param>
        /// <param name="componentDispatcher">The component dispatcher.</param>
        /// <param name="channelController">The channel controller.</param>
        public EditChannelsViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, IChannelController channelController)
            : base(container, dispatcher, componentDispatcher)
        {
            this.channelControllerService = channelController;
            this.emitters = new ObservableCollection<Emitter>();
            this.detectors = new ObservableCollection<Detector>();
            this.customChannels = new ObservableCollection<SelectableCustomChannel>();
            this.systemChannels = new ObservableCollection<SystemChannel>();
            this.availableExperimentChannels = new ObservableCollection<Channel>();
            this.isEditable = true;
            this.CreateLocalCommands();
            this.UpdateTheCollectionsAndMakeRegistration();
        }
    }
}
