namespace Ralsatra.Theme.Utility
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Gives the names of properties and methods from expressions, so that renaming a member
    /// renames the texts that name it (property change notifications, validation keys).
    /// </summary>
    public static class TypeHelper
    {
        /// <summary>
        /// Gives the name of the member read by the expression: <c>NameOf(() => this.Name)</c>.
        /// </summary>
        /// <typeparam name="T">The type of the member.</typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns>The member name.</returns>
        public static string NameOf<T>(Expression<Func<T>> expression)
        {
            return NameOf((LambdaExpression)expression);
        }

        /// <summary>
        /// Gives the name of the member used by the expression on an instance of
        /// <typeparamref name="T"/>: <c>NameOf&lt;X&gt;(x => x.Method(null))</c>.
        /// </summary>
        /// <typeparam name="T">The type of the instance.</typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns>The member name.</returns>
        public static string NameOf<T>(Expression<Action<T>> expression)
        {
            return NameOf((LambdaExpression)expression);
        }

        private static string NameOf(LambdaExpression expression)
        {
            Expression body = expression.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
            {
                body = unary.Operand;
            }

            var member = body as MemberExpression;
            if (member != null)
            {
                return member.Member.Name;
            }

            var call = body as MethodCallExpression;
            if (call != null)
            {
                return call.Method.Name;
            }

            throw new ArgumentException("The expression names no property or method.", "expression");
        }
    }
}
