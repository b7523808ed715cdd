namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Identifies one message: the resource it is read from (resource manager and resource name)
    /// and its numeric id. Two keys are equal when their ids and names are equal.
    /// </summary>
    public sealed class MessageKey : IEquatable<MessageKey>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageKey"/> class.
        /// </summary>
        /// <param name="resourceManager">The resource manager holding the message text.</param>
        /// <param name="name">The resource name of the message text.</param>
        /// <param name="id">The numeric id of the message.</param>
        public MessageKey(ResourceManager resourceManager, string name, int id)
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException("resourceManager");
            }

            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.ResourceManager = resourceManager;
            this.Name = name;
            this.Id = id;
        }

        /// <summary>
        /// Gets the resource manager holding the message text.
        /// </summary>
        public ResourceManager ResourceManager { get; private set; }

        /// <summary>
        /// Gets the resource name of the message text.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the numeric id of the message.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Compares two keys by id and name.
        /// </summary>
        public static bool operator ==(MessageKey left, MessageKey right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        /// <summary>
        /// Compares two keys by id and name.
        /// </summary>
        public static bool operator !=(MessageKey left, MessageKey right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Reads the message text in the given culture; the resource name itself when the
        /// resource holds no such text.
        /// </summary>
        /// <param name="culture">The culture to read the text in.</param>
        /// <returns>The unformatted message text.</returns>
        public string GetText(CultureInfo culture)
        {
            return this.ResourceManager.GetString(this.Name, culture) ?? this.Name;
        }

        /// <inheritdoc />
        public bool Equals(MessageKey other)
        {
            return !ReferenceEquals(other, null) && this.Id == other.Id && this.Name == other.Name;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return this.Equals(obj as MessageKey);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Id ^ this.Name.GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return this.Name + " (" + this.Id.ToString(CultureInfo.InvariantCulture) + ")";
        }
    }
}
