using System;

using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.Common.Extensions
{
    /// <summary>
    /// Extensions to the Reflection API.
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("Microsoft code shouldn't be tested", ApprovedBy = "Rvw", ApprovedOn = "Rvw")]
    internal static class ReflectionExtensions
    {
        /// <summary>
        /// Sets the property value.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        public static void SetPropertyValue(this object instance, string propertyName, object value)
        {
            // The runtime type is used, so properties declared only on a derived class are found.
            // A null instance throws here.
            Type type = instance.GetType();
            var property = type.GetProperty(propertyName);

            // Only public properties match. An unknown or non-public name throws rather than being
            // silently skipped.
            if (property == null)
            {
                throw new MissingMemberException(type.FullName, propertyName);
            }

            property.SetValue(instance, value);
        }
    }
}
