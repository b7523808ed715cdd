// Stand-in for Xceed DataGrid for WPF: the text box that selects its text on focus, written from this program's calls.
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Controls
{
  /// <summary>
  /// A TextBox that selects all its text when it gets the keyboard focus.
  /// </summary>
  public class AutoSelectTextBox : TextBox
  {
    protected override void OnGotKeyboardFocus( KeyboardFocusChangedEventArgs e )
    {
      base.OnGotKeyboardFocus( e );
      this.SelectAll();
    }
  }
}
