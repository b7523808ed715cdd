// Stand-in for the sign-in library's password history (Ralsatra.GalteLin / Ralsatra.MitavikAuth), held in memory as salted hashes.
using System.Collections.Generic;
using System.Linq;

namespace Ralsatra.MitavikAuth.Services
{
    /// <summary>
    /// Keeps the last <see cref="HistorySize"/> passwords of each user as salted hashes.
    /// </summary>
    public class PasswordHistoryService : IPasswordHistoryService
    {
        /// <summary>
        /// The kept passwords by user, newest last.
        /// </summary>
        private readonly Dictionary<string, List<KeyValuePair<byte[], byte[]>>> history = new Dictionary<string, List<KeyValuePair<byte[], byte[]>>>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordHistoryService"/> class keeping 5 passwords.
        /// </summary>
        public PasswordHistoryService()
        {
            this.HistorySize = 5;
        }

        /// <inheritdoc/>
        public int HistorySize { get; set; }

        /// <inheritdoc/>
        public bool IsInHistory(string userName, string password)
        {
            lock (this.history)
            {
                List<KeyValuePair<byte[], byte[]>> kept;
                return this.history.TryGetValue(userName, out kept)
                    && kept.Any(entry => UserStore.Hash(password, entry.Key).SequenceEqual(entry.Value));
            }
        }

        /// <inheritdoc/>
        public void Add(string userName, string password)
        {
            lock (this.history)
            {
                List<KeyValuePair<byte[], byte[]>> kept;
                if (!this.history.TryGetValue(userName, out kept))
                {
                    kept = new List<KeyValuePair<byte[], byte[]>>();
                    this.history.Add(userName, kept);
                }

                var salt = UserStore.NewSalt();
                kept.Add(new KeyValuePair<byte[], byte[]>(salt, UserStore.Hash(password, salt)));
                while (kept.Count > this.HistorySize)
                {
                    kept.RemoveAt(0);
                }
            }
        }
    }
}
