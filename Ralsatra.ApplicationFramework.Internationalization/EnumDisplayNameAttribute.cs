namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Names the resource that holds the display text of an enum value: the resource
    /// <see cref="Key"/> of the resource designer class <see cref="ResourceType"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumDisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnumDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="key">The resource name of the display text.</param>
        /// <param name="resourceType">The resource designer class holding the text.</param>
        public EnumDisplayNameAttribute(string key, Type resourceType)
        {
            this.Key = key;
            this.ResourceType = resourceType;
        }

        /// <summary>
        /// Gets the resource name of the display text.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets the resource designer class holding the text.
        /// </summary>
        public Type ResourceType { get; private set; }

        /// <summary>
        /// Gets the key of the display text, read through the static <c>ResourceManager</c>
        /// property of <see cref="ResourceType"/> (public or internal). Display names carry no
        /// message id, so the key's id is 0.
        /// </summary>
        public MessageKey MessageKey
        {
            get
            {
                var property = this.ResourceType.GetProperty(
                    "ResourceManager",
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                var resourceManager = property == null ? null : property.GetValue(null, null) as ResourceManager;
                if (resourceManager == null)
                {
                    throw new InvalidOperationException(this.ResourceType.FullName + " has no static ResourceManager property.");
                }

                return new MessageKey(resourceManager, this.Key, 0);
            }
        }

        /// <summary>
        /// Builds the message showing an enum value: the text its attribute names, else its name.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The message of its display name.</returns>
        public static RalsatraMessageBase GetDisplayMessage(object value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var attribute = field == null
                ? null
                : field.GetCustomAttributes(typeof(EnumDisplayNameAttribute), false).Cast<EnumDisplayNameAttribute>().FirstOrDefault();

            return attribute == null
                ? (RalsatraMessageBase)new FixedValueRalsatraMessage(name)
                : new RalsatraMessage(attribute.MessageKey);
        }
    }
}
