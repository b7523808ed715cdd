/*
 * An exception with the standard constructors and no extra data; GeometricMeanFunction throws it
 * for values that are not greater than zero.
 */
using System;
using System.Runtime.Serialization;

namespace Xceed.Wpf.DataGrid.Stats
{
  [Serializable]
  public class InvalidValueException : DataGridException
  {
    public InvalidValueException()
    {
    }

    public InvalidValueException( string message )
      : base( message )
    {
    }

    public InvalidValueException( string message, Exception innerException )
      : base( message, innerException )
    {
    }

    /// <summary>
    /// Nothing needs restoring here beyond what the base constructor reads.
    /// </summary>
    protected InvalidValueException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }
  }
}
