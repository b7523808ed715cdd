// Stand-in for Prism 2 (Microsoft.Practices.Composite): the thread a subscriber is called on, written from this program's calls.
namespace Microsoft.Practices.Composite.Events
{
    /// <summary>
    /// The thread on which a subscriber of an event is called.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>On the thread that publishes the event.</summary>
        PublisherThread,

        /// <summary>On the UI thread, through its dispatcher.</summary>
        UIThread,

        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread
    }
}
