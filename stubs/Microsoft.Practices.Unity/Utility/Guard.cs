// Stand-in for Unity 2 (Microsoft.Practices.Unity.Utility): argument checks, written from this program's calls.
namespace Microsoft.Practices.Unity.Utility
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Argument checks that throw the usual exceptions.
    /// </summary>
    public static class Guard
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> if the value is <c>null</c>.
        /// </summary>
        /// <param name="argumentValue">The value.</param>
        /// <param name="argumentName">The argument's name.</param>
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        /// <summary>
        /// Throws if the text is <c>null</c> or empty.
        /// </summary>
        /// <param name="argumentValue">The text.</param>
        /// <param name="argumentName">The argument's name.</param>
        public static void ArgumentNotNullOrEmpty(string argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException("The provided string argument must not be empty.", argumentName);
            }
        }

        /// <summary>
        /// Throws if a type cannot be assigned to another.
        /// </summary>
        /// <param name="assignmentTargetType">The type assigned to.</param>
        /// <param name="assignmentValueType">The type assigned.</param>
        /// <param name="argumentName">The argument's name.</param>
        public static void TypeIsAssignable(Type assignmentTargetType, Type assignmentValueType, string argumentName)
        {
            ArgumentNotNull(assignmentTargetType, "assignmentTargetType");
            ArgumentNotNull(assignmentValueType, "assignmentValueType");
            if (!assignmentTargetType.IsAssignableFrom(assignmentValueType))
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, "The type {1} cannot be assigned to variables of type {0}.", assignmentTargetType, assignmentValueType),
                    argumentName);
            }
        }

        /// <summary>
        /// Throws if an object cannot be assigned to a type.
        /// </summary>
        /// <param name="assignmentTargetType">The type assigned to.</param>
        /// <param name="assignmentInstance">The object.</param>
        /// <param name="argumentName">The argument's name.</param>
        public static void InstanceIsAssignable(Type assignmentTargetType, object assignmentInstance, string argumentName)
        {
            ArgumentNotNull(assignmentTargetType, "assignmentTargetType");
            ArgumentNotNull(assignmentInstance, "assignmentInstance");
            if (!assignmentTargetType.IsInstanceOfType(assignmentInstance))
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, "The type {1} cannot be assigned to variables of type {0}.", assignmentTargetType, assignmentInstance.GetType()),
                    argumentName);
            }
        }
    }
}
