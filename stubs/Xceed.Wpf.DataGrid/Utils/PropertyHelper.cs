// Stand-in for Xceed DataGrid for WPF: reads a property's name from a lambda, written from this program's calls.
using System;
using System.Linq.Expressions;

namespace Xceed.Wpf.DataGrid.Utils
{
  /// <summary>
  /// Gets a property's name from an expression such as <c>s =&gt; s.Name</c>.
  /// </summary>
  internal static class PropertyHelper
  {
    public static string GetPropertyName<TSource, TProperty>( Expression<Func<TSource, TProperty>> expression )
    {
      if( expression == null )
        throw new ArgumentNullException( "expression" );

      Expression body = expression.Body;

      UnaryExpression unary = body as UnaryExpression;

      if( unary != null )
        body = unary.Operand;

      MemberExpression member = body as MemberExpression;

      if( member == null )
        throw new ArgumentException( "The expression does not read a property.", "expression" );

      return member.Member.Name;
    }
  }
}
