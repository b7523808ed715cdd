// Stand-in for Xceed DataGrid for WPF: the sum function (a prerequisite of AverageFunction), written from this program's calls.
using System;

namespace Xceed.Wpf.DataGrid.Stats
{
  /// <summary>
  /// Sums the non-null values of one source property: integers as long (checked), single and
  /// double as double, decimal as decimal. Child group sums are added together.
  /// </summary>
  public class SumFunction : CumulativeStatFunction
  {
    public SumFunction()
    {
    }

    public SumFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    protected internal override void Validate()
    {
      base.Validate();
      this.ValidateSourcePropertyName( 1 );
    }

    protected override void Initialize( Type[] sourcePropertyTypes )
    {
      base.Initialize( sourcePropertyTypes );

      switch( Type.GetTypeCode( sourcePropertyTypes[ 0 ] ) )
      {
        case TypeCode.Char:
        case TypeCode.SByte:
        case TypeCode.Byte:
        case TypeCode.Int16:
        case TypeCode.UInt16:
        case TypeCode.Int32:
        case TypeCode.UInt32:
        case TypeCode.Int64:
          m_accumulationType = TypeCode.Int64;
          break;
        case TypeCode.UInt64:
        case TypeCode.Single:
        case TypeCode.Double:
          m_accumulationType = TypeCode.Double;
          break;
        case TypeCode.Decimal:
          m_accumulationType = TypeCode.Decimal;
          break;
        default:
          m_accumulationType = TypeCode.Empty;
          break;
      }
    }

    protected internal override void Reset()
    {
      m_longSum = 0;
      m_doubleSum = 0;
      m_decimalSum = 0;
    }

    protected internal override void Accumulate( object[] values )
    {
      if( !StatFunction.CanProcessValues( values, 1 ) )
        return;

      this.Add( values[ 0 ] );
    }

    protected internal override void AccumulateChildResult( StatResult childResult )
    {
      if( childResult.Value != null )
      {
        this.Add( childResult.Value );
      }
    }

    protected internal override StatResult GetResult()
    {
      switch( m_accumulationType )
      {
        case TypeCode.Int64:
          return new StatResult( m_longSum );
        case TypeCode.Double:
          return new StatResult( m_doubleSum );
        case TypeCode.Decimal:
          return new StatResult( m_decimalSum );
        default:
          return new StatResult( null );
      }
    }

    private void Add( object value )
    {
      switch( m_accumulationType )
      {
        case TypeCode.Int64:
          m_longSum = checked( m_longSum + Convert.ToInt64( value ) );
          break;
        case TypeCode.Double:
          m_doubleSum += Convert.ToDouble( value );
          break;
        case TypeCode.Decimal:
          m_decimalSum += Convert.ToDecimal( value );
          break;
      }
    }

    private TypeCode m_accumulationType;
    private long m_longSum;
    private double m_doubleSum;
    private decimal m_decimalSum;
  }
}
