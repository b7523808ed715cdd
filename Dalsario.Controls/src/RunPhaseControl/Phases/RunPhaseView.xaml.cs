using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary> Interaction logic for RunPhaseView.xaml.</summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Sam Example", ApprovedOn = "2016-02-10")]
    public partial class RunPhaseView : MitavikViewBase, IRunPhaseView
    {
        /// <summary> Initializes a new instance of the RunPhaseView class.</summary>
        public RunPhaseView()
        {
            InitializeComponent();
        }

        /// <summary> This event is raised when Text property is changed on an Input element. </summary>
        /// <param name="sender"> This is most likely RepetitionCountNumericTextbox. </param>
        /// <param name="e"> The text changed event arguments. </param>
        private void RepetitionCountNumericTextbox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler can be wired to other text boxes, so only the repetition count box is
            // handled.
            if (sender.Equals(this.RepetitionCountNumericTextbox))
            {
                // An empty or whitespace-only entry is not left as an unparsed value; the view
                // model resets the count instead. A null Text is checked first so that Trim cannot
                // throw.
                if (this.RepetitionCountNumericTextbox.Text == null || string.IsNullOrEmpty(this.RepetitionCountNumericTextbox.Text.Trim()))
                {
                    // Only a RunPhaseViewModel offers the reset; any other or missing view model
                    // leaves the text as it is.
                    var vm = this.ViewModel as RunPhaseViewModel;
                    if (vm != null)
                    {
                        vm.ResetRepetitionCount();
                    }
                }
            }
        }
    }
}
