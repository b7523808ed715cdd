/*
 * An exception for a bad source property name that can also carry that name in SourcePropertyName.
 * Only the (message, sourcePropertyName) constructor and the serialization constructor set the
 * name; the other constructors leave it null. GetObjectData writes the name under the key
 * "SourcePropertyName", and the protected constructor reads it back under the same key, so both
 * must use the same key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Xceed.Wpf.DataGrid.Stats
{
  [Serializable]
  public class InvalidSourcePropertyNameException : DataGridException
  {
    public InvalidSourcePropertyNameException()
    {
    }

    public InvalidSourcePropertyNameException( string message )
      : base( message )
    {
    }

    public InvalidSourcePropertyNameException( string message, string sourcePropertyName )
      : base( message )
    {
      m_sourcePropertyName = sourcePropertyName;
    }

    public InvalidSourcePropertyNameException( string message, Exception innerException )
      : base( message, innerException )
    {
    }

    protected InvalidSourcePropertyNameException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
      // GetString reads the value written by GetObjectData; renaming the key in only one place
      // would break deserialization.
      m_sourcePropertyName = info.GetString( "SourcePropertyName" );
    }

    [SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
    public override void GetObjectData( SerializationInfo info, StreamingContext context )
    {
      // The base data is written first, then this class's own field.
      base.GetObjectData( info, context );

      info.AddValue( "SourcePropertyName", m_sourcePropertyName, typeof( string ) );
    }

    public string SourcePropertyName
    {
      get
      {
        return m_sourcePropertyName;
      }
      set
      {
        m_sourcePropertyName = value;
      }
    }

    private string m_sourcePropertyName;
  }
}
