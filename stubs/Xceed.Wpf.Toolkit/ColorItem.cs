// Stand-in for Xceed Extended WPF Toolkit: the named colour of the colour picker palettes, written from this program's calls.
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
  /// <summary>
  /// A colour with the name shown for it in a colour picker's palette.
  /// </summary>
  public class ColorItem
  {
    public ColorItem( Color color, string name )
    {
      this.Color = color;
      this.Name = name;
    }

    /// <summary>
    /// Gets or sets the colour.
    /// </summary>
    public Color Color { get; set; }

    /// <summary>
    /// Gets or sets the name shown for the colour.
    /// </summary>
    public string Name { get; set; }

    public override bool Equals( object obj )
    {
      ColorItem other = obj as ColorItem;
      return ( other != null ) && ( other.Color == this.Color ) && ( other.Name == this.Name );
    }

    public override int GetHashCode()
    {
      return this.Color.GetHashCode() ^ ( ( this.Name == null ) ? 0 : this.Name.GetHashCode() );
    }
  }
}
