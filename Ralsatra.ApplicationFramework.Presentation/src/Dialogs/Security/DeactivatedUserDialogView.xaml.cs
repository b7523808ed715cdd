using System.Diagnostics.CodeAnalysis;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Security
{
    /// <summary>
    /// Interaction logic for DeactivatedUserDialogView.xaml
    /// </summary>
    public partial class DeactivatedUserDialogView : IDeactivatedUserDialogView
    {
        /// <summary>
        /// Initializes a new instance of the DeactivatedUserDialogView class.
        /// </summary>
        public DeactivatedUserDialogView()
        {
            InitializeComponent();
        }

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
                      "DeactivatedUserDialogView.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
    }
}
