// Stand-in for Microsoft ReportViewer (WinForms): the viewer, the local report, its data sources, parameters and subreport event, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
  /// <summary>Where a report is processed.</summary>
  public enum ProcessingMode
  {
    Local,
    Remote
  }

  /// <summary>How serious a rendering warning is.</summary>
  public enum Severity
  {
    Warning,
    Error
  }

  /// <summary>
  /// A message the renderer reports beside its output.
  /// </summary>
  [Serializable]
  public sealed class Warning
  {
    internal Warning( string code, string message, Severity severity )
    {
      this.Code = code;
      this.Message = message;
      this.Severity = severity;
    }

    public string Code { get; private set; }

    public string Message { get; private set; }

    public Severity Severity { get; private set; }
  }

  /// <summary>
  /// A named data set of a report: a list (or single object) of rows whose public properties are the columns.
  /// </summary>
  public sealed class ReportDataSource
  {
    public ReportDataSource()
    {
    }

    public ReportDataSource( string name )
    {
      this.Name = name;
    }

    public ReportDataSource( string name, object dataSourceValue )
    {
      this.Name = name;
      this.Value = dataSourceValue;
    }

    public string Name { get; set; }

    public object Value { get; set; }
  }

  /// <summary>
  /// The data sets of a report.
  /// </summary>
  public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
  {
    internal ReportDataSourceCollection()
    {
    }

    /// <summary>Gets the data set named <paramref name="name"/>, or null.</summary>
    public ReportDataSource this[ string name ]
    {
      get { return this.FirstOrDefault( source => source.Name == name ); }
    }
  }

  /// <summary>
  /// A report parameter and its values.
  /// </summary>
  public class ReportParameter
  {
    public ReportParameter()
    {
      this.Values = new List<string>();
      this.Visible = true;
    }

    public ReportParameter( string name )
      : this()
    {
      this.Name = name;
    }

    public ReportParameter( string name, string value )
      : this( name )
    {
      this.Values.Add( value );
    }

    public ReportParameter( string name, string[] values )
      : this( name )
    {
      this.Values.AddRange( values ?? new string[ 0 ] );
    }

    public string Name { get; set; }

    public List<string> Values { get; private set; }

    public bool Visible { get; set; }
  }

  /// <summary>
  /// A renderer the local report offers.
  /// </summary>
  public sealed class RenderingExtension
  {
    internal RenderingExtension( string name, string localizedName )
    {
      this.Name = name;
      this.LocalizedName = localizedName;
    }

    public string Name { get; private set; }

    public string LocalizedName { get; private set; }

    public bool Visible
    {
      get { return true; }
    }
  }

  public delegate void SubreportProcessingEventHandler( object sender, SubreportProcessingEventArgs e );

  /// <summary>
  /// Asks the program for the data sets of a subreport: it adds to <see cref="DataSources"/> one
  /// source per name of <see cref="DataSourceNames"/>.
  /// </summary>
  public class SubreportProcessingEventArgs : EventArgs
  {
    internal SubreportProcessingEventArgs( string reportPath, IEnumerable<string> dataSourceNames, IEnumerable<ReportParameter> parameters )
    {
      this.ReportPath = reportPath;
      this.DataSourceNames = dataSourceNames.ToList();
      this.Parameters = new ReadOnlyCollection<ReportParameter>( parameters.ToList() );
      this.DataSources = new ReportDataSourceCollection();
    }

    public string ReportPath { get; private set; }

    public List<string> DataSourceNames { get; private set; }

    public IList<ReportParameter> Parameters { get; private set; }

    public ReportDataSourceCollection DataSources { get; private set; }
  }

  public delegate void ReportErrorEventHandler( object sender, ReportErrorEventArgs e );

  /// <summary>
  /// An error of the report processing.
  /// </summary>
  public sealed class ReportErrorEventArgs : EventArgs
  {
    internal ReportErrorEventArgs( Exception exception )
    {
      this.Exception = exception;
    }

    public Exception Exception { get; private set; }

    public bool Handled { get; set; }
  }

  /// <summary>
  /// The report viewer: holds a <see cref="LocalReport"/>. The program only uses it off screen to
  /// render files, so the stand-in is a component (no window handle, no display needed).
  /// </summary>
  public class ReportViewer : System.ComponentModel.Component
  {
    public ReportViewer()
    {
      m_localReport = new LocalReport( this );
      this.ProcessingMode = ProcessingMode.Local;
    }

    public event ReportErrorEventHandler ReportError;

    public LocalReport LocalReport
    {
      get { return m_localReport; }
    }

    public ProcessingMode ProcessingMode { get; set; }

    /// <summary>
    /// Processes the report again.
    /// </summary>
    public void RefreshReport()
    {
      m_localReport.Refresh();
    }

    /// <summary>
    /// Starts again with an empty local report.
    /// </summary>
    public void Reset()
    {
      m_localReport = new LocalReport( this );
    }

    private LocalReport m_localReport;
  }

}
