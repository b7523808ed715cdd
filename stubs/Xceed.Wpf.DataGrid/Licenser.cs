// Stand-in for Xceed DataGrid for WPF: the licence key holder, written from this program's calls.
namespace Xceed.Wpf.DataGrid
{
  /// <summary>
  /// Holds the licence key the program sets at start-up. The stand-in keeps the key; nothing
  /// checks it.
  /// </summary>
  public static class Licenser
  {
    /// <summary>
    /// Gets or sets the licence key.
    /// </summary>
    public static string LicenseKey { get; set; }
  }
}
