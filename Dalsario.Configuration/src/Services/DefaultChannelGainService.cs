namespace Dalsario.Configuration.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// The DefaultChannelGainService class.
    /// </summary>
    public class DefaultChannelGainService : IDefaultChannelGainService
    {
        #region Constants and Fields

        /// <summary>
        /// The fallback value
        /// </summary>
        private const double FallbackValue = 5;

        /// <summary>
        /// The unity container.
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The system channels repository.
        /// </summary>
        private readonly ISystemChannelRepository systemChannelsRepository;

        /// <summary>
        /// The custom channels repository.
        /// </summary>
        private readonly ICustomChannelRepository customChannelsRepository;

        /// <summary>
        /// The System channels.
        /// </summary>
        private IList<SystemChannel> systemChannels;

        /// <summary>
        /// The Custom channels.
        /// </summary>
        private IList<CustomChannel> customChannels;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultChannelGainService"/> class.
        /// </summary>
        /// <param name="container">The unity container</param>
        /// <param name="systemChannelsRepository">The system channels respository.</param>
        /// <param name="customChannelsRepository">The custom channels respository.</param>
        public DefaultChannelGainService(IUnityContainer container, ISystemChannelRepository systemChannelsRepository, ICustomChannelRepository customChannelsRepository)
        {
            this.container = container;
            this.systemChannelsRepository = systemChannelsRepository;
            this.customChannelsRepository = customChannelsRepository;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the System channels.
        /// </summary>
        public IList<SystemChannel> SystemChannels
        {
            get
            {
                // Loaded once and cached for the life of the service; later changes in the store
                // are not seen. A null repository leaves the list null, which GetDefaultGainValue
                // treats as no data.
                if (this.systemChannels == null && this.systemChannelsRepository != null)
                {
                    // A unit of work is opened only to give the repository a session for this
                    // read; no transaction is started.
                    using (this.container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        // ToList copies the rows so the cached list stays usable after the unit of
                        // work is disposed.
                        this.systemChannels = this.systemChannelsRepository.GetAll().ToList();
                    }
                }

                return this.systemChannels;
            }
        }

        /// <summary>
        /// Gets the Custom channels.
        /// </summary>
        public IList<CustomChannel> CustomChannels
        {
            get
            {
                // Cached the same way as SystemChannels and loaded on first use only.
                if (this.customChannels == null && this.customChannelsRepository != null)
                {
                    using (this.container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        this.customChannels = this.customChannelsRepository.GetAll().ToList();
                    }
                }

                return this.customChannels;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get default gain value for specified <paramref name="channel"/>.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <returns>Default gain value.</returns>
        public double GetDefaultGainValue(Channel channel)
        {
            // Reading either property here triggers its lazy load, so both lists may be fetched
            // even when only one is needed.
            if (channel != null && (this.SystemChannels != null || this.CustomChannels != null))
            {
                // The channel's runtime type picks which list is searched; a channel of any other
                // type falls through to the fallback.
                if (channel is SystemChannel)
                {
                    foreach (var item in this.SystemChannels)
                    {
                        // The first entry with the same detector and emitter wins; later
                        // duplicates are never consulted.
                        if (channel.HasSameDetectorAndEmitter(item))
                        {
                            return item.DefaultGain;
                        }
                    }
                }
                else if (channel is CustomChannel)
                {
                    foreach (var item in this.CustomChannels)
                    {
                        if (channel.HasSameDetectorAndEmitter(item))
                        {
                            return item.DefaultGain;
                        }
                    }
                }
            }

            // Returned for a null channel, no loaded lists, an unknown channel type or no matching
            // entry, so callers cannot tell a stored gain of 5 from a missing one.
            return FallbackValue;
        }

        #endregion
    }
}
