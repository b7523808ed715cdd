namespace Dalsario.ObjectModel
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Gets member names from expressions, so property names need not be written as text.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Gets the name of the property read by the expression, e.g. "IsSelected" for
        /// <c>() =&gt; tube.IsSelected</c>.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="propertyExpression">An expression reading the property.</param>
        /// <returns>The name of the property.</returns>
        /// <exception cref="ArgumentException">The expression does not read a member.</exception>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            Expression body = propertyExpression.Body;
            var conversion = body as UnaryExpression;
            if (conversion != null && conversion.NodeType == ExpressionType.Convert)
            {
                body = conversion.Operand;
            }

            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression does not read a property.", "propertyExpression");
            }

            return member.Member.Name;
        }
    }
}
