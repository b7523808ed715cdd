namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
  /// <summary>
  /// Generic Implementation of a completed event, where the completion argument is a
  /// type of <see cref="AsyncServiceCompletedArgs"/>.
  /// </summary>
  /// <typeparam name="T">A class type derived from <see cref="AsyncServiceCompletedArgs" />.</typeparam>
  public class AsyncServiceCompletedEvent<T> :
    Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<T>
    where T : AsyncServiceCompletedArgs
  {
  }
}
