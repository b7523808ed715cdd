namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.Cycler;

    /// <summary>
    /// Gives the default gains of the channels.
    /// </summary>
    public interface IDefaultChannelGainService
    {
        /// <summary>
        /// Gets the default gain of a channel.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <returns>The default gain.</returns>
        double GetDefaultGainValue(Channel channel);
    }
}
