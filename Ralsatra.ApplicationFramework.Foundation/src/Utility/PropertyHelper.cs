using System;
using System.Linq.Expressions;
using System.Reflection;
using Ralsatra.ApplicationFramework.Foundation.Resources;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// Provides helper methods for using properties via lambda expressions. These methods avoid
    /// hard coding a property name.
    /// </summary>
    /// <remarks>
    /// CodeCoverage Exclude: No need for testing or code coverage analysis, since the 
    /// PropertyHelper simply converts a property-referenceExpression to a string.
    /// </remarks>
    /// <example>
    /// In a viewmodel, for a property 'Record.Name':
    /// <code>
    /// var propertyName = PropertyHelper.GetPropertyName(() => this.Record.Name);
    /// </code>
    /// </example>
    public static partial class PropertyHelper
    {
        /// <summary>
        /// Extracts the name of the property that is represented in the expression.
        /// </summary>
        /// <typeparam name="TPropertySource">The type of the property source.</typeparam>
        /// <param name="expression">A lambda expression that represents the 
        /// property to retrieve the name from. E.g. () => Record.SampleId</param>
        /// <returns>The name of the property.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1006",
            Justification = "A nested generic is required here.")]
        public static string GetPropertyName<TPropertySource>(Expression<Func<TPropertySource, object>> expression)
        {
            // Checked before the cast below so a null argument surfaces as ArgumentNullException
            // rather than a NullReferenceException.
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            // Typed as LambdaExpression so the body can be inspected without regard to
            // TPropertySource.
            LambdaExpression lambdaExpr = expression;

            // Attempt to get a MemberExpression from the body of the expression or as the Operand 
            // by casting the Body directly to a MemberExpression and if that fails attempt to cast 
            // the Operand in a UnaryExpression to a MemberExpression.
            // This is necessary to support implicit casting of value types to objects in the expression.
            var memberExpr = lambdaExpr.Body as UnaryExpression != null ?
                ((UnaryExpression)lambdaExpr.Body).Operand as MemberExpression :
                lambdaExpr.Body as MemberExpression;

            // Reached when the body is neither a member access nor a single conversion around one,
            // for example a method call or a constant.
            if (memberExpr == null)
            {
                throw new ArgumentException(
                    TechnicalMessages.PropertyHelper_InvalidPropertyExpressionException, "expression");
            }

            // The direct cast throws InvalidCastException when the member is a field rather than a
            // property, so only property accesses are accepted.
            return ((PropertyInfo)memberExpr.Member).Name;
        }
    }
}
