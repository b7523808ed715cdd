using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xceed.Wpf.DataGrid.Stats;
using Xunit;

namespace Xceed.Wpf.DataGrid.Tests
{
  /// <summary>
  /// The statistical functions shipped in Xceed.Wpf.DataGrid (average, count, covariance, geometric mean), run the
  /// way a group runs them: validate, initialize with the property types, prerequisites, accumulate.
  /// </summary>
  public class StatFunctionTests
  {
    public class Measure
    {
      public int? Count { get; set; }
      public double X { get; set; }
      public double Y { get; set; }
      public decimal Amount { get; set; }
      public string Name { get; set; }
    }

    private static object Evaluate( StatFunction function, IEnumerable items )
    {
      return StatFunctionEvaluator.Evaluate( function, items, typeof( Measure ) ).Value;
    }

    private static List<Measure> Doubles( params double[] values )
    {
      return values.Select( v => new Measure { X = v } ).ToList();
    }

    [Theory]
    [InlineData( new double[] { 1, 2, 3, 4 }, 2.5 )]
    [InlineData( new double[] { -3, 3 }, 0 )]
    [InlineData( new double[] { 7 }, 7 )]
    public void Average_of_doubles_is_sum_over_count( double[] values, double expected )
    {
      Assert.Equal( expected, ( double )Evaluate( new AverageFunction( "Avg", "X" ), Doubles( values ) ), 10 );
    }

    [Fact]
    public void Average_of_decimals_stays_decimal()
    {
      var items = new[] { 1.10m, 2.20m, 3.30m }.Select( v => new Measure { Amount = v } );

      Assert.Equal( 2.20m, Evaluate( new AverageFunction( "Avg", "Amount" ), items ) );
    }

    [Fact]
    public void Average_skips_null_values()
    {
      var items = new[] { new Measure { Count = 2 }, new Measure { Count = null }, new Measure { Count = 4 } };

      Assert.Equal( 3d, Evaluate( new AverageFunction( "Avg", "Count" ), items ) );
    }

    [Fact]
    public void Average_of_no_values_throws_divide_by_zero()
    {
      Assert.Throws<DivideByZeroException>( () => Evaluate( new AverageFunction( "Avg", "X" ), new Measure[ 0 ] ) );
    }

    [Fact]
    public void Average_of_a_non_numeric_property_gives_no_result()
    {
      Assert.Null( Evaluate( new AverageFunction( "Avg", "Name" ), new[] { new Measure { Name = "a" } } ) );
    }

    [Theory]
    [InlineData( false, 2L )]
    [InlineData( true, 3L )]
    public void Count_counts_null_values_only_when_asked( bool includeNullValues, long expected )
    {
      var items = new[] { new Measure { Count = 1 }, new Measure { Count = null }, new Measure { Count = 0 } };

      Assert.Equal( expected, Evaluate( new CountFunction( "N", "Count", includeNullValues ), items ) );
    }

    [Fact]
    public void Count_of_a_parent_group_adds_its_children_counts()
    {
      var children = new IEnumerable[] { Doubles( 1, 2, 3 ), Doubles( 4, 5, 6, 7, 8 ) };

      StatResult result = StatFunctionEvaluator.EvaluateFromChildren( new CountFunction( "N", "X" ), children, typeof( Measure ) );

      Assert.Equal( 8L, result.Value );
    }

    [Theory]
    [InlineData( new double[] { 1, 3 }, new double[] { 2, 6 }, 2 )]
    [InlineData( new double[] { 1, 2, 3 }, new double[] { 3, 2, 1 }, -2.0 / 3 )]
    [InlineData( new double[] { 5, 5 }, new double[] { 1, 9 }, 0 )]
    public void Covariance_is_the_population_covariance( double[] x, double[] y, double expected )
    {
      var items = x.Zip( y, ( a, b ) => new Measure { X = a, Y = b } );

      Assert.Equal( expected, ( double )Evaluate( new CovarianceFunction( "Cov", "X,Y" ), items ), 10 );
    }

    [Fact]
    public void Covariance_with_a_decimal_property_is_decimal()
    {
      var items = new[] { new Measure { Amount = 1m, X = 2 }, new Measure { Amount = 3m, X = 6 } };

      Assert.Equal( 2m, Evaluate( new CovarianceFunction( "Cov", "Amount,X" ), items ) );
    }

    [Theory]
    [InlineData( new double[] { 2, 8 }, 4 )]
    [InlineData( new double[] { 1, 3, 9 }, 3 )]
    [InlineData( new double[] { 5 }, 5 )]
    public void Geometric_mean_of_doubles( double[] values, double expected )
    {
      Assert.Equal( expected, ( double )Evaluate( new GeometricMeanFunction( "Geo", "X" ), Doubles( values ) ), 10 );
    }

