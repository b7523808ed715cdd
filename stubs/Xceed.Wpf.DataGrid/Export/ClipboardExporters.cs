// Stand-in for Xceed DataGrid for WPF: the clipboard exporters (CSV and text), written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Xceed.Wpf.DataGrid.Export
{
  /// <summary>
  /// Turns a block of the grid (columns by items) into one clipboard format. The grid runs every
  /// exporter of <see cref="DataGridControl.ClipboardExporters"/> when the selection is copied and
  /// puts each one's <see cref="ClipboardData"/> in the data object under its format name.
  /// </summary>
  public abstract class ClipboardExporterBase
  {
    protected ClipboardExporterBase()
    {
      this.IncludeColumnHeaders = true;
    }

    /// <summary>
    /// Gets or sets whether a first line holds the column titles.
    /// </summary>
    public bool IncludeColumnHeaders { get; set; }

    /// <summary>
    /// Gets or sets whether the header uses the field names instead of the titles.
    /// </summary>
    public bool UseFieldNamesInHeader { get; set; }

    /// <summary>
    /// Gets the data produced by the last export.
    /// </summary>
    protected internal abstract object ClipboardData { get; }

    protected abstract void ResetExporter();

    protected virtual void StartHeader()
    {
    }

    protected virtual void StartHeaderField( ColumnBase column, string title )
    {
    }

    protected virtual void EndHeader()
    {
    }

    protected virtual void StartDataItem( object item )
    {
    }

    protected virtual void StartDataItemField( ColumnBase column, object fieldValue )
    {
    }

    protected virtual void EndDataItem()
    {
    }

    /// <summary>
    /// Exports the given rows; each row lists the column and the value to write for it.
    /// </summary>
    internal object Export( IList<ColumnBase> columns, IEnumerable<KeyValuePair<object, IList<object>>> rows )
    {
      this.ResetExporter();

      if( this.IncludeColumnHeaders )
      {
        this.StartHeader();

        foreach( ColumnBase column in columns )
        {
          string title = this.UseFieldNamesInHeader ? column.FieldName : Convert.ToString( column.Title ?? column.FieldName, CultureInfo.CurrentCulture );
          this.StartHeaderField( column, title );
        }

        this.EndHeader();
      }

      foreach( KeyValuePair<object, IList<object>> row in rows )
      {
        this.StartDataItem( row.Key );

        for( int i = 0; i < columns.Count; i++ )
        {
          this.StartDataItemField( columns[ i ], row.Value[ i ] );
        }

        this.EndDataItem();
      }

      return this.ClipboardData;
    }
  }

  /// <summary>
  /// How the CSV exporters write fields.
  /// </summary>
  public class CsvFormatSettings
  {
    public CsvFormatSettings()
    {
      this.Separator = ',';
      this.TextQualifier = '"';
      this.NewLine = "\r\n";
      this.Culture = CultureInfo.CurrentCulture;
    }

    /// <summary>Gets or sets the character between two fields.</summary>
    public char Separator { get; set; }

    /// <summary>Gets or sets the character that surrounds a field holding a separator, a qualifier or a line break.</summary>
    public char TextQualifier { get; set; }

    /// <summary>Gets or sets the text between two lines.</summary>
    public string NewLine { get; set; }

    /// <summary>Gets or sets the format of date values (null: the culture's default).</summary>
    public string DateTimeFormat { get; set; }

    /// <summary>Gets or sets the format of numeric values (null: the culture's default).</summary>
    public string NumericFormat { get; set; }

    /// <summary>Gets or sets the culture used to write values.</summary>
    public CultureInfo Culture { get; set; }
  }

  /// <summary>
  /// Writes the block as delimited text (the Text and CommaSeparatedValue formats).
  /// </summary>
  public class CsvClipboardExporter : ClipboardExporterBase
  {
    public CsvClipboardExporter()
    {
      m_formatSettings = new CsvFormatSettings();
    }

    public CsvFormatSettings FormatSettings
    {
      get
      {
        return m_formatSettings;
      }
    }

    protected internal override object ClipboardData
    {
      get
      {
        return m_text.ToString();
      }
    }

    protected override void ResetExporter()
    {
      m_text.Clear();
    }

    protected override void StartHeader()
    {
      m_firstField = true;
    }

    protected override void StartHeaderField( ColumnBase column, string title )
    {
      this.WriteField( title );
    }

    protected override void EndHeader()
    {
      m_text.Append( m_formatSettings.NewLine );
    }

    protected override void StartDataItem( object item )
    {
      m_firstField = true;
    }

    protected override void StartDataItemField( ColumnBase column, object fieldValue )
    {
      this.WriteField( this.FormatValue( fieldValue ) );
    }

    protected override void EndDataItem()
    {
      m_text.Append( m_formatSettings.NewLine );
    }

    private string FormatValue( object value )
    {
      if( ( value == null ) || ( value is DBNull ) )
        return string.Empty;

      IFormatProvider culture = m_formatSettings.Culture ?? CultureInfo.CurrentCulture;

      if( ( value is DateTime ) && ( m_formatSettings.DateTimeFormat != null ) )
        return ( ( DateTime )value ).ToString( m_formatSettings.DateTimeFormat, culture );

      if( ( m_formatSettings.NumericFormat != null ) && ( value is IFormattable ) && !( value is DateTime ) && !( value is Enum ) )
        return ( ( IFormattable )value ).ToString( m_formatSettings.NumericFormat, culture );

      return Convert.ToString( value, culture );
    }

    private void WriteField( string text )
    {
      if( !m_firstField )
        m_text.Append( m_formatSettings.Separator );

      m_firstField = false;

      text = text ?? string.Empty;
      char qualifier = m_formatSettings.TextQualifier;

      bool needsQualifier = ( text.IndexOf( m_formatSettings.Separator ) >= 0 )
        || ( !char.IsWhiteSpace( qualifier ) && ( text.IndexOf( qualifier ) >= 0 ) )
        || ( text.IndexOf( '\n' ) >= 0 )
        || ( text.IndexOf( '\r' ) >= 0 );

      if( needsQualifier && ( qualifier != '\0' ) && !char.IsWhiteSpace( qualifier ) )
      {
        m_text.Append( qualifier );
        m_text.Append( text.Replace( qualifier.ToString(), new string( qualifier, 2 ) ) );
        m_text.Append( qualifier );
      }
      else
      {
        m_text.Append( text );
      }
    }

    private readonly CsvFormatSettings m_formatSettings;
    private readonly StringBuilder m_text = new StringBuilder();
    private bool m_firstField;
  }

  /// <summary>
  /// The same delimited text, for the UnicodeText format.
  /// </summary>
  public class UnicodeCsvClipboardExporter : CsvClipboardExporter
  {
  }
}
