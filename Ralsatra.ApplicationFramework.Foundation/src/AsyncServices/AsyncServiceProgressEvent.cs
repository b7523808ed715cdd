using Ralsatra.ApplicationFramework.Foundation.Logging;
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
  /// <summary>
  /// Generic implementation of a progress event, where the progress argument is a
  /// type of <see cref="AsyncServiceProgressArgs"/>.
  /// </summary>
  /// <typeparam name="T">A class type derived from <see cref="AsyncServiceProgressArgs" />.</typeparam>
  /// <seealso cref="AsyncServiceProgressArgs"/>
  public class AsyncServiceProgressEvent<T> :
    Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<T>
    where T : AsyncServiceProgressArgs
  {
    /// <summary>
    /// Progress events are published often, so publication logging is turned off for them;
    /// completed events keep the base class default.
    /// </summary>
    protected override RalsatraLogLevel LogLevelForPublication
    {
      get { return RalsatraLogLevel.None; }
    }
  }
}
