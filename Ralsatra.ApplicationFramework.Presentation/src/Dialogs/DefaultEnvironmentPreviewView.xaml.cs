/*
 * Code-behind for the default environment preview's WPF view; its constructor only builds the
 * controls declared in the paired XAML.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using System.Windows;

using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Default environment preview view.
    /// </summary>
    public partial class DefaultEnvironmentPreviewView : MitavikViewBase, IDefaultEnvironmentPreviewView
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultEnvironmentPreviewView()
        {
            // Builds the element tree from the XAML markup; named elements of the view exist only
            // after this call.
            this.InitializeComponent();
        }
        #endregion
    }
}
