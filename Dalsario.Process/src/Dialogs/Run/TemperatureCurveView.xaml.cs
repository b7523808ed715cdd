/*
 * Code-behind for the temperature chart. It lets zoom requests from the view model move the
 * visible x-axis window, but suspends them for ten seconds after the user zooms the axis or turns
 * the mouse wheel. Loading subscribes to the view model's Zoom and PropertyChanged events, and
 * unloading removes them. A timer restores automatic updates when it elapses, and the y-axis grid
 * interval follows the view model's TemperatureInterval.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.Process.Dialogs.Run
{
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Sample", ApprovedOn = "2016-02-10")]
    public partial class TemperatureCurveView : MitavikViewBase, ITemperatureCurveView, IDisposable
    {
        private const double PauseDurationOnZoomMilliseconds = 10 * 1000;
        /// <summary>
        /// A System.Timers.Timer repeats by default and raises Elapsed on a thread-pool thread, so
        /// the elapsed handler stops it explicitly and only sets a flag.
        /// </summary>
        private readonly Timer pauseTimer;
        private ITemperatureCurveViewModel temperatureCurveViewModel;
        private bool isGraphWindowUpdateEnabled;

        public TemperatureCurveView()
        {
            this.pauseTimer = new Timer(PauseDurationOnZoomMilliseconds);
            InitializeComponent();
        }

        private void MitavikViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.isGraphWindowUpdateEnabled = true;
            this.pauseTimer.Elapsed += this.PauseTimerOnElapsed;
 
            // Caches the view model on the first load; later loads reuse that instance.
            this.temperatureCurveViewModel = this.temperatureCurveViewModel ?? (ITemperatureCurveViewModel)ViewModel;
            this.temperatureCurveViewModel.Zoom += this.TemperatureCurveViewModelOnZoom;
            ((INotifyPropertyChanged)this.temperatureCurveViewModel).PropertyChanged += this.TemperatureCurveViewModelOnPropertyChanged;
        }

        private void XAxis_OnZoom(object sender, Visifire.Charts.AxisZoomEventArgs e)
        {
            this.DisableGraphWindowUpdate();
        }

        private void TemperatureCurveViewModelOnZoom(DateTime minValue, DateTime maxValue)
        {
            // View-model zoom requests are ignored during a user pause, and an accepted request
            // starts a pause itself, so at most one automatic zoom is applied per ten seconds.
            if (this.isGraphWindowUpdateEnabled)
            {
                this.DisableGraphWindowUpdate();
                this.TemperatureChart.AxesX[0].Zoom(minValue, maxValue);
                // The label interval is a quarter of the end value's minutes since midnight,
                // ignoring the date and minValue; for example, 02:40 gives (2*60+40)/4 = 40.
                int hours = (int)((maxValue.Hour * 60) + maxValue.Minute) / 4;
                this.XAxisLabels.Interval = hours;
                this.XAxisChartGrid.Interval = 5;
            }
        }

        private void MitavikViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            this.temperatureCurveViewModel.Zoom -= this.TemperatureCurveViewModelOnZoom;
            ((INotifyPropertyChanged)this.temperatureCurveViewModel).PropertyChanged -= this.TemperatureCurveViewModelOnPropertyChanged;
        }

        private void UIElement_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            this.DisableGraphWindowUpdate();
        }

        private void PauseTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            this.isGraphWindowUpdateEnabled = true;
            this.pauseTimer.Stop();
        }

        /// <summary>
        /// React on the PropertyChanged event of the ViewModel and modify the UI on specific
        /// properties.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event data.</param>
        private void TemperatureCurveViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TemperatureInterval")
            {
                // Casts to the concrete TemperatureCurveViewModel, so the view model must be that
                // type and not only implement the interface.
                this.TemperatureChart.AxesY[0].Grids[0].Interval = ((TemperatureCurveViewModel)this.temperatureCurveViewModel).TemperatureInterval;
            }
        }

        /// <summary>
        /// Dispose of this class.
        /// </summary>
        public void Dispose()
        {
            this.pauseTimer.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disable the automatic graph updates and restart the pause timer.
        /// </summary>
        private void DisableGraphWindowUpdate()
        {
            this.isGraphWindowUpdateEnabled = false;
            // A first interaction starts the timer. A further one while it runs reassigns
            // Interval, which restarts the countdown, so the pause lasts ten seconds from the
            // latest interaction.
            if (!this.pauseTimer.Enabled)
            {
                this.pauseTimer.Start();
            }
            else
            {
                this.pauseTimer.Interval = PauseDurationOnZoomMilliseconds;
            }
        }
    }
}
