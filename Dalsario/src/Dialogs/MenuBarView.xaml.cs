using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using System.Windows.Markup;

namespace Dalsario.Dialogs
{
    /// <summary>
    /// Interaction logic for MenuBarView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class MenuBarView : MitavikViewBase, IMenuBarView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MenuBarView"/> class.
        /// </summary>
        public MenuBarView()
        {
            // InitializeComponent creates mainMenu and HelpButton. The menu fills the star-sized
            // first column while the help button takes only its own width on the right.
            InitializeComponent();
        }
        

    }
}
