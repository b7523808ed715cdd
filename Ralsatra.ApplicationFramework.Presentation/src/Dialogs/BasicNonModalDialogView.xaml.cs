/*
 * Code-behind for the basic non-modal dialog's WPF view; its constructor only builds the controls
 * declared in the paired XAML.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using System.Windows;
using System.Windows.Controls;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Basic non-modal dialog view.
    /// </summary>
    public partial class BasicNonModalDialogView : MitavikViewBase, IBasicNonModalDialogView
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        public BasicNonModalDialogView()
        {
            // Builds the element tree from the XAML markup; named elements of the view exist only
            // after this call.
            InitializeComponent();
        }

        #endregion
    }
}
