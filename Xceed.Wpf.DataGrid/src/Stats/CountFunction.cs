/*
 * Counts rows for one source property and returns the total as a long. By default only rows whose
 * first value is neither null nor DBNull are counted; IncludeNullValues counts every row. Counts
 * from child results are added with AccumulateChildResult, and every addition is checked, so
 * passing long.MaxValue throws OverflowException. Reset sets the count back to zero.
 */
using System;
using Xceed.Wpf.DataGrid.Export;

namespace Xceed.Wpf.DataGrid.Stats
{
  [StatFunctionExporter( typeof( ExcelExporter ), typeof( ExcelCountConverter ) )]
  public class CountFunction : CumulativeStatFunction
  {
    public CountFunction()
    {
    }

    public CountFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    public CountFunction( string resultPropertyName, string sourcePropertyName, bool includeNullValues )
      : base( resultPropertyName, sourcePropertyName )
    {
      m_includeNullValues = includeNullValues;
    }

    public bool IncludeNullValues
    {
      get
      {
        return m_includeNullValues;
      }
      set
      {
        // CheckSealed runs before the assignment, so the flag cannot change once the function is
        // sealed.
        this.CheckSealed();

        m_includeNullValues = value;
      }
    }

    protected internal override void InitializeFromInstance( StatFunction source )
    {
      base.InitializeFromInstance( source );

      // The cast throws InvalidCastException if the source is not a CountFunction, and setting
      // through the property applies the sealed check to this instance.
      this.IncludeNullValues = ( ( CountFunction )source ).IncludeNullValues;
    }

    protected internal override void Validate()
    {
      base.Validate();
      this.ValidateSourcePropertyName( 1 );
    }

    protected internal override void Reset()
    {
      m_count = 0;
    }

    protected internal override void Accumulate( object[] values )
    {
      // Only values[0] is inspected; an empty array counts nothing.
      if( values.Length > 0 )
      {
        if( this.IncludeNullValues )
        {
          // Null and DBNull values are counted.
          m_count = checked( m_count + 1 );
        }
        else if( ( values[ 0 ] != null ) && ( !( values[ 0 ] is DBNull ) ) )
        {
          // Null and DBNull values are not counted.
          m_count = checked( m_count + 1 );
        }
      }
    }

    protected internal override void AccumulateChildResult( StatResult childResult )
    {
      // The child's value is converted to Int64 before the checked addition, so child counts of 3
      // and 5 give 8.
      m_count = checked( m_count + Convert.ToInt64( childResult.Value ) );
    }

    protected internal override StatResult GetResult()
    {
      return new StatResult( m_count );
    }

    protected internal override bool IsEquivalent( StatFunction statFunction )
    {
      CountFunction countFunc = statFunction as CountFunction;

      // Two counts are equivalent only when the base comparison agrees and they handle nulls the
      // same way, so counts with and without nulls stay separate.
      return ( base.IsEquivalent( countFunc ) && ( countFunc.IncludeNullValues == this.IncludeNullValues ) );
    }

    private bool m_includeNullValues;
    private long m_count;
  }
}
