// Stand-in for Visifire Charts for WPF: the chart enumerations, written from this program's calls.
namespace Visifire.Charts
{
  /// <summary>How a series is drawn.</summary>
  public enum RenderAs
  {
    Column,
    Line,
    Point,
    Bar,
    Area,
    Pie
  }

  /// <summary>Which axis a series is drawn against.</summary>
  public enum AxisTypes
  {
    Primary,
    Secondary
  }

  /// <summary>The marker shape of a data point.</summary>
  public enum MarkerTypes
  {
    Circle,
    Square,
    Triangle,
    Cross,
    Diamond,
    Line
  }

  /// <summary>How a line is stroked.</summary>
  public enum LineStyles
  {
    Solid,
    Dashed,
    Dotted
  }
}
