using System;
using System.Linq.Expressions;
using System.Reflection;
using Ralsatra.ApplicationFramework.Foundation.Resources;

namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    /// <summary>
    /// The overload of <see cref="PropertyHelper"/> for a property of an object at hand.
    /// </summary>
    public static partial class PropertyHelper
    {
        /// <summary>
        /// Gets the name of the property an expression reads, e.g. <c>GetPropertyName(() => this.Record.Name)</c> gives "Name".
        /// </summary>
        /// <typeparam name="TProperty">The property's type.</typeparam>
        /// <param name="expression">An expression reading the property.</param>
        /// <returns>The property's name.</returns>
        public static string GetPropertyName<TProperty>(Expression<Func<TProperty>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var memberExpr = expression.Body as UnaryExpression != null ?
                ((UnaryExpression)expression.Body).Operand as MemberExpression :
                expression.Body as MemberExpression;

            if (memberExpr == null || !(memberExpr.Member is PropertyInfo))
            {
                throw new ArgumentException(TechnicalMessages.PropertyHelper_InvalidPropertyExpressionException, "expression");
            }

            return memberExpr.Member.Name;
        }
    }
}
