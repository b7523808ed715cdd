namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Controls.RunPhaseControl.Utils;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Controls.RunPhaseControl.Phases;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
    /// <summary>
    /// Interaction logic for RampView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Hale", ApprovedOn = "2016-02-10")]
    public partial class RampView : MitavikViewBase, IRampView
    {
        private bool isDragging = false;

        public RampView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Updates the selection state of run phase when title/frame of temperature step is touched.
        /// </summary>
        /// <param name="sender">Title of Temperature Step in the form of text.</param>
        /// <param name="e">MouseButton Event Argument</param>
        private void Thumb_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting the step comes before any drag, because this handler runs on the preview
            // event.
            var model = DataContext as TemperatureStepViewModelBase;
            model.ChangeStepSelectionCommand.Execute(null);
        }

        /// <summary>
        /// Accounts for a change in the position of thumb with respect to mouse drag and
        /// calculates the corresponding conditions for temperature step, thereby updating
        /// temperature step values.
        /// </summary>
        /// <param name="sender">Thumb(small rectangle box between temperature step bars)</param>
        /// <param name="e">Drag Delta Event Argument which tells how much thumb moved.</param>
        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            var model = DataContext as ITemperatureStepViewModel;
            if (model.IsRunPhaseSectionEditable)
            {
                // The flag stops Update_TemperatureBar from moving the thumb again while the new
                // value goes to the model and the text box updates.
                this.isDragging = true;
                var item = sender as Thumb;
                Canvas.SetTop(item, Canvas.GetTop(item) + e.VerticalChange);
                // SetTop has already applied the vertical change, so the temperature is worked out
                // from the thumb's current position.
                double currentTop = Canvas.GetTop(item);
                // The thumb's top edge is mapped to 0–100 °C across the row height, rounded to
                // whole degrees. With a height of 200 and a top of 50, this gives round(100 * 150
                // / 200) = 75.
                double newTemperature = System.Math.Round(100.0 * (this.TemperatureRow.ActualHeight - currentTop) / TemperatureRow.ActualHeight);
                // When the corrector changes the value, the thumb is snapped back to the corrected
                // position so it matches the stored temperature.
                double limitLowestTemperature = TemperatureCorrector.CorrectTemperature(newTemperature);

                if (limitLowestTemperature != newTemperature)
                {
                    SetBarToTemperature(limitLowestTemperature);
                }

                model.TargetTemperature = limitLowestTemperature;
                this.isDragging = false;
            }
        }

        /// <summary>
        /// To update selection order of all run phases according to change in height of top panel,
        /// triggered by collapsing/expanding of table in each run phase.
        /// </summary>
        /// <param name="sender">Table containing Temperature step</param>
        /// <param name="e">RoutedEventArgs prescribed by .NET</param>
        public void Update_TemperatureBar(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs on size change, mouse up and text change, so the thumb follows the stored
            // temperature unless a drag is moving it.
            if (!this.isDragging)
            {
                TemperatureStepViewModelBase stepmodel = DataContext as TemperatureStepViewModelBase;
                if (stepmodel != null)
                {
                    SetBarToTemperature(TemperatureCorrector.CorrectTemperature(stepmodel.TargetTemperature));
                }
            }
        }

        private void SetBarToTemperature(double temperature)
        {
            // This is the inverse of the drag mapping. At 75 °C with a height of 200, the top is
            // 200 * 0.25 = 50.
            Canvas.SetTop(this.targetTempThumb, TemperatureRow.ActualHeight * (1 - temperature / 100));
        }
    }
}
