namespace Dalsario.Infrastructure.Utility
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;

    /// <summary>
    /// Gets the properties of a type from lambda expressions, e.g.
    /// <c>PropertyHelper&lt;Target&gt;.GetProperty(x => x.Name)</c>, so no property name is written as text.
    /// </summary>
    /// <typeparam name="T">The type that holds the properties.</typeparam>
    public static class PropertyHelper<T>
    {
        /// <summary>
        /// Gets the property an expression reads.
        /// </summary>
        /// <typeparam name="TValue">The type of the property.</typeparam>
        /// <param name="selector">An expression reading the property, e.g. <c>x => x.Name</c>.</param>
        /// <returns>The property.</returns>
        public static PropertyInfo GetProperty<TValue>(Expression<Func<T, TValue>> selector)
        {
            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }

            Expression body = selector.Body;
            var unary = body as UnaryExpression;
            if (unary != null && unary.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            var member = body as MemberExpression;
            var property = member == null ? null : member.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException("The expression does not read a property.", "selector");
            }

            return property;
        }

        /// <summary>
        /// Gets the name of the property an expression reads.
        /// </summary>
        /// <typeparam name="TValue">The type of the property.</typeparam>
        /// <param name="selector">An expression reading the property, e.g. <c>x => x.Name</c>.</param>
        /// <returns>The name of the property.</returns>
        public static string GetPropertyName<TValue>(Expression<Func<T, TValue>> selector)
        {
            return GetProperty(selector).Name;
        }
    }
}
