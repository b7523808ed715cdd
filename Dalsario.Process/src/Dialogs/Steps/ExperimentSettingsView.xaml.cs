#pragma warning disable 1591

namespace Dalsario.Process.Dialogs.Steps {
    
    
    [Dalsario.TargetDetectionPlugin.Common.CustomAttributes.RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy="Alex Example", ApprovedOn="2016-02-10")]
    public class ExperimentSettingsView : Ralsatra.ApplicationFramework.Presentation.MVVM.MitavikViewBase, IExperimentSettingsView, System.Windows.Markup.IComponentConnector {
        
        
        #pragma warning disable 1591
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid GeneralExperimentViewView_LayoutRoot;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBox CommentTextBox;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBox textBoxExperimentOperator;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Button btnRalsatraKitDialog;
        
        private bool _contentLoaded;
        #pragma warning restore 1591
        
        public ExperimentSettingsView() {
            this.InitializeComponent();
        }
        
        private void ExperimentSettingsView_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            btnRalsatraKitDialog.Focus();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri(@"/Dalsario.Process;V1.1.0.4;component/dialogs/steps/experimentsettingsview.xaml", System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Loaded += new System.Windows.RoutedEventHandler(this.ExperimentSettingsView_Loaded);
            return;
            case 2:
            this.GeneralExperimentViewView_LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.CommentTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 4:
            this.textBoxExperimentOperator = ((System.Windows.Controls.TextBox)(target));
            return;
            case 5:
            this.btnRalsatraKitDialog = ((System.Windows.Controls.Button)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
