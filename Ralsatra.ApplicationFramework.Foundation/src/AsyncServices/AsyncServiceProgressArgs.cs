using System.Diagnostics.CodeAnalysis;
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
  /// <summary>
  /// Arguments that are published with the <see cref="AsyncServiceProgressEvent{T}"/>.
  /// </summary>
  /// <seealso cref="AsyncServiceProgressEvent{T}"/>
  [SuppressMessage("Microsoft.Naming", "CA1711", Justification = "JD: It is intended to end this base class for async services event args with the EventArgs suffix.")]
  public class AsyncServiceProgressArgs
  {
    /// <summary>
    /// The percentage is stored exactly as given; no range is enforced, so values below zero or
    /// above one hundred pass through unchanged.
    /// </summary>
    private readonly int m_ProgressPercentage;
    /// <summary>
    /// The handle may be null; equality against other handles then always yields false through the
    /// handle's own operators.
    /// </summary>
    private readonly ServiceHandle m_Handle;

    /// <summary>
    /// Initializes a new instance of the <see cref="AsyncServiceProgressArgs" /> class.
    /// </summary>
    /// <param name="progressPercentage">The percentage of the completed work.</param>
    /// <param name="handle">A unique identifier of the service publishing the event.</param>
    public AsyncServiceProgressArgs(int progressPercentage, ServiceHandle handle)
    {
      m_Handle = handle;
      // Both fields are readonly, so an instance cannot change after publication and may be shared
      // across subscribers.
      m_ProgressPercentage = progressPercentage;
    }

    /// <summary>
    /// Gets the the percentage of the completed work.
    /// </summary>
    /// <value>The progress percentage.</value>
    public int ProgressPercentage
    {
      get { return m_ProgressPercentage; }
    }

    /// <summary>
    /// Gets a unique identifier of the service publishing the event.
    /// </summary>
    /// <value>A unique identifier of the service publishing the event.</value>
    public ServiceHandle Handle
    {
      get { return m_Handle; }
    }
  }
}
