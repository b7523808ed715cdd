// Stand-in for Xceed DataGrid for WPF: the base exception of the grid, written from this program's calls.
using System;
using System.Runtime.Serialization;

namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// Base of the exceptions raised by the grid and its statistical functions.
  /// </summary>
  [Serializable]
  public class DataGridException : Exception
  {
    public DataGridException()
    {
    }

    public DataGridException( string message )
      : base( message )
    {
    }

    public DataGridException( string message, Exception innerException )
      : base( message, innerException )
    {
    }

    protected DataGridException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }
  }
}
