// Stand-in for Microsoft ReportViewer (WinForms): the local report; a stand-in for the renderer, not the renderer itself: Render("PDF") writes a plain PDF listing the report's parameters and its data sources' rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WinForms
{
  /// <summary>
  /// A report processed in the program: its definition (RDLC), subreport definitions, parameters and
  /// data sources. This stand-in does not lay out the RDLC: <see cref="Render(string, string)"/>
  /// writes a plain PDF with the report's name, its parameters and, per data source, a table of
  /// its rows; subreports get their data through <see cref="SubreportProcessing"/>.
  /// </summary>
  public sealed class LocalReport
  {
    internal LocalReport( ReportViewer viewer )
    {
      m_viewer = viewer;
      this.DataSources = new ReportDataSourceCollection();
    }

    /// <summary>
    /// Raised once per subreport when the report is rendered, to get its data sets.
    /// </summary>
    public event SubreportProcessingEventHandler SubreportProcessing;

    public ReportDataSourceCollection DataSources { get; private set; }

    public bool EnableExternalImages { get; set; }

    public bool EnableHyperlinks { get; set; }

    public string DisplayName { get; set; }

    public string ReportPath { get; set; }

    /// <summary>
    /// Reads the report definition (RDLC XML).
    /// </summary>
    public void LoadReportDefinition( Stream report )
    {
      m_definition = LocalReport.ReadDefinition( report );
    }

    public void LoadReportDefinition( TextReader report )
    {
      m_definition = XDocument.Load( report );
    }

    /// <summary>
    /// Reads the definition of the subreport named <paramref name="reportName"/>.
    /// </summary>
    public void LoadSubreportDefinition( string reportName, Stream report )
    {
      m_subreports[ reportName ] = LocalReport.ReadDefinition( report );
    }

    public void LoadSubreportDefinition( string reportName, TextReader report )
    {
      m_subreports[ reportName ] = XDocument.Load( report );
    }

    /// <summary>
    /// Sets (or replaces) a parameter's values.
    /// </summary>
    public void SetParameters( ReportParameter parameter )
    {
      if( parameter == null )
        throw new ArgumentNullException( "parameter" );

      m_parameters[ parameter.Name ] = parameter;
    }

    public void SetParameters( IEnumerable<ReportParameter> parameters )
    {
      foreach( ReportParameter parameter in parameters )
      {
        this.SetParameters( parameter );
      }
    }

    /// <summary>
    /// Gets the parameters set so far, in name order.
    /// </summary>
    public IList<ReportParameter> GetParameters()
    {
      return m_parameters.Values.OrderBy( parameter => parameter.Name, StringComparer.Ordinal ).ToList();
    }

    /// <summary>
    /// Lists the renderers: this stand-in has PDF only.
    /// </summary>
    public RenderingExtension[] ListRenderingExtensions()
    {
      return new[] { new RenderingExtension( "PDF", "PDF" ) };
    }

    /// <summary>
    /// Processes the report again; the stand-in reads the data sources when it renders.
    /// </summary>
    public void Refresh()
    {
    }

    public void ReleaseSandboxAppDomain()
    {
    }

    public byte[] Render( string format )
    {
      return this.Render( format, null );
    }

    /// <summary>
    /// Renders the report as PDF (the only format of this stand-in).
    /// </summary>
    public byte[] Render( string format, string deviceInfo )
    {
      string mimeType;
      string encoding;
      string fileNameExtension;
      string[] streams;
      Warning[] warnings;

      return this.Render( format, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams, out warnings );
    }

    public byte[] Render( string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings )
    {
      if( !string.Equals( format, "PDF", StringComparison.OrdinalIgnoreCase ) )
        throw new ArgumentException( "The rendering extension '" + format + "' is not supported; this stand-in renders PDF.", "format" );

      mimeType = "application/pdf";
      encoding = null;
      fileNameExtension = "pdf";
      streams = new string[ 0 ];

      List<Warning> warningList = new List<Warning>();
      byte[] bytes = this.WritePdf( warningList );
      warnings = warningList.ToArray();
      return bytes;
    }

    private byte[] WritePdf( List<Warning> warnings )
    {
      using( MemoryStream output = new MemoryStream() )
      {
        Document document = new Document( PageSize.A4, 36, 36, 36, 36 );
        PdfWriter.GetInstance( document, output );
        document.Open();

        Font titleFont = FontFactory.GetFont( FontFactory.HELVETICA_BOLD, 14 );
        Font headingFont = FontFactory.GetFont( FontFactory.HELVETICA_BOLD, 10 );
        Font textFont = FontFactory.GetFont( FontFactory.HELVETICA, 8 );

        foreach( string missing in LocalReport.DataSetNames( m_definition ).Where( name => this.DataSources[ name ] == null ) )
        {
          warnings.Add( new Warning( "rsMissingDataSource", "A data source instance has not been supplied for the data source '" + missing + "'.", Severity.Warning ) );
        }

        string title = this.DisplayName ?? "Report";
        document.Add( new Paragraph( title, titleFont ) );
        document.Add( new Paragraph( "Stand-in rendering: the report's parameters and data sources, not its layout.", textFont ) );

        if( m_parameters.Count > 0 )
        {
          document.Add( new Paragraph( "Parameters", headingFont ) );
          PdfPTable table = new PdfPTable( 2 ) { WidthPercentage = 100 };

          foreach( ReportParameter parameter in this.GetParameters() )
          {
            table.AddCell( new Phrase( parameter.Name ?? string.Empty, textFont ) );
            table.AddCell( new Phrase( string.Join( ", ", parameter.Values.Select( v => v ?? string.Empty ) ), textFont ) );
          }

          document.Add( table );
        }

        foreach( ReportDataSource source in this.DataSources )
        {
          LocalReport.WriteDataSource( document, source, headingFont, textFont );
        }

        foreach( KeyValuePair<string, XDocument> subreport in m_subreports )
        {
          SubreportProcessingEventArgs args = new SubreportProcessingEventArgs( subreport.Key, LocalReport.DataSetNames( subreport.Value ), this.GetParameters() );
          SubreportProcessingEventHandler handler = this.SubreportProcessing;

          if( handler != null )
            handler( this, args );

          foreach( string missing in args.DataSourceNames.Where( name => args.DataSources[ name ] == null ) )
          {
            warnings.Add( new Warning( "rsMissingDataSource", "Subreport '" + subreport.Key + "' has no data source '" + missing + "'.", Severity.Warning ) );
          }

          document.Add( new Paragraph( "Subreport " + subreport.Key, titleFont ) );

          foreach( ReportDataSource source in args.DataSources )
          {
            LocalReport.WriteDataSource( document, source, headingFont, textFont );
          }
        }

        document.Close();
        return output.ToArray();
      }
    }

    /// <summary>
    /// Writes a data source as a heading and a table: one column per public property of its rows
    /// (byte arrays, such as images, are shown by their size).
    /// </summary>
    private static void WriteDataSource( Document document, ReportDataSource source, Font headingFont, Font textFont )
    {
      List<object> rows = LocalReport.Rows( source.Value );
      document.Add( new Paragraph( ( source.Name ?? string.Empty ) + " (" + rows.Count.ToString( CultureInfo.InvariantCulture ) + " rows)", headingFont ) );

      if( rows.Count == 0 )
        return;

      PropertyDescriptor[] columns = TypeDescriptor.GetProperties( rows[ 0 ] ).Cast<PropertyDescriptor>().ToArray();

      if( columns.Length == 0 )
      {
        foreach( object row in rows )
          document.Add( new Paragraph( Convert.ToString( row, CultureInfo.CurrentCulture ), textFont ) );

        return;
      }

      PdfPTable table = new PdfPTable( columns.Length ) { WidthPercentage = 100, HeaderRows = 1 };

      foreach( PropertyDescriptor column in columns )
        table.AddCell( new Phrase( column.Name, headingFont ) );

      foreach( object row in rows )
      {
        foreach( PropertyDescriptor column in columns )
        {
          table.AddCell( new Phrase( LocalReport.FormatValue( column.GetValue( row ) ), textFont ) );
        }
      }

      document.Add( table );
    }

    private static string FormatValue( object value )
    {
      if( value == null )
        return string.Empty;

      byte[] bytes = value as byte[];

      if( bytes != null )
        return "[" + bytes.Length.ToString( CultureInfo.InvariantCulture ) + " bytes]";

      if( ( value is IEnumerable ) && !( value is string ) )
        return "[" + ( ( IEnumerable )value ).Cast<object>().Count().ToString( CultureInfo.InvariantCulture ) + " items]";

      return Convert.ToString( value, CultureInfo.CurrentCulture );
    }

    private static List<object> Rows( object value )
    {
      if( value == null )
        return new List<object>();

      IEnumerable enumerable = value as IEnumerable;

      if( ( enumerable != null ) && !( value is string ) )
        return enumerable.Cast<object>().Where( row => row != null ).ToList();

      return new List<object> { value };
    }

    private static XDocument ReadDefinition( Stream report )
    {
      if( report == null )
        throw new ArgumentNullException( "report" );

      return XDocument.Load( report );
    }

    private static IEnumerable<string> DataSetNames( XDocument definition )
    {
      if( definition == null )
        return Enumerable.Empty<string>();

      return definition.Descendants()
        .Where( element => element.Name.LocalName == "DataSet" )
        .Select( element => ( string )element.Attribute( "Name" ) )
        .Where( name => name != null )
        .Distinct()
        .ToList();
    }

    private readonly ReportViewer m_viewer;
    private readonly Dictionary<string, ReportParameter> m_parameters = new Dictionary<string, ReportParameter>( StringComparer.Ordinal );
    private readonly Dictionary<string, XDocument> m_subreports = new Dictionary<string, XDocument>( StringComparer.Ordinal );
    private XDocument m_definition;
  }
}
