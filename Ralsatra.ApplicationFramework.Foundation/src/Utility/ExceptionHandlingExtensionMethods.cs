namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;

    /// <summary>
    /// Exception handling extension methods to make error handling more convinient.
    /// </summary>
    public static class ExceptionHandlingExtensionMethods
    {
        /// <summary>
        /// Determines if an exception or its inner exceptions is of a certain type.
        /// </summary>
        /// <typeparam name="T">The type of the exception to look for.</typeparam>
        /// <param name="exception">The exception to search in.</param>
        /// <param name="maximumNestingLevel">
        /// The maximum number of inner exceptions to look for.
        /// </param>
        /// <returns>
        /// True if the exception is found.
        /// </returns>
        public static bool IsOrContainsExceptionOfType<T>(this Exception exception, int maximumNestingLevel) where T : Exception
        {
            // Matches the exact type only; derived exception types do not count.
            return IsOrContainsException(exception, typeof(T), maximumNestingLevel);
        }

        /// <summary>
        /// Determines if an exception or its inner exceptions is of a certain type without any depth limit.
        /// </summary>
        /// <typeparam name="T">The type of the exception to look for.</typeparam>
        /// <param name="exception">The exception to search in.</param>
        /// <returns>
        /// True if the exception is found.
        /// </returns>
        public static bool IsOrContainsExceptionOfType<T>(this Exception exception) where T : Exception
        {
            return IsOrContainsException(exception, typeof(T));
        }

        /// <summary>
        /// Determines if an exception or its inner exceptions is of a certain type.
        /// </summary>
        /// <param name="exception">The exception to search in.</param>
        /// <param name="exceptionTypeToFind">The type of the exception to match.</param>
        /// <param name="maximumNestingLevel">
        /// The maximum number of inner exceptions to look for.
        /// </param>
        /// <returns>
        /// True if the exception is found.
        /// </returns>
        private static bool IsOrContainsException(Exception exception, Type exceptionTypeToFind, int maximumNestingLevel)
        {
            // A level of 0 checks only the given exception, 1 also its inner exception, and so on;
            // a negative level finds nothing.
            if (maximumNestingLevel < 0)
            {
                return false;
            }

            if (exception == null)
            {
                return false;
            }

            // Exact type equality, so searching for Exception matches only a plain Exception.
            if (exception.GetType() == exceptionTypeToFind)
            {
                return true;
            }

            // Only InnerException is followed, so the other inner exceptions of an
            // AggregateException are not searched.
            return IsOrContainsException(exception.InnerException, exceptionTypeToFind, maximumNestingLevel - 1);
        }

        /// <summary>
        /// Determines if an exception or its inner exceptions is of a certain type without any depth limit.
        /// </summary>
        /// <param name="exception">The exception to search in.</param>
        /// <param name="exceptionTypeToFind">The type of the exception to match.</param>
        /// <returns>
        /// True if the exception is found.
        /// </returns>
        private static bool IsOrContainsException(Exception exception, Type exceptionTypeToFind)
        {
            // The end of the inner chain yields false.
            if (exception == null)
            {
                return false;
            }

            if (exception.GetType() == exceptionTypeToFind)
            {
                return true;
            }

            // No depth limit; the chain of inner exceptions ends with null, which stops the
            // recursion.
            return IsOrContainsException(exception.InnerException, exceptionTypeToFind);
        }
    }
}
