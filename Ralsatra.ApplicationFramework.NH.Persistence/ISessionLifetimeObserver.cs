using System;
using NHibernate;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// Handles the end of a session's life.
    /// </summary>
    /// <param name="sender">The object that closed the session.</param>
    /// <param name="e">The event data naming the session.</param>
    public delegate void SessionLifetimeEventHandler(object sender, SessionLifetimeEventArgs e);

    /// <summary>
    /// Tells about the sessions that an object opens and closes.
    /// </summary>
    public interface ISessionLifetimeObserver
    {
        /// <summary>
        /// Raised when a session is about to be closed by its owner.
        /// </summary>
        event SessionLifetimeEventHandler SessionTerminated;
    }

    /// <summary>
    /// Event data naming a session.
    /// </summary>
    public class SessionLifetimeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionLifetimeEventArgs"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public SessionLifetimeEventArgs(ISession session)
        {
            this.Session = session;
        }

        /// <summary>
        /// Gets the session.
        /// </summary>
        public ISession Session { get; private set; }
    }
}
