namespace Dalsario.Infrastructure.Utility
{
    using System.Threading;

    /// <summary>
    /// Hands out ids that are unique within the running application, e.g. for the controllers
    /// whose events carry the id of their sender.
    /// </summary>
    public static class IdGenerator
    {
        /// <summary>
        /// The last id handed out.
        /// </summary>
        private static int lastId;

        /// <summary>
        /// Gets a new id; the ids count up from 1 and are safe to take from several threads.
        /// </summary>
        /// <returns>The id.</returns>
        public static int GetUniqueId()
        {
            return Interlocked.Increment(ref lastId);
        }
    }
}
