/*
 * Computes a population covariance of two source properties. A PreCovarianceFunction prerequisite
 * supplies the two averages and the count, and InitializePrerequisites stores them. Each accepted
 * row then adds (x − avgX)(y − avgY) / count to a running sum, which GetResult returns. The
 * arithmetic is done in decimal when either source property is decimal, and in double otherwise.
 * For x = 1, 3 and y = 2, 6, the averages are 2 and 4 and the count is 2, so the sum is (−1)(−2)/2
 * + (1)(2)/2 = 2.
 */
using System;
using Xceed.Wpf.DataGrid.Export;

namespace Xceed.Wpf.DataGrid.Stats
{
  [StatFunctionExporter( typeof( ExcelExporter ), typeof( ExcelCovarianceConverter ) )]
  public class CovarianceFunction : StatFunction
  {
    public CovarianceFunction()
    {
    }

    public CovarianceFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    protected internal override StatFunction[] PrerequisiteFunctions
    {
      get
      {
        StatFunction[] prereqs = m_prerequisites;

        if( prereqs == null )
        {
          // A single prerequisite supplies both averages and the count; InitializePrerequisites
          // reads it at index 0.
          prereqs = new StatFunction[] {
              new PreCovarianceFunction( "CovarianceFunction.PreCovariance",
                                         this.SourcePropertyName )
                    };

          if( this.IsSealed )
          {
            // We can only save the array if our current validation pass has succeeded.
            m_prerequisites = prereqs;
          }
        }

        return prereqs;
      }
    }

    protected internal override void Validate()
    {
      base.Validate();

      // Two source properties are expected: values[0] is x and values[1] is y.
      this.ValidateSourcePropertyName( 2 );
    }

    protected override void Initialize( Type[] sourcePropertyTypes )
    {
      base.Initialize( sourcePropertyTypes );

      m_accumulationType = TypeCode.Double;

      // A single decimal source is enough to switch both properties to decimal, because decimal
      // and double values are not mixed in the accumulation.
      for( int i = 0; i < sourcePropertyTypes.Length; i++ )
      {
        if( sourcePropertyTypes[ i ] == typeof( decimal ) )
        {
          m_accumulationType = TypeCode.Decimal;

          // No need to check the rest of the sourceProperty types.
          break;
        }
      }
    }

    protected internal override void Reset()
    {
      // The averages and the count used by Accumulate come only from InitializePrerequisites;
      // after Reset they are zero.
      m_avgXDouble = 0;
      m_avgXDecimal = 0;

      m_avgYDouble = 0;
      m_avgYDecimal = 0;

      m_count = 0;

      m_sumCovDouble = 0;
      m_sumCovDecimal = 0;
    }

    protected internal override void InitializePrerequisites( StatResult[] prerequisitesValues )
    {
      // The cast throws InvalidCastException if the prerequisite result is not a
      // PreCovarianceResult.
      PreCovarianceResult prereqResult = ( PreCovarianceResult )prerequisitesValues[ 0 ];

      switch( m_accumulationType )
      {
        case TypeCode.Double:
          m_avgXDouble = Convert.ToDouble( prereqResult.AvgX );
          m_avgYDouble = Convert.ToDouble( prereqResult.AvgY );
          break;

        case TypeCode.Decimal:
          m_avgXDecimal = Convert.ToDecimal( prereqResult.AvgX );
          m_avgYDecimal = Convert.ToDecimal( prereqResult.AvgY );
          break;
      }

      m_count = prereqResult.Count;
    }

    protected internal override void Accumulate( object[] values )
    {
      // Rows rejected by CanProcessValues add nothing to the sum.
      if( StatFunction.CanProcessValues( values, 2 ) )
      {
        switch( m_accumulationType )
        {
          case TypeCode.Double:
            // Dividing each term by the count means the final sum is already the mean of the
            // products of deviations. With a count of zero, the double path gives NaN or infinity,
            // and the decimal path throws DivideByZeroException.
            m_sumCovDouble += ( ( Convert.ToDouble( values[ 0 ] ) - m_avgXDouble ) * ( Convert.ToDouble( values[ 1 ] ) - m_avgYDouble ) ) / m_count;
            break;

          case TypeCode.Decimal:
            m_sumCovDecimal += ( ( Convert.ToDecimal( values[ 0 ] ) - m_avgXDecimal ) * ( Convert.ToDecimal( values[ 1 ] ) - m_avgYDecimal ) ) / m_count;
            break;
        }
      }
    }

    protected internal override StatResult GetResult()
    {
      object result = null;

      // The result is boxed as the type chosen in Initialize.
      switch( m_accumulationType )
      {
        case TypeCode.Double:
          result = m_sumCovDouble;
          break;

        case TypeCode.Decimal:
          result = m_sumCovDecimal;
          break;
      }

      return new StatResult( result );
    }

    StatFunction[] m_prerequisites;
    TypeCode m_accumulationType;

    long m_count;

    double m_avgXDouble;
    decimal m_avgXDecimal;

    double m_avgYDouble;
    decimal m_avgYDecimal;

    double m_sumCovDouble;
    decimal m_sumCovDecimal;
  }
}
