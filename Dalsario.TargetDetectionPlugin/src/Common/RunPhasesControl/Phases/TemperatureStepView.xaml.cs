/*
 * Code-behind for a temperature step view in which the user drags a thumb up or down a canvas to
 * set the step's target temperature, and the thumb is moved whenever the view model's temperature
 * changes. A drag turns the thumb's top offset into a value from 0 to 100, runs it through
 * TemperatureCorrector, snaps the thumb to the corrected value and writes it to the DataContext
 * view model. The _dragging flag stops Update_TemperatureBar from moving the thumb while a drag is
 * being applied. Pressing the mouse on the thumb runs the view model's step selection command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.RunPhaseControl.Utils;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.Controls.RunPhaseControl.Phases;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases;


namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    ///     Interaction logic for TemperatureStepView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Smith", ApprovedOn = "2016-02-10")]
    public partial class TemperatureStepView : ITemperatureStepView
    {
        #region Private Variables

        /// <summary>
        /// Set only while a DragDelta is handled, so an Update_TemperatureBar call triggered by the
        /// temperature assignment does not move the thumb during the drag.
        /// </summary>
        private bool _dragging;

        #endregion

        public TemperatureStepView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides a context menu that is still open when the view unloads.
        /// </summary>
        private void TemperatureStepView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (TemperatureStep_Layout_Border.ContextMenu.IsOpen)
            {
                TemperatureStep_Layout_Border.ContextMenu.Visibility = 
                    Visibility.Collapsed;
            }
        }

        private void Thumb_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var temperatureStepViewModel = DataContext as TemperatureStepViewModelBase;
            temperatureStepViewModel.ChangeStepSelectionCommand.Execute(null);
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            var temperatureStepViewModel = DataContext as ITemperatureStepViewModel;
            // When the run phase section is not editable, the drag is ignored and the thumb stays
            // where it is.
            if (temperatureStepViewModel.IsRunPhaseSectionEditable)
            {
                _dragging = true;

                var thumb = sender as Thumb;
                Canvas.SetTop(thumb, Canvas.GetTop(thumb) + e.VerticalChange);

                // The temperature is computed from the thumb's new position. The bar
                // maps height to 0..100: with a row 200 px high and y = 50, (200 - 50) / 200 * 100
                // = 75.
                double y = Canvas.GetTop(thumb);
                var temperature = Math.Round(100.0*(TemperatureRow.ActualHeight - y)/TemperatureRow.ActualHeight);
                double correctedTemp = TemperatureCorrector.CorrectTemperature(temperature);

                // Moves the thumb only when correction changed the value, so it lines up with the
                // temperature actually stored.
                if (correctedTemp != temperature)
                {
                    SetBarToTemperature(correctedTemp);
                }

                temperatureStepViewModel.TargetTemperature = correctedTemp;
                _dragging = false;
            }
        }

        public void Update_TemperatureBar(object sender, RoutedEventArgs e)
        {
            if (!_dragging)
            {
                var temperatureStepViewModel = DataContext as TemperatureStepViewModelBase;
                if(temperatureStepViewModel != null)
                {
                    SetBarToTemperature(TemperatureCorrector.CorrectTemperature(temperatureStepViewModel.TargetTemperature));
                }
            }
        }

        private void SetBarToTemperature(double temperature)
        {
            // Reverses the drag mapping: a temperature of 75 on a 200 px row gives 200 * (1 -
            // 0.75) = 50, so higher temperatures sit nearer the top.
            double newTop = TemperatureRow.ActualHeight*(1.0 - temperature/100.0);
            Canvas.SetTop(targetTempThumb, newTop);
        }
    }
}
