/*
 * Computes a geometric mean: positive values are multiplied together, and the nth root of the
 * product is taken, with n coming from a CountFunction prerequisite. Initialize chooses where the
 * product is kept: a checked ulong for integer and char sources, a double for float and double
 * sources, and a decimal for decimal sources. Child results are combined by multiplying in the
 * products that GeometricMeanResult carries with each mean. GetResult always returns the mean as a
 * double from Math.Pow. For example, the values 2 and 8 give a product of 16 and a count of 2, so
 * the mean is 16^(1/2) = 4.
 */
using System;
using Xceed.Wpf.DataGrid.Export;

namespace Xceed.Wpf.DataGrid.Stats
{
  [StatFunctionExporter( typeof( ExcelExporter ), typeof( ExcelGeometricMeanConverter ) )]
  public class GeometricMeanFunction : CumulativeStatFunction
  {
    #region GeometricMeanResult nested class

    /// <summary>
    /// Carries the raw product next to the mean so that a parent can multiply child products
    /// together; the mean alone cannot be combined that way.
    /// </summary>
    private class GeometricMeanResult : StatResult
    {
      public GeometricMeanResult( object value, object product )
        : base( value )
      {
        m_product = product;
      }

      public object Product
      {
        get
        {
          return m_product;
        }
      }

      object m_product;
    }

    #endregion

    public GeometricMeanFunction()
    {
    }

    public GeometricMeanFunction( string resultPropertyName, string sourcePropertyName )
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
          // The count uses the same source property, so it counts the same rows whose values are
          // multiplied.
          prereqs = new StatFunction[] { new CountFunction( "GeometricMeanFunction.Count", this.SourcePropertyName ) };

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

      this.ValidateSourcePropertyName( 1 );
    }

    protected override void Initialize( Type[] sourcePropertyTypes )
    {
      base.Initialize( sourcePropertyTypes );

      TypeCode sourcePropertyTypeCode = Type.GetTypeCode( sourcePropertyTypes[ 0 ] );

      // Unlisted types leave m_accumulationType at TypeCode.Empty, so Accumulate and
      // AccumulateChildResult do nothing and GetResult returns null for both the mean and the
      // product.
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
          m_accumulationType = TypeCode.UInt64;
          break;
        case TypeCode.Single:
        case TypeCode.Double:
          m_accumulationType = TypeCode.Double;
          break;
        case TypeCode.Decimal:
          m_accumulationType = TypeCode.Decimal;
          break;
      }
    }

    protected internal override void InitializePrerequisites( StatResult[] prerequisitesValues )
    {
      // Exactly one prerequisite value, the count, is expected; any other length throws
      // ArgumentException.
      if( prerequisitesValues.Length != 1 )
      {
        throw new ArgumentException( "The prerequisite initializers do not match the PrerequisiteFunctions." );
      }

      m_count = Convert.ToInt64( prerequisitesValues[ 0 ].Value );

      // A zero count is rejected here, before any root is taken with the exponent 1.0 / m_count.
      if( m_count == 0 )
      {
        throw new DivideByZeroException();
      }
    }

    protected internal override void Reset()
    {
      // Initialize with multiplication default value: 1.
      m_ulongProduct = 1;
      m_doubleProduct = 1;
      m_decimalProduct = 1;

      // The count is cleared here and is set again only by InitializePrerequisites.
      m_count = 0;
    }

    protected internal override void Accumulate( object[] values )
    {
      if( StatFunction.CanProcessValues( values, 1 ) )
      {
        switch( m_accumulationType )
        {
          case TypeCode.UInt64:
            {
              // Convert.ToUInt64 throws OverflowException for a negative integer, so for example
              // −3 fails here rather than reaching the InvalidValueException below.
              ulong number = Convert.ToUInt64( values[ 0 ] );

              // Zero is rejected as well as negative values: a single zero would make the whole
              // product zero.
              if( number > 0 )
              {
                // The checked multiplication throws OverflowException once the product passes
                // ulong.MaxValue.
                m_ulongProduct = checked( m_ulongProduct * number );
              }
              else
              {
                throw new InvalidValueException( "The geometric mean can only be calculated on elements whose values are greater than zero." );
              }
            }
            break;

          case TypeCode.Double:
            {
              double number = Convert.ToDouble( values[ 0 ] );

              if( number > 0 )
              {
                m_doubleProduct *= number;
              }
              else
              {
                throw new InvalidValueException( "The geometric mean can only be calculated on elements whose values are greater than zero." );
              }
            }
            break;

          case TypeCode.Decimal:
            {
              decimal number = Convert.ToDecimal( values[ 0 ] );

              if( number > 0 )
              {
                m_decimalProduct *= number;
              }
              else
              {
                throw new InvalidValueException( "The geometric mean can only be calculated on elements whose values are greater than zero." );
              }
            }
            break;
        }
      }
    }

    protected internal override void AccumulateChildResult( StatResult childResult )
    {
      // No need to check for the object cast in the switch since we know childResult is a GeometricMeanResult and that it has the right type.
      GeometricMeanFunction.GeometricMeanResult geoChildResult = ( GeometricMeanFunction.GeometricMeanResult )childResult;

      switch( m_accumulationType )
      {
        case TypeCode.UInt64:
          // Multiplying the child products gives the same product as multiplying the raw values:
          // child products of 2 and 8 give 16.
          m_ulongProduct = checked( m_ulongProduct * Convert.ToUInt64( geoChildResult.Product ) );
          break;
        case TypeCode.Double:
          m_doubleProduct *= Convert.ToDouble( geoChildResult.Product );
          break;
        case TypeCode.Decimal:
          m_decimalProduct *= Convert.ToDecimal( geoChildResult.Product );
          break;
      }
    }

    protected internal override StatResult GetResult()
    {
      object result = null;
      object product = null;

      switch( m_accumulationType )
      {
        case TypeCode.UInt64:
          {
            product = m_ulongProduct;
            result = Math.Pow( Convert.ToDouble( m_ulongProduct ), 1.0 / m_count );
          }
          break;
        case TypeCode.Double:
          {
            product = m_doubleProduct;
            result = Math.Pow( m_doubleProduct, 1.0 / m_count );
          }
          break;
        case TypeCode.Decimal:
          {
            product = m_decimalProduct;
            // The decimal product is converted to double before the root, so the mean has double
            // precision while the product kept for parents stays decimal.
            result = Math.Pow( Convert.ToDouble( m_decimalProduct ), 1.0 / m_count );
          }
          break;
      }

      // The product is returned together with the mean so that a parent's AccumulateChildResult
      // can read it.
      return new GeometricMeanFunction.GeometricMeanResult( result, product );
    }

    StatFunction[] m_prerequisites;
    TypeCode m_accumulationType;

    long m_count;

    ulong m_ulongProduct;
    double m_doubleProduct;
    decimal m_decimalProduct;
  }
}
