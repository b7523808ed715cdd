/*
 * Code-behind for the busy dialog view; its constructor only calls InitializeComponent, which
 * loads the layout defined in the XAML file.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    /// <summary>
    /// Interaction logic for BusyDialogView.xaml
    /// </summary>
    public partial class BusyDialogView : MitavikViewBase, IBusyDialogView
    {
        public BusyDialogView()
        {
            this.InitializeComponent();
        }
    }
}
