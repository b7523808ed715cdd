using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    /// <summary>
    /// Interaction logic for LockedSessionDialogView.xaml
    /// </summary>
    public partial class LockedSessionDialogView : ILockedSessionDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockedSessionDialogView"/> class.
        /// </summary>
        public LockedSessionDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loaded event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        /// <remarks>No boilerplate test</remarks>
        private void DialogFrame_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnUnlock.Focus();
        }

        #region IComponentConnector

        //Defer loading of XAML files as a solution for prism not finding [file].g.cs file.

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "False Positive.")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            var resourceLocater = new System.Uri("/Ralsatra.ApplicationFramework.Presentation;component/Dialogs/Security/" +
                      "LockedSessionDialogView.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Retrieve the event handler from the generated component connector class file
        /// </summary>
        /// <param name="delegateType">Delegate Type</param>
        /// <param name="handler">Handler Target</param>
        /// <returns>Returns a delegate of the <paramref name="delegateType"/> that references <paramref name="handler"/></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler)
        {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        #endregion
    }
}
