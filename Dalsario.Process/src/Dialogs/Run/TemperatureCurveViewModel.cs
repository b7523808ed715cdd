/*
 * Turns the temperature points of an experiment's first run into chart series for tube, chamber
 * and ambient temperature, and works out the y-axis range and step for the chart. On activation,
 * the points already recorded are loaded, and the view model subscribes to the point collection
 * while the run is still going. Each plotted point's x value is its time since the run's first
 * point, measured from a fixed chart origin. The chamber and ambient series and the raw, rather
 * than filtered, tube reading are used only when a configuration section turns on additional
 * temperatures. In full screen with a finished run, the axis range comes from the plotted data;
 * otherwise fixed defaults are used.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.Infrastructure.Resources;
using Dalsario.ObjectModel.Experiment;
using Dalsario.Process.Configuration;
using Visifire.Charts;
using TemperaturePoint = Dalsario.ObjectModel.Experiment.Run.TemperaturePoint;

namespace Dalsario.Process.Dialogs.Run
{
    public class TemperatureCurveViewModel : ViewModelBase, ITemperatureCurveViewModel
    {
        /// <summary>
        /// Upper clamp for plotted chamber readings, so a larger reading is drawn at 134.8.
        /// </summary>
        private const double ChamberDefaultMaximum = 134.8;
        /// <summary>
        /// Raised while a run is live with a window covering the last two minutes of elapsed time,
        /// so the view can follow the newest data.
        /// </summary>
        public event ZoomEventHandler Zoom;

        private readonly double _tubeMaximumTemperature;
        private readonly bool _additionalTemperaturesEnabled;
        /// <summary>
        /// Set to the first point's timestamp on each elapsed-time calculation; nothing in the
        /// class reads it back.
        /// </summary>
        private DateTime _lastTimeStamp;

        private IExperimentController _experimentController;

        private double _maxAllowedChartTemperature;
        private double _minAllowedChartTemperature;

        private double _temperatureInterval;
        private DataPointCollection _temperatureTube;
        private DataPointCollection _temperatureChamber;
        private DataPointCollection _temperatureAmbient;
        /// <summary>
        /// Once set, it is never cleared, so the recorded points are loaded into the series at most
        /// once per instance, however often the view is activated.
        /// </summary>
        private bool _populatingFinishedData;
        /// <summary>
        /// Ticks of the chart origin. Every x value is this origin plus the time elapsed since the
        /// run's first point.
        /// </summary>
        private readonly long _chartStartTimeTicks;
        private readonly DateTime _thirtyDecember;

        /// <summary>
        /// Counts Add notifications so that only every fourth new point is plotted during a live
        /// run.
        /// </summary>
        private int _temperatureDataCollectionCounter;

        public TemperatureCurveViewModel(IUnityContainer container) : base(container)
        {
            CreateLocalCommands();
            DisplayName = LocalizationProvider.Instance.GetStringResourceValueFor(10090);
            _tubeMaximumTemperature = ConstantValues.MaxAllowedTemperature;
            TubeTemperature = new DataPointCollection();
            AmbientTemperature = new DataPointCollection();
            ChamberTemperature = new DataPointCollection();
            _additionalTemperaturesEnabled = ReadAdditionalTemperaturesEnabledValue();
            _thirtyDecember = new DateTime(1899, 12, 30); //sys time = 30.12.1899 00:00
            _chartStartTimeTicks = _thirtyDecember.Ticks;
            // ExperimentController is still null here, so the max and min updates return at once
            // and leave both limits at zero, while the interval is set to 20.
            UpdateAllowedChartTemperatureRange(false);
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            // ExperimentController must be set before activation for any points to load. If it is
            // null, the loading flag stays false, so a later activation can still load.
            LoadTemperaturePointsInGraphControl(); // Bug-3365 and Bug-3477
        }

        protected override void OnRelease()
        {
            // Detaches the handler attached when the view was loaded. Runs[0] must be the same run
            // whose collection was subscribed to.
            if (_experimentController != null && _experimentController.Experiment.Runs.Count > 0)
            {
                _experimentController.Experiment.Runs[0].TemperaturePoints.CollectionChanged -=
                    OnTemperatureCollectionChanged;
            }
            base.OnRelease();
        }

        private void LoadTemperaturePointsInGraphControl()
        {
            if (_experimentController == null) return;

            if (_experimentController.Experiment.Runs.Count > 0 && !_populatingFinishedData)
            {
                _populatingFinishedData = true;

                // Recorded points are all plotted here without the every-fourth thinning applied
                // to live updates.
                foreach (TemperaturePoint temperaturePoint in _experimentController.Experiment.Runs[0].
                    TemperaturePoints)
                {
                    AddNewTemperatures(temperaturePoint);
                }

                // Bug-3634: Binding CollectionChanged event causing heavy memory load during viewing 
                if (!_experimentController.Experiment.Runs[0].IsRunFinished)
                {
                    // A finished run gets no new points, so it is only subscribed to while it is
                    // still going.
                    _experimentController.Experiment.Runs[0].TemperaturePoints.CollectionChanged +=
                        OnTemperatureCollectionChanged;
                }
            }
        }

        #region Public Properties

        public bool AdditionalTemperaturesEnabled
        {
            get { return _additionalTemperaturesEnabled; }
        }

        public IExperimentController ExperimentController
        {
            get { return _experimentController; }
            set
            {
                if (_experimentController != value)
                {
                    _experimentController = value;
                    OnPropertyChanged("ExperimentController");
                }
            }
        }

        public DataPointCollection ChamberTemperature
        {
            get { return _temperatureChamber; }
            private set
            {
                _temperatureChamber = value;
                OnPropertyChanged("ChamberTemperature");
            }
        }

        public DataPointCollection AmbientTemperature
        {
            get { return _temperatureAmbient; }
            private set
            {
                _temperatureAmbient = value;
                OnPropertyChanged("AmbientTemperature");
            }
        }

        public DataPointCollection TubeTemperature
        {
            get { return _temperatureTube; }
            private set
            {
                _temperatureTube = value;
                OnPropertyChanged("TubeTemperature");
            }
        }

        public double TemperatureInterval
        {
            get { return _temperatureInterval; }

            set
            {
                if (_temperatureInterval != value)
                {
                    _temperatureInterval = value;
                    OnPropertyChanged("TemperatureInterval");
                }
            }
        }

        public double MaxAllowedChartTemperature
        {
            get { return _maxAllowedChartTemperature; }

            set
            {
                if (_maxAllowedChartTemperature != value)
                {
                    _maxAllowedChartTemperature = value;
                    OnPropertyChanged("MaxAllowedChartTemperature");
                }
            }
        }

        public double MinAllowedChartTemperature
        {
            get { return _minAllowedChartTemperature; }

            set
            {
                if (_minAllowedChartTemperature != value)
                {
                    _minAllowedChartTemperature = value;
                    OnPropertyChanged("MinAllowedChartTemperature");
                }
            }
        }

        public double DefaultMaxAllowedChartTemperature
        {
            // With additional temperatures the default top of the axis is 135, just above the
            // chamber clamp; otherwise it is 100.
            get { return _additionalTemperaturesEnabled ? 135 : 100; }
        }

        /// <summary>
        /// The interval is computed from Max and Min, so those two must be updated first.
        /// </summary>
        public void UpdateAllowedChartTemperatureRange(bool isFullScreen)
        {
            UpdateMaxAllowedChartTemperature(isFullScreen);
            UpdateMinAllowedChartTemperature(isFullScreen);
            UpdateTemperatureInterval(isFullScreen);
        }

        public void UpdateTemperatureInterval(bool isFullScreen)
        {
            //Bug 3789:There are 6 divisions in the chart y-axis in fullscreen.
            if (isFullScreen && _experimentController != null && _experimentController.Experiment.Runs[0].IsRunFinished)
            {
                double temperatureRange = MaxAllowedChartTemperature - MinAllowedChartTemperature;
                // The cast truncates to whole degrees. For a range of 20 to 130, 110 / 6 is 18.33,
                // giving a step of 18.
                int temperatureInterval = (int)(temperatureRange / 6);
                if (temperatureInterval > 0)
                {
                    TemperatureInterval = temperatureInterval;
                }
                else
                {
                    // For a range under 6 degrees the whole-degree step would be 0, so a
                    // fractional step is used instead. A range of 5 gives about 0.83.
                    TemperatureInterval = temperatureRange / 6;
                }
            }
            else //else go with the default 20
            {
                TemperatureInterval = 20;
            }
        }

        #endregion

        #region Private Methods

        private void UpdateMaxAllowedChartTemperature(bool isFullScreen)
        {
            if (_experimentController == null)
            {
                return;
            }

            //Bug 3789:The max of y-axis is the max temperature rounded up to 10
            if (isFullScreen && _experimentController.Experiment.Runs[0].IsRunFinished)
            {
                var list = new List<double>();
                if (TubeTemperature.Any())
                {
                    list.Add(TubeTemperature.Max(t => t.YValue));
                }

                if (AmbientTemperature.Any())
                {
                    list.Add(AmbientTemperature.Max(t => t.YValue));
                }

                if (ChamberTemperature.Any())
                {
                    list.Add(ChamberTemperature.Max(t => t.YValue));
                }

                if (list.Any())
                {
                    MaxAllowedChartTemperature = RoundUp(list.Max(t => t));
                }
            }
            else
            {
                MaxAllowedChartTemperature = DefaultMaxAllowedChartTemperature;
            }
        }

        private void UpdateMinAllowedChartTemperature(bool isFullScreen)
        {
            if (_experimentController == null)
            {
                return;
            }

            //Bug 3789:The min of y-axis is the min temperature (excluding 0), 
            //rounded down to 10
            if (isFullScreen && _experimentController.Experiment.Runs[0].IsRunFinished)
            {
                var list = new List<double>();
                if (TubeTemperature.Any(t => t.YValue != 0))
                {
                    // Zero readings are excluded from the minimum. A series that holds only
                    // zeros adds nothing to the list.
                    list.Add(TubeTemperature.Where(t => t.YValue != 0).Min(t => t.YValue));
                }

                if (AmbientTemperature.Any(t => t.YValue != 0))
                {
                    list.Add(AmbientTemperature.Where(t => t.YValue != 0).Min(t => t.YValue));
                }

                if (ChamberTemperature.Any(t => t.YValue != 0))
                {
                    list.Add(ChamberTemperature.Where(t => t.YValue != 0).Min(t => t.YValue));
                }

                if (list.Any())
                {
                    MinAllowedChartTemperature = RoundDown(list.Min(t => t));
                }
            }
            else
            {
                MinAllowedChartTemperature = 0;
            }
        }

        /// <summary>
        /// Truncates toward zero first, then moves up to the next multiple of 10: 123.4 becomes 123
        /// and then 130, while 120.7 becomes 120 and stays 120.
        /// </summary>
        private double RoundUp(double value)
        {
            var intValue = (int)value;
            return intValue % 10 == 0 ? intValue : 10 - (intValue % 10) + intValue;
        }

        /// <summary>
        /// Truncates and then removes the remainder: 27.9 becomes 27 and then 20. For negative
        /// values, truncation and % both work toward zero, so -15.5 becomes -10.
        /// </summary>
        private double RoundDown(double value)
        {
            var intValue = (int)value;
            return intValue - (intValue % 10);
        }

        #endregion Private Methods

        void OnTemperatureCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Only additions are plotted. Removals or resets of the source collection leave the
            // chart series unchanged.
            if (args.Action == NotifyCollectionChangedAction.Add)
            {
                _temperatureDataCollectionCounter++;
                if (_temperatureDataCollectionCounter % 4 != 0)
                {
                    return;
                }
                // Resetting to zero keeps the counter small. It plots the 4th, 8th and so on of
                // the added points.
                _temperatureDataCollectionCounter = 0;
                AddNewTemperatures(args.NewItems[0] as TemperaturePoint);
            }
        }

        private void AddNewTemperatures(TemperaturePoint tempPoint)
        {
            AddTubeTemperature(tempPoint);
            if (AdditionalTemperaturesEnabled)
            {
                AddChamberTemperature(tempPoint);
                AddAmbientTemperature(tempPoint);
            }
        }

        private void AddTubeTemperature(TemperaturePoint tempPoint)
        {
            // With additional temperatures on, the raw tube reading is plotted; otherwise the
            // filtered reading is plotted.
            var temperature = AdditionalTemperaturesEnabled ? tempPoint.TubeTemperature : tempPoint.FilteredTubeTemperature;
            DateTime timeInExperiment = GetElapsedTimeInExperiment(tempPoint.Timestamp);

            var chart = new LightDataPoint
            {
                XValue = timeInExperiment,
                YValue = temperature > _tubeMaximumTemperature ? _tubeMaximumTemperature : temperature
            };
            TubeTemperature.Add(chart);

            // The zoom window is the two minutes ending at this point's elapsed time.
            DateTime minimumTimeOnChart = timeInExperiment.Subtract(new TimeSpan(0, 2, 0));

            if (Zoom != null &&
                !_experimentController.Experiment.Runs[0].IsRunFinished &&
                minimumTimeOnChart > _thirtyDecember)
            {
                Zoom(minimumTimeOnChart, timeInExperiment);
            }
        }

        private void AddChamberTemperature(TemperaturePoint tempPoint)
        {
            var chamberChart = new LightDataPoint
            {
                XValue = GetElapsedTimeInExperiment(tempPoint.Timestamp),
                YValue = tempPoint.ChamberTemperature > ChamberDefaultMaximum ? ChamberDefaultMaximum : tempPoint.ChamberTemperature
            };
            ChamberTemperature.Add(chamberChart);
        }

        private void AddAmbientTemperature(TemperaturePoint tempPoint)
        {
            var ambientChart = new LightDataPoint
            {
                XValue = GetElapsedTimeInExperiment(tempPoint.Timestamp),
                YValue = tempPoint.AmbientTemperature
            };
            // Ambient readings are plotted unclamped, unlike the tube and chamber series.
            AmbientTemperature.Add(ambientChart);
        }

        /// <summary>
        /// Turns an absolute timestamp into an x value by offsetting it from the run's first point.
        /// A reading 90 seconds after the first point maps to the chart origin plus 90 seconds.
        /// </summary>
        private DateTime GetElapsedTimeInExperiment(DateTime newDateTime)
        {
            if (_experimentController.Experiment.Runs[0].TemperaturePoints.Count > 0)
            {
                var firstTemperaturePoint = _experimentController.Experiment.Runs[0].TemperaturePoints.First();

                _lastTimeStamp = firstTemperaturePoint.Timestamp;

                return new DateTime((newDateTime.Ticks - _lastTimeStamp.Ticks + _chartStartTimeTicks));
            }

            // With no recorded points, the chart origin itself is returned.
            return _thirtyDecember;
        }

        private bool ReadAdditionalTemperaturesEnabledValue()
        {
            var temperatureGraphConfigurationSection =
                (TemperatureGraphConfigurationSection)
                    ConfigurationManager.GetSection("temperatureGraphConfigurationSection");
            // A missing section, or one with the flag off, leaves the additional series disabled.
            return (temperatureGraphConfigurationSection != null &&
                    temperatureGraphConfigurationSection.AdditionalTemperaturesEnabled);
        }

        private void CreateLocalCommands()
        {
        }
    }
}