    [Fact]
    public void Geometric_mean_of_integers_uses_their_product()
    {
      var items = new[] { 2, 8 }.Select( v => new Measure { Count = v } );

      Assert.Equal( 4d, ( double )Evaluate( new GeometricMeanFunction( "Geo", "Count" ), items ), 10 );
    }

    [Fact]
    public void Geometric_mean_of_a_parent_group_multiplies_its_children_products()
    {
      var children = new IEnumerable[] { Doubles( 2 ), Doubles( 4, 8 ) };

      StatResult result = StatFunctionEvaluator.EvaluateFromChildren( new GeometricMeanFunction( "Geo", "X" ), children, typeof( Measure ) );

      Assert.Equal( 4d, ( double )result.Value, 10 );
    }

    [Theory]
    [InlineData( 0d )]
    [InlineData( -2d )]
    public void Geometric_mean_rejects_values_not_greater_than_zero( double invalid )
    {
      Assert.Throws<InvalidValueException>( () => Evaluate( new GeometricMeanFunction( "Geo", "X" ), Doubles( 3, invalid ) ) );
    }

    [Fact]
    public void Geometric_mean_rejects_decimal_zero()
    {
      var items = new[] { new Measure { Amount = 0m } };

      Assert.Throws<InvalidValueException>( () => Evaluate( new GeometricMeanFunction( "Geo", "Amount" ), items ) );
    }

    [Fact]
    public void Geometric_mean_of_a_negative_integer_overflows_before_the_check()
    {
      var items = new[] { new Measure { Count = -2 } };

      Assert.Throws<OverflowException>( () => Evaluate( new GeometricMeanFunction( "Geo", "Count" ), items ) );
    }

    [Fact]
    public void Geometric_mean_integer_product_past_ulong_overflows()
    {
      var items = Enumerable.Repeat( 10, 20 ).Select( v => new Measure { Count = v } );

      Assert.Throws<OverflowException>( () => Evaluate( new GeometricMeanFunction( "Geo", "Count" ), items ) );
    }

    [Fact]
    public void Geometric_mean_of_no_values_throws_divide_by_zero()
    {
      Assert.Throws<DivideByZeroException>( () => Evaluate( new GeometricMeanFunction( "Geo", "X" ), new Measure[ 0 ] ) );
    }

    public static IEnumerable<object[]> WrongNameCounts()
    {
      yield return new object[] { new AverageFunction( "R", "X,Y" ), "X,Y" };
      yield return new object[] { new CountFunction( "R", "" ), "" };
      yield return new object[] { new CovarianceFunction( "R", "X" ), "X" };
      yield return new object[] { new GeometricMeanFunction( "R", "X,Y,Count" ), "X,Y,Count" };
    }

    [Theory]
    [MemberData( nameof( WrongNameCounts ) )]
    public void Wrong_number_of_source_property_names_is_rejected( StatFunction function, string sourcePropertyName )
    {
      var exception = Assert.Throws<InvalidSourcePropertyNameException>( () => Evaluate( function, Doubles( 1 ) ) );

      Assert.Equal( sourcePropertyName, exception.SourcePropertyName );
      Assert.False( function.IsSealed );
    }

    public static IEnumerable<object[]> UnknownNames()
    {
      yield return new object[] { new AverageFunction( "R", "Missing" ), "Missing" };
      yield return new object[] { new CountFunction( "R", "Missing" ), "Missing" };
      yield return new object[] { new CovarianceFunction( "R", "X,Missing" ), "Missing" };
      yield return new object[] { new GeometricMeanFunction( "R", "Missing" ), "Missing" };
    }

    [Theory]
    [MemberData( nameof( UnknownNames ) )]
    public void Source_property_missing_on_the_items_is_rejected( StatFunction function, string missing )
    {
      var exception = Assert.Throws<InvalidSourcePropertyNameException>( () => Evaluate( function, Doubles( 1 ) ) );

      Assert.Equal( missing, exception.SourcePropertyName );
    }

    [Fact]
    public void Missing_result_property_name_is_rejected()
    {
      Assert.Throws<InvalidOperationException>( () => Evaluate( new AverageFunction( null, "X" ), Doubles( 1 ) ) );
    }

    [Fact]
    public void Count_equivalence_depends_on_include_null_values()
    {
      var counts = new[] { new CountFunction( "A", "X" ), new CountFunction( "B", "X" ), new CountFunction( "C", "X", true ) };

      Assert.True( StatFunctionTests.AreEquivalent( counts[ 0 ], counts[ 1 ] ) );
      Assert.False( StatFunctionTests.AreEquivalent( counts[ 0 ], counts[ 2 ] ) );
      Assert.False( StatFunctionTests.AreEquivalent( counts[ 0 ], new AverageFunction( "D", "X" ) ) );
    }

    private static bool AreEquivalent( StatFunction first, StatFunction second )
    {
      return first.IsEquivalent( second );
    }
  }
}
