/*
 * Computes an average without reading any rows itself: a Sum and a Count over the same source
 * property are declared as prerequisites, their results arrive through InitializePrerequisites,
 * and GetResult divides the sum by the count. Initialize picks the result type from the source
 * property type: double for integer, char and floating types, and decimal for decimal. Accumulate
 * is empty, so the prerequisite values must be set before GetResult is called. Reset nulls both
 * values; a later GetResult then sees a count of zero and throws DivideByZeroException.
 */
using System;
using Xceed.Wpf.DataGrid.Export;

namespace Xceed.Wpf.DataGrid.Stats
{
  [StatFunctionExporter( typeof( ExcelExporter ), typeof( ExcelAverageConverter ) )]
  public class AverageFunction : StatFunction
  {
    public AverageFunction()
    {
    }

    public AverageFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    /// <summary>
    /// Returns false because the average is derived from the prerequisite results, and Accumulate
    /// does nothing with row values.
    /// </summary>
    protected internal override bool RequiresAccumulation
    {
      get
      {
        return false;
      }
    }

    protected internal override StatFunction[] PrerequisiteFunctions
    {
      get
      {
        // The cached array is reused when present; otherwise a new pair is built on every call
        // until the function is sealed.
        StatFunction[] prereqs = m_prerequisites;

        if( prereqs == null )
        {
          // The order is a contract with InitializePrerequisites, which reads index 0 as the sum
          // and index 1 as the count.
          prereqs = new StatFunction[] {
            new SumFunction( "AverageFunction.Sum", this.SourcePropertyName ),
            new CountFunction( "AverageFunction.Count", this.SourcePropertyName )
                    };

          if( this.IsSealed )
          {
            // We can only save the array if our previous validation pass has succeeded.
            m_prerequisites = prereqs;
          }
        }

        return prereqs;
      }
    }

    protected internal override void Validate()
    {
      base.Validate();

      // One source property is expected, matching the single type that Initialize reads at index
      // 0.
      this.ValidateSourcePropertyName( 1 );
    }

    protected override void Initialize( Type[] sourcePropertyTypes )
    {
      base.Initialize( sourcePropertyTypes );

      TypeCode sourcePropertyTypeCode = Type.GetTypeCode( sourcePropertyTypes[ 0 ] );

      // Any type code not listed leaves m_resultType at its default, TypeCode.Empty, so GetResult
      // falls through both cases and returns a StatResult holding null.
      switch( sourcePropertyTypeCode )
      {
        case TypeCode.Char:
        case TypeCode.SByte:
        case TypeCode.Byte:
        case TypeCode.Int16:
        case TypeCode.UInt16:
        case TypeCode.Int32:
        case TypeCode.UInt32:
        case TypeCode.Int64:
        case TypeCode.UInt64:
        case TypeCode.Single:
        case TypeCode.Double:
          m_resultType = TypeCode.Double;
          break;

        case TypeCode.Decimal:
          // By specification, decimal is not convertible to float or double.
          m_resultType = TypeCode.Decimal;
          break;

        default:
          // The type is not supported by this function, 
          // nothing will be accumulated.
          break;
      }
    }

    protected internal override void InitializePrerequisites( StatResult[] prerequisitesValues )
    {
      // Anything other than exactly the sum and the count throws InvalidOperationException.
      if( prerequisitesValues.Length != 2 )
      {
        throw new InvalidOperationException( "The prerequisites initializers do not match the PrerequisiteFunctions." );
      }

      m_sum = prerequisitesValues[ 0 ].Value;
      m_count = prerequisitesValues[ 1 ].Value;
    }

    protected internal override void Reset()
    {
      m_sum = null;
      m_count = null;
    }

    protected internal override void Accumulate( object[] values )
    {
    }

    protected internal override StatResult GetResult()
    {
      object result = null;

      switch( m_resultType )
      {
        case TypeCode.Double:
          double doubleCount = Convert.ToDouble( m_count );

          if( doubleCount == 0 )
          {
            throw new DivideByZeroException();
          }

          result = Convert.ToDouble( m_sum ) / doubleCount;
          break;

        case TypeCode.Decimal:
          decimal decimalCount = Convert.ToDecimal( m_count );

          if( decimalCount == 0 )
          {
            throw new DivideByZeroException();
          }

          result = Convert.ToDecimal( m_sum ) / decimalCount;
          break;
      }

      return new StatResult( result );
    }

    /// <summary>
    /// Boxed prerequisite values, kept as received and converted only in GetResult.
    /// </summary>
    object m_count;
    object m_sum;

    StatFunction[] m_prerequisites;
    TypeCode m_resultType;
  }
}
