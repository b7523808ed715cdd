// Stand-in for Xceed DataGrid for WPF: the first pass of the covariance (averages and count of the pairs), written from this program's calls.
using System;

namespace Xceed.Wpf.DataGrid.Stats
{
  /// <summary>
  /// The result of <see cref="PreCovarianceFunction"/>: the averages of both properties and the
  /// number of pairs that hold two values.
  /// </summary>
  internal class PreCovarianceResult : StatResult
  {
    public PreCovarianceResult( object avgX, object avgY, long count )
      : base( count )
    {
      this.AvgX = avgX;
      this.AvgY = avgY;
      this.Count = count;
    }

    public object AvgX { get; private set; }

    public object AvgY { get; private set; }

    public long Count { get; private set; }
  }

  /// <summary>
  /// Averages two source properties over the pairs where both values are present, in decimal when
  /// either property is decimal, in double otherwise.
  /// </summary>
  internal class PreCovarianceFunction : StatFunction
  {
    public PreCovarianceFunction()
    {
    }

    public PreCovarianceFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    protected internal override void Validate()
    {
      base.Validate();
      this.ValidateSourcePropertyName( 2 );
    }

    protected override void Initialize( Type[] sourcePropertyTypes )
    {
      base.Initialize( sourcePropertyTypes );
      m_useDecimal = Array.IndexOf( sourcePropertyTypes, typeof( decimal ) ) >= 0;
    }

    protected internal override void Reset()
    {
      m_count = 0;
      m_sumXDouble = m_sumYDouble = 0;
      m_sumXDecimal = m_sumYDecimal = 0;
    }

    protected internal override void Accumulate( object[] values )
    {
      if( !StatFunction.CanProcessValues( values, 2 ) )
        return;

      if( m_useDecimal )
      {
        m_sumXDecimal += Convert.ToDecimal( values[ 0 ] );
        m_sumYDecimal += Convert.ToDecimal( values[ 1 ] );
      }
      else
      {
        m_sumXDouble += Convert.ToDouble( values[ 0 ] );
        m_sumYDouble += Convert.ToDouble( values[ 1 ] );
      }

      m_count = checked( m_count + 1 );
    }

    protected internal override StatResult GetResult()
    {
      if( m_count == 0 )
        return new PreCovarianceResult( 0d, 0d, 0 );

      if( m_useDecimal )
        return new PreCovarianceResult( m_sumXDecimal / m_count, m_sumYDecimal / m_count, m_count );

      return new PreCovarianceResult( m_sumXDouble / m_count, m_sumYDouble / m_count, m_count );
    }

    private bool m_useDecimal;
    private long m_count;
    private double m_sumXDouble;
    private double m_sumYDouble;
    private decimal m_sumXDecimal;
    private decimal m_sumYDecimal;
  }
}
