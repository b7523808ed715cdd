using System;

namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// A mode the application can be signed in to; two modes with the same id are the same mode.
    /// </summary>
    [Serializable]
    public class ApplicationMode : IEquatable<ApplicationMode>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationMode"/> class.
        /// </summary>
        /// <param name="id">The mode's id, e.g. a value of <see cref="ApplicationModes"/>.</param>
        /// <param name="displayName">The name shown for the mode.</param>
        public ApplicationMode(int id, string displayName)
        {
            this.Id = id;
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Gets the mode's id.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the name shown for the mode.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Compares two modes by id.
        /// </summary>
        public static bool operator ==(ApplicationMode left, ApplicationMode right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        /// <summary>
        /// Compares two modes by id.
        /// </summary>
        public static bool operator !=(ApplicationMode left, ApplicationMode right)
        {
            return !(left == right);
        }

        /// <inheritdoc/>
        public bool Equals(ApplicationMode other)
        {
            return !ReferenceEquals(other, null) && this.Id == other.Id;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as ApplicationMode);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.Id;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }

    /// <summary>
    /// The ids of the standard application modes.
    /// </summary>
    public enum ApplicationModes
    {
        /// <summary>
        /// The closed mode: the application's own work only.
        /// </summary>
        Closed = 0,
    }
}
