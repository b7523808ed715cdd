// Stand-in for Xceed DataGrid for WPF: the Excel exporter's formula converters for the statistical functions, written from this program's calls.
using System;
using Xceed.Wpf.DataGrid.Stats;

namespace Xceed.Wpf.DataGrid.Export
{
  /// <summary>
  /// Names, for each statistical function, the converter that writes it as a spreadsheet formula
  /// (see <see cref="StatFunctionExporterAttribute"/>). The program exports to the clipboard only,
  /// so this stand-in has no workbook writer; the converters build the formulas.
  /// </summary>
  public class ExcelExporter
  {
    /// <summary>
    /// Gets the spreadsheet formula for <paramref name="function"/> over the given cell ranges, or
    /// null when its type names no converter for this exporter.
    /// </summary>
    public static string GetFormula( StatFunction function, params string[] ranges )
    {
      foreach( StatFunctionExporterAttribute attribute in function.GetType().GetCustomAttributes( typeof( StatFunctionExporterAttribute ), true ) )
      {
        if( attribute.ExporterType == typeof( ExcelExporter ) )
        {
          return ( ( ExcelStatFunctionConverter )Activator.CreateInstance( attribute.ConverterType ) ).GetFormula( function, ranges );
        }
      }

      return null;
    }
  }

  /// <summary>
  /// Names the converter that exports a statistical function for an exporter type.
  /// </summary>
  [AttributeUsage( AttributeTargets.Class, AllowMultiple = true, Inherited = true )]
  public sealed class StatFunctionExporterAttribute : Attribute
  {
    public StatFunctionExporterAttribute( Type exporterType, Type converterType )
    {
      this.ExporterType = exporterType;
      this.ConverterType = converterType;
    }

    public Type ExporterType { get; private set; }

    public Type ConverterType { get; private set; }
  }

  /// <summary>
  /// Writes a statistical function as a spreadsheet formula over cell ranges.
  /// </summary>
  public abstract class ExcelStatFunctionConverter
  {
    public abstract string GetFormula( StatFunction function, string[] ranges );

    protected static string Call( string name, string[] ranges )
    {
      return "=" + name + "(" + string.Join( ",", ranges ) + ")";
    }
  }

  public class ExcelAverageConverter : ExcelStatFunctionConverter
  {
    public override string GetFormula( StatFunction function, string[] ranges )
    {
      return ExcelStatFunctionConverter.Call( "AVERAGE", ranges );
    }
  }

  public class ExcelCountConverter : ExcelStatFunctionConverter
  {
    public override string GetFormula( StatFunction function, string[] ranges )
    {
      CountFunction count = function as CountFunction;
      return ExcelStatFunctionConverter.Call( ( ( count != null ) && count.IncludeNullValues ) ? "ROWS" : "COUNTA", ranges );
    }
  }

  public class ExcelCovarianceConverter : ExcelStatFunctionConverter
  {
    public override string GetFormula( StatFunction function, string[] ranges )
    {
      return ExcelStatFunctionConverter.Call( "COVAR", ranges );
    }
  }

  public class ExcelGeometricMeanConverter : ExcelStatFunctionConverter
  {
    public override string GetFormula( StatFunction function, string[] ranges )
    {
      return ExcelStatFunctionConverter.Call( "GEOMEAN", ranges );
    }
  }
}
