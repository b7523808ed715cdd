// Stand-in for Xceed DataGrid for WPF: the base of the statistical functions, written from this program's calls.
using System;
using System.Linq;

namespace Xceed.Wpf.DataGrid.Stats
{
  /// <summary>
  /// A function that computes one statistic over the values of one or more source properties of
  /// the items of a group. It is configured (names), validated and then sealed before it is run by
  /// <see cref="StatFunctionEvaluator"/>: the evaluator initializes it with the source property
  /// types, feeds it its prerequisites' results, resets it and accumulates the items' values.
  /// It uses no WPF type.
  /// </summary>
  public abstract class StatFunction
  {
    protected StatFunction()
    {
    }

    protected StatFunction( string resultPropertyName, string sourcePropertyName )
    {
      m_resultPropertyName = resultPropertyName;
      m_sourcePropertyName = sourcePropertyName;
    }

    /// <summary>
    /// Gets or sets the name under which the result is published by the group.
    /// </summary>
    public string ResultPropertyName
    {
      get
      {
        return m_resultPropertyName;
      }
      set
      {
        this.CheckSealed();
        m_resultPropertyName = value;
      }
    }

    /// <summary>
    /// Gets or sets the source property names, separated by commas (for example "X,Y").
    /// </summary>
    public string SourcePropertyName
    {
      get
      {
        return m_sourcePropertyName;
      }
      set
      {
        this.CheckSealed();
        m_sourcePropertyName = value;
      }
    }

    /// <summary>
    /// Gets whether the function was validated and sealed; a sealed function cannot be changed.
    /// </summary>
    public bool IsSealed
    {
      get
      {
        return m_isSealed;
      }
    }

    /// <summary>
    /// Gets whether the items' values must be accumulated; false when the result depends only on
    /// the prerequisites.
    /// </summary>
    protected internal virtual bool RequiresAccumulation
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Gets the functions whose results must be known before this one is accumulated.
    /// </summary>
    protected internal virtual StatFunction[] PrerequisiteFunctions
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Gets the source property names, split on commas and trimmed.
    /// </summary>
    internal string[] SourcePropertyNames
    {
      get
      {
        if( string.IsNullOrEmpty( m_sourcePropertyName ) )
        {
          return new string[ 0 ];
        }

        return m_sourcePropertyName.Split( ',' ).Select( name => name.Trim() ).ToArray();
      }
    }

    /// <summary>
    /// Checks the configuration; throws when it cannot be run.
    /// </summary>
    protected internal virtual void Validate()
    {
      if( string.IsNullOrEmpty( m_resultPropertyName ) )
      {
        throw new InvalidOperationException( "A ResultPropertyName must be provided for " + this.GetType().Name + "." );
      }
    }

    /// <summary>
    /// Checks that SourcePropertyName names exactly <paramref name="expectedCount"/> properties,
    /// none of them empty.
    /// </summary>
    protected void ValidateSourcePropertyName( int expectedCount )
    {
      string[] names = this.SourcePropertyNames;

      if( ( names.Length != expectedCount ) || names.Any( name => name.Length == 0 ) )
      {
        throw new InvalidSourcePropertyNameException(
          this.GetType().Name + " expects " + expectedCount + " source property name(s) in '" + m_sourcePropertyName + "'.",
          m_sourcePropertyName );
      }
    }

    /// <summary>
    /// Called once the source property types are known, before any accumulation.
    /// </summary>
    protected virtual void Initialize( Type[] sourcePropertyTypes )
    {
    }

    /// <summary>
    /// Receives the results of <see cref="PrerequisiteFunctions"/>, in the same order.
    /// </summary>
    protected internal virtual void InitializePrerequisites( StatResult[] prerequisitesValues )
    {
    }

    /// <summary>
    /// Copies the configuration of <paramref name="source"/> into this unsealed instance.
    /// </summary>
    protected internal virtual void InitializeFromInstance( StatFunction source )
    {
      this.ResultPropertyName = source.ResultPropertyName;
      this.SourcePropertyName = source.SourcePropertyName;
    }

    /// <summary>
    /// Two functions are equivalent when they are of the same type and read the same source.
    /// </summary>
    protected internal virtual bool IsEquivalent( StatFunction statFunction )
    {
      return ( statFunction != null )
        && ( statFunction.GetType() == this.GetType() )
        && string.Equals( statFunction.SourcePropertyName, m_sourcePropertyName, StringComparison.Ordinal );
    }

    protected internal abstract void Reset();

    protected internal abstract void Accumulate( object[] values );

    protected internal abstract StatResult GetResult();

    /// <summary>
    /// Throws when the function is sealed.
    /// </summary>
    protected void CheckSealed()
    {
      if( m_isSealed )
      {
        throw new InvalidOperationException( "An attempt was made to modify a StatFunction that is sealed." );
      }
    }

    /// <summary>
    /// True when the first <paramref name="count"/> values exist and none is null or DBNull.
    /// </summary>
    protected static bool CanProcessValues( object[] values, int count )
    {
      if( ( values == null ) || ( values.Length < count ) )
      {
        return false;
      }

      for( int i = 0; i < count; i++ )
      {
        if( ( values[ i ] == null ) || ( values[ i ] is DBNull ) )
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Validates then seals the function.
    /// </summary>
    internal void ValidateAndSeal()
    {
      if( m_isSealed )
      {
        return;
      }

      this.Validate();
      m_isSealed = true;
    }

    internal void InitializeTypes( Type[] sourcePropertyTypes )
    {
      this.Initialize( sourcePropertyTypes );
    }

    private string m_resultPropertyName;
    private string m_sourcePropertyName;
    private bool m_isSealed;
  }

  /// <summary>
  /// A function whose result for a group can be combined from its subgroups' results.
  /// </summary>
  public abstract class CumulativeStatFunction : StatFunction
  {
    protected CumulativeStatFunction()
    {
    }

    protected CumulativeStatFunction( string resultPropertyName, string sourcePropertyName )
      : base( resultPropertyName, sourcePropertyName )
    {
    }

    protected internal abstract void AccumulateChildResult( StatResult childResult );
  }

  /// <summary>
  /// The value computed by a function for one group.
  /// </summary>
  public class StatResult
  {
    public StatResult( object value )
    {
      m_value = value;
    }

    public object Value
    {
      get
      {
        return m_value;
      }
    }

    public override string ToString()
    {
      return ( m_value == null ) ? string.Empty : m_value.ToString();
    }

    private object m_value;
  }
}
