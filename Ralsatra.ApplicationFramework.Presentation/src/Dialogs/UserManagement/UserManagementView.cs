#region Header

// using statements

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Presentation.Utility;

#endregion

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
{
  /// <summary>
  /// Interaction logic for UserManagementView.xaml
  /// </summary>
  public partial class UserManagementView : MitavikViewBase, IUserManagementView
  {
    #region CTOR
    ///<summary>
    ///Constructor of the View
    ///</summary>
    public UserManagementView()
    {
      InitializeComponent();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Registered Users grid copy command can execute.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
    private void RegisteredUsersCopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Stopping the routing keeps Copy on the grid from reaching handlers further up, so this
      // handler is the only one that runs for the grid.
      e.CanExecute = true;
      e.ContinueRouting = false;
    }

    /// <summary>
    /// Registered Users grid copy command executed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
    void RegisteredUsersCopyCommandExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
      // cast sender DataGridControl
      DataGridControl dataGridControl = sender as DataGridControl;

      // With no current row there is nothing to copy, and the clipboard is left as it was.
      if (dataGridControl == null || dataGridControl.CurrentItem == null)
        return;

      // this is the grid's clipboard content
      string copyContent = string.Empty;

      // copy Registered Users from Registered Users grid
      copyContent = DataGridCopyUtility.CopySingleSelectedRow(dataGridControl, new List<int>() { 1, 2, 3, 4 });

      //remove last carriage return
      if (copyContent.Length > 0)
        Clipboard.SetText(copyContent.Remove(copyContent.Length - 1, 1)); 
    }
    #endregion Methods
  }//class UserManagementView
}//namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.UserManagement
