/*
 * Code-behind for the unsaved-data warning dialog's WPF view; its constructor only builds the
 * controls declared in the paired XAML.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using System.Windows;
using System.Windows.Controls;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Unsaved data view.
    /// </summary>
    public partial class UnsavedDataView : MitavikViewBase, IUnsavedDataView
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        public UnsavedDataView()
        {
            // Builds the element tree from the XAML markup before the view is used.
            InitializeComponent();
        }
        #endregion
    }
}
