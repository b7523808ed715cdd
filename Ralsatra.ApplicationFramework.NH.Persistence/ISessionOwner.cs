using NHibernate;

namespace Ralsatra.ApplicationFramework.NH.Persistence
{
    /// <summary>
    /// An object that opened an NHibernate session and is responsible for closing it.
    /// </summary>
    public interface ISessionOwner
    {
        /// <summary>
        /// Gets the session owned by this object.
        /// </summary>
        ISession ManagedSession { get; }
    }
}
