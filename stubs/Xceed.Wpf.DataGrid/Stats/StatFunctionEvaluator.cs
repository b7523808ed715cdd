// Stand-in for Xceed DataGrid for WPF: runs a statistical function over a group's items, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Xceed.Wpf.DataGrid.Stats
{
  /// <summary>
  /// Runs a <see cref="StatFunction"/> the way a group does: validate and seal, initialize with the
  /// source property types, reset, compute and hand over the prerequisites, then accumulate either
  /// the items' values or, for a cumulative function over subgroups, the subgroups' results.
  /// Uses no WPF type, so it runs wherever the functions do.
  /// </summary>
  internal static class StatFunctionEvaluator
  {
    /// <summary>
    /// Computes <paramref name="function"/> over <paramref name="items"/>; the source property
    /// types are read from <paramref name="itemType"/> (or from the first item when it is null).
    /// </summary>
    public static StatResult Evaluate( StatFunction function, IEnumerable items, Type itemType )
    {
      if( function == null )
        throw new ArgumentNullException( "function" );

      List<object> itemList = ( items == null ) ? new List<object>() : items.Cast<object>().ToList();
      PropertyDescriptor[] properties = StatFunctionEvaluator.Prepare( function, itemList, itemType );

      function.Reset();
      StatFunctionEvaluator.InitializePrerequisites( function, prerequisite => StatFunctionEvaluator.Evaluate( prerequisite, itemList, itemType ) );

      if( function.RequiresAccumulation )
      {
        foreach( object item in itemList )
        {
          function.Accumulate( properties.Select( property => property.GetValue( item ) ).ToArray() );
        }
      }

      return function.GetResult();
    }

    /// <summary>
    /// Computes a cumulative <paramref name="function"/> for a parent group from its subgroups: each
    /// subgroup is computed by a copy of the function and the results are combined with
    /// AccumulateChildResult, without re-reading the items.
    /// </summary>
    public static StatResult EvaluateFromChildren( CumulativeStatFunction function, IEnumerable<IEnumerable> childGroups, Type itemType )
    {
      if( function == null )
        throw new ArgumentNullException( "function" );

      List<List<object>> children = childGroups.Select( child => child.Cast<object>().ToList() ).ToList();
      List<object> allItems = children.SelectMany( child => child ).ToList();

      StatFunctionEvaluator.Prepare( function, allItems, itemType );
      function.Reset();
      StatFunctionEvaluator.InitializePrerequisites( function, prerequisite => StatFunctionEvaluator.Evaluate( prerequisite, allItems, itemType ) );

      foreach( List<object> child in children )
      {
        StatFunction childFunction = ( StatFunction )Activator.CreateInstance( function.GetType() );
        childFunction.InitializeFromInstance( function );
        function.AccumulateChildResult( StatFunctionEvaluator.Evaluate( childFunction, child, itemType ) );
      }

      return function.GetResult();
    }

    private static PropertyDescriptor[] Prepare( StatFunction function, List<object> items, Type itemType )
    {
      function.ValidateAndSeal();

      PropertyDescriptorCollection descriptors = ( itemType != null )
        ? TypeDescriptor.GetProperties( itemType )
        : ( items.Count > 0 ) ? TypeDescriptor.GetProperties( items[ 0 ] ) : PropertyDescriptorCollection.Empty;

      PropertyDescriptor[] properties = function.SourcePropertyNames.Select( name =>
      {
        PropertyDescriptor property = descriptors.Find( name, false );

        if( property == null )
        {
          throw new InvalidSourcePropertyNameException( "The source property '" + name + "' of " + function.GetType().Name + " does not exist on the items.", name );
        }

        return property;
      } ).ToArray();

      function.InitializeTypes( properties.Select( property => Nullable.GetUnderlyingType( property.PropertyType ) ?? property.PropertyType ).ToArray() );

      return properties;
    }

    private static void InitializePrerequisites( StatFunction function, Func<StatFunction, StatResult> evaluate )
    {
      StatFunction[] prerequisites = function.PrerequisiteFunctions;

      if( ( prerequisites != null ) && ( prerequisites.Length > 0 ) )
      {
        function.InitializePrerequisites( prerequisites.Select( evaluate ).ToArray() );
      }
    }
  }
}
