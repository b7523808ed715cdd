/*
 * Code-behind for the progress dialog view; it adds nothing to the base view, and its constructor
 * only calls InitializeComponent to load the XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    /// <summary>
    /// Interaction logic for ProgressDialogView.xaml
    /// </summary>
    public partial class ProgressDialogView : MitavikViewBase, IProgressDialogView
    {
        public ProgressDialogView()
        {
            InitializeComponent();
        }
    }
}
