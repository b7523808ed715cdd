/*
 * Turns a list of run phases into a time/temperature outline scaled to a fixed width, and tracks
 * how far the run has got by shading that outline. UpdateBirdViewPointArrays walks the phases.
 * Hold, cycling and melt phases each add graph points, acquisition markers and timeline entries to
 * _stepPhaseIndexInfo. UpdateBackgroundProgress then looks up the reported phase, step and cycle
 * in those entries and adds or widens shaded rectangles in BirdViewSelection. The outline must be
 * rebuilt before progress is reported, and a rebuild throws away all entries and rectangles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using NHibernate.Linq;
using NHibernate.Util;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Controls.RunPhaseControl.Utils;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Experiment.Run;
using Dalsario.Process.Annotations;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Dialogs.RunPhaseControl
{
    /// <summary>
    /// View model for the bird view. Times are summed from ramp and hold durations, and the X axis
    /// is scaled so that the total run time maps to 1000. The Y axis holds raw temperatures for
    /// points and a fixed 0 to 100 band for rectangles.
    /// </summary>
    public class BirdViewViewModel : ViewModelBase, IBirdViewViewModel
    {
        /// <summary>
        /// One entry per position on the run timeline: a hold, one step of one cycle, or one melt
        /// step. ProgressStep is set once that entry has been shaded. PhaseSkipped picks the
        /// colouring.
        /// </summary>
        private class PhaseIndexInfo
        {
            private int _phaseIndex;
            private int _stepIndex;
            private int _cycleIndex;
            private double _time;
            private bool _phaseSkipped;
            private bool _progressStep;

            public int PhaseIndex
            {
                get { return _phaseIndex; }
                set { _phaseIndex = value; }
            }

            public int StepIndex
            {
                get { return _stepIndex; }
                set { _stepIndex = value; }
            }

            public int CycleIndex
            {
                get { return _cycleIndex; }
                set { _cycleIndex = value; }
            }

            public double Time
            {
                get { return _time; }
                set { _time = value; }
            }

            public bool PhaseSkipped
            {
                get { return _phaseSkipped; }
                set { _phaseSkipped = value; }
            }

            public bool ProgressStep
            {
                get { return _progressStep; }
                set { _progressStep = value; }
            }
        }

        #region Fields
        private readonly Color _notSelectedColor;
        private readonly Color _finishedColor;
        private readonly Color _currentColor;
        /// <summary>
        /// Kept in timeline order, because the previous-step lookups use list position rather than
        /// the phase, step and cycle numbers.
        /// </summary>
        private readonly ObservableCollection<PhaseIndexInfo> _stepPhaseIndexInfo;
        private List<Point> _birdViewGraphPoints;
        private List<Point> _birdViewAcquisitionPoints;
        private ObservableCollection<RunProgressRect> _birdViewSelection;
        private ReadOnlyObservableCollection<IRunPhase> _runPhases;
        private IRunPhase _selectedRunPhase;
        private bool _isTimeEstimationVisible;
        #endregion

        #region Constructor
        public BirdViewViewModel(IUnityContainer container) : base(container)
        {
            DisplayName = "Bird View";
            // Alpha is zero, so rectangles drawn with this colour are fully transparent.
            _notSelectedColor = Color.FromArgb(0, 0, 0, 0);
            _finishedColor = Color.FromRgb(242, 242, 242);
            _currentColor = Color.FromRgb(217, 217, 217);

            BirdViewSelection = new ObservableCollection<RunProgressRect>();
            _stepPhaseIndexInfo = new ObservableCollection<PhaseIndexInfo>();
        }
        #endregion

        #region Properties
        [UsedImplicitly]
        public double EstimatedRunTime
        {
            get
            {
                // The service is resolved again on each read, and the estimate is worked out from
                // whatever RunPhases holds at that moment.
                var runProfileInformationService = Container.Resolve<IRunProfileInformationService>();
                return runProfileInformationService.CalculateEstimatedRunTime(RunPhases);
            }
        }

        [UsedImplicitly]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ViewGraph", Justification ="AB: No need to change.")]
        public List<Point> BirdViewGraphPoints
        {
            get { return _birdViewGraphPoints; }
            private set
            {
                // Compares by reference, so changing the contents of the same list raises no
                // notification.
                if (_birdViewGraphPoints != value)
                {
                    _birdViewGraphPoints = value;
                    OnPropertyChanged("BirdViewGraphPoints");
                }
            }
        }

        [UsedImplicitly]
        public List<Point> BirdViewAcquisitionPoints
        {
            get { return _birdViewAcquisitionPoints; }
            private set
            {
                if (_birdViewAcquisitionPoints != value)
                {
                    _birdViewAcquisitionPoints = value;
                    OnPropertyChanged("BirdViewAcquisitionPoints");
                }
            }
        }

        [UsedImplicitly]
        public ObservableCollection<RunProgressRect> BirdViewSelection
        {
            get { return _birdViewSelection; }
            set
            {
                if (_birdViewSelection != value)
                {
                    _birdViewSelection = value;
                    OnPropertyChanged("BirdViewSelection");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "AB: Rean only makes no sense here")]
        public ReadOnlyObservableCollection<IRunPhase> RunPhases
        {
            get { return _runPhases; }
            set
            {
                if (_runPhases != value)
                {
                    _runPhases = value;
                    OnPropertyChanged("RunPhases");
                }
            }
        }

        public IRunPhase SelectedRunPhase
        {
            get { return _selectedRunPhase; }
            set
            {
                if (_selectedRunPhase != value)
                {
                    _selectedRunPhase = value;
                    OnPropertyChanged("SelectedRunPhase");
                }
            }
        }

        public bool IsTimeEstimationVisible
        {
            get { return _isTimeEstimationVisible; }
            set
            {
                if (_isTimeEstimationVisible != value)
                {
                    _isTimeEstimationVisible = value;
                    OnPropertyChanged("IsTimeEstimationVisible");
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Rebuilds everything from RunPhases and SelectedRunPhase. Any progress shading added
        /// earlier is lost, so progress has to be reported again afterwards.
        /// </summary>
        public void UpdateBirdViewPointArrays()
        {
            var graphPointList = new List<Point>();
            var acquisitionPointList = new List<Point>();
            var selectionRectangle = new Rect();

            _stepPhaseIndexInfo.Clear();
            // A new collection replaces the old one rather than clearing it, so the view is told
            // through the property setter.
            BirdViewSelection = new ObservableCollection<RunProgressRect>();

            var runTime = 0.0;
            var lastTemperature = 0.0;

            // The graph always starts at time zero and temperature zero, and the first ramp is
            // measured from there.
            graphPointList.Add(new Point(runTime, lastTemperature));
            var phaseIndex = 0;
            // A phase that is not a Hold, Cycling or Melt adds nothing and takes no time. It still
            // uses up a phaseIndex, so indexes stay aligned with RunPhases.
            foreach (var runPhase in RunPhases)
            {
                var phaseBegin = runTime;
                var hold = runPhase as Hold;
                if (hold != null)
                    AddHoldPoints(graphPointList, hold, ref runTime, ref lastTemperature, phaseIndex);

                var cycleRunPhase = runPhase as Cycling;
                if (cycleRunPhase != null)
                    AddCyclingPoints(graphPointList, acquisitionPointList, cycleRunPhase, ref runTime, ref lastTemperature, phaseIndex);

                var meltRunPhase = runPhase as Melt;
                if (meltRunPhase != null)
                    AddMeltPoints(graphPointList, acquisitionPointList, meltRunPhase, ref runTime, ref lastTemperature, phaseIndex);

                // The selection covers the selected phase from its first ramp to its end, in
                // unscaled time, and the full 0 to 100 height.
                if (runPhase == SelectedRunPhase)
                    selectionRectangle = new Rect(phaseBegin, 0, runTime - phaseBegin, 100);

                phaseIndex++;
            }
            // Scaling has to wait until the loop ends, because only then is the total runTime
            // known.
            graphPointList = ScaleBirdView(graphPointList, runTime);
            acquisitionPointList = ScaleBirdView(acquisitionPointList, runTime);
            selectionRectangle = ScaleBirdView(selectionRectangle, runTime);

            BirdViewGraphPoints = graphPointList;
            BirdViewAcquisitionPoints = acquisitionPointList;

            // With no selected phase the rectangle keeps its all-zero default, and it stays
            // zero-width after scaling, so nothing is added.
            if (selectionRectangle.Width != 0)
            {
                BirdViewSelection.Add(CreateRunProgressRect(selectionRectangle, false));

                OnPropertyChanged("BirdViewSelection");
            }
            OnPropertyChanged("BirdViewPosition");
        }

        /// <summary>
        /// Called with the step the run has reached. The first call after a rebuild also shades
        /// every earlier step. After that, a step is shaded only if the step before it in the
        /// timeline is already shaded, so reports have to arrive in timeline order. A repeated
        /// report finds no unshaded entry and does nothing.
        /// </summary>
        public void UpdateBackgroundProgress(int phaseIndex, int stepIndex, int cycleIndex, bool skipped)
        {
            UpdateFinishedProgress(phaseIndex, stepIndex, cycleIndex);

            PhaseIndexInfo currentProgressStep;
            if (!GetCurrentProgressStep(phaseIndex, stepIndex, cycleIndex, out currentProgressStep))
                return;

            if (!ValidateProgressStep(currentProgressStep))
                return;

            // Marking has to happen before shading, because CreateBackgroundProgress reads
            // PhaseSkipped on the current entry.
            if (skipped)
                MarkPhaseAsSkipped(phaseIndex, stepIndex, cycleIndex);

            CreateBackgroundProgress(currentProgressStep);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The base rectangle runs from time zero to this entry's time. If the previous entry has
        /// the same skip state, the last rectangle is widened instead of adding a new one. A change
        /// in skip state starts a new rectangle, so shaded and skipped stretches alternate as
        /// separate rectangles.
        /// </summary>
        private void CreateBackgroundProgress(PhaseIndexInfo currentProgressStep)
        {
            currentProgressStep.ProgressStep = true;

            var baseRectangle = CreateBaseRectangle(currentProgressStep);

            PhaseIndexInfo prevProgressStep;
            if (!GetPrevProgressStep(currentProgressStep, out prevProgressStep))
            {
                AddProgressRectToCollection(baseRectangle, currentProgressStep.PhaseSkipped, false);
                return;
            }

            AddProgressRectToCollection(baseRectangle, currentProgressStep.PhaseSkipped, prevProgressStep.PhaseSkipped == currentProgressStep.PhaseSkipped);
        }

        private void AddProgressRectToCollection(Rect selectionRectangle, bool wasPhaseSkipped, bool replace)
        {
            // The sub-rectangle is computed while the old last rectangle is still in the
            // collection, because both layouts measure from it.
            selectionRectangle = CreateSubRectangle(selectionRectangle, replace);

            if (replace && BirdViewSelection.Count > 0)
                BirdViewSelection.RemoveAt(BirdViewSelection.Count - 1);

            this.BirdViewSelection.Add(CreateRunProgressRect(selectionRectangle, wasPhaseSkipped));
            OnPropertyChanged("BirdViewSelection");
        }

        private bool GetCurrentProgressStep(int phaseIndex, int stepIndex, int cycleIndex, out PhaseIndexInfo currentProgressStep)
        {
            // FirstOrNull returns an object, hence the cast. Entries that are already shaded are
            // excluded, so a step reported twice is not found the second time.
            currentProgressStep = _stepPhaseIndexInfo.Where(x => x.PhaseIndex == phaseIndex && x.StepIndex == stepIndex && x.CycleIndex == cycleIndex && x.ProgressStep == false).FirstOrNull() as PhaseIndexInfo;

            return currentProgressStep != null;
        }

        private bool GetPrevProgressStep(PhaseIndexInfo currentProgressStep, out PhaseIndexInfo prevProgressStep)
        {
            prevProgressStep = null;
            // IndexOf returns -1 for an entry not in the list, which gives -2 here and so no
            // previous entry.
            var prevProgressStepIndex = _stepPhaseIndexInfo.IndexOf(currentProgressStep) - 1;
            if (prevProgressStepIndex < 0)
                return false;

            prevProgressStep = _stepPhaseIndexInfo.ElementAt(prevProgressStepIndex);

            return true;
        }

        private bool ValidateProgressStep(PhaseIndexInfo currentProgressStep)
        {
            // The first timeline entry has nothing before it and may always be shaded.
            if (_stepPhaseIndexInfo.IndexOf(currentProgressStep) == 0)
                return true;

            PhaseIndexInfo prevProgressStep;
            if (!GetPrevProgressStep(currentProgressStep, out prevProgressStep))
                return false;

            return prevProgressStep.ProgressStep;
        }

        /// <summary>
        /// Runs only once per phase. Once any entry of the phase is marked skipped, later calls
        /// change nothing.
        /// </summary>
        private void MarkPhaseAsSkipped(int phaseIndex, int stepIndex, int cycleIndex)
        {
            if (!_stepPhaseIndexInfo.Any(x => x.PhaseIndex == phaseIndex && x.PhaseSkipped))
            {
                // Example: a skip reported at phase 1, cycle 3, step 1. The first line marks cycle
                // 3 and every later cycle of phase 1. The second line clears cycle 3 step 0,
                // leaving step 1 onward skipped.
                _stepPhaseIndexInfo.Where(x => x.PhaseIndex == phaseIndex && x.CycleIndex >= cycleIndex).ForEach(x => x.PhaseSkipped = true);
                _stepPhaseIndexInfo.Where(x => x.PhaseIndex == phaseIndex && x.CycleIndex == cycleIndex && x.StepIndex < stepIndex).ForEach(x => x.PhaseSkipped = false);
            }
        }

        private RunProgressRect CreateRunProgressRect(Rect selectionRectangle, bool skipped)
        {
            // Skipped stretches get only the transparent colour. Finished stretches get both the
            // finished and current colours.
            if (skipped)
                return new RunProgressRect(selectionRectangle, skipped, _notSelectedColor);

            return new RunProgressRect(selectionRectangle, skipped, _finishedColor, _currentColor);
        }

        private Rect CreateSubRectangle(Rect selectionRectangle, bool replace)
        {
            // The first rectangle is used as is and starts at the left edge.
            if (BirdViewSelection.Count == 0)
                return selectionRectangle;

            if (!replace)
                return CreateNewRectangle(selectionRectangle);

            return CreateReplaceRectangle(selectionRectangle);
        }

        /// <summary>
        /// Fills the gap from the right edge of the last rectangle to the end of the base
        /// rectangle. Example: one rectangle spanning 0 to 200 and a base width of 350 gives a new
        /// rectangle from 200 with width 350 - 200 = 150. Every rectangle in the collection counts
        /// toward the sum.
        /// </summary>
        private Rect CreateNewRectangle(Rect selectionRectangle)
        {
            var rect = BirdViewSelection.Last().Rect;

            var left = rect.Right;
            var top = BirdViewSelection.Last().Rect.Top;

            var width = selectionRectangle.Width;

            return new Rect(left, top, width - BirdViewSelection.Sum(rpr => rpr.Rect.Width), selectionRectangle.Height);
        }

        /// <summary>
        /// Keeps the left edge of the last rectangle and stretches it to the end of the base
        /// rectangle. Example: last rectangle from 200 to 350 and base width 500 gives 200 to 500.
        /// Because the base rectangle starts at zero, both branches of the width come out to base
        /// width minus left.
        /// </summary>
        private Rect CreateReplaceRectangle(Rect selectionRectangle)
        {
            var lastBirdViewRect = BirdViewSelection.Last().Rect;

            var left = lastBirdViewRect.Left;
            var top = BirdViewSelection.Last().Rect.Top;

            var width = BirdViewSelection.Last().Rect.Left == 0 ? selectionRectangle.Width : (selectionRectangle.Width - BirdViewSelection.Last().Rect.Left);

            return new Rect(left, top, width, selectionRectangle.Height);
        }

        private Rect CreateBaseRectangle(PhaseIndexInfo phaseIndexInfo)
        {
            var rectangle = new Rect(0, 0, phaseIndexInfo.Time, 100);

            // Scales by the Time of the last timeline entry rather than the graph's runTime. The
            // list is never empty here, because callers first find a matching entry.
            return ScaleBirdView(rectangle, _stepPhaseIndexInfo[_stepPhaseIndexInfo.Count - 1].Time);
        }

        private void UpdateFinishedProgress(int phaseIndex, int stepIndex, int cycleIndex)
        {
            // Back-filling happens only while nothing is shaded yet, for example when the first
            // report arrives mid-run.
            if (_stepPhaseIndexInfo.Any(x => x.ProgressStep))
                return;

            PhaseIndexInfo currentProgressStep;
            if (!GetCurrentProgressStep(phaseIndex, stepIndex, cycleIndex, out currentProgressStep))
                return;

            // Shades every entry before the reported one, in order, so each can extend or follow
            // its predecessor.
            foreach (var currentStep in _stepPhaseIndexInfo.Take(_stepPhaseIndexInfo.IndexOf(currentProgressStep)))
                CreateBackgroundProgress(currentStep);
        }
        #endregion

        #region Calculation Methods
        private void AddHoldPoints(ICollection<Point> pointList, Hold hold, ref double time, ref double lastTemperature, int phaseIndex)
        {
            var temperature = TemperatureCorrector.CorrectTemperature(hold.Temperature);
            // Ramp time is the temperature gap divided by the instrument's heating and cooling
            // speed. Going from 25 to 95, the ramp covers 70 degrees at that speed.
            var heatingCoolingTime = Math.Abs(lastTemperature - temperature) / ConstantValues.InstrumentHeatingCoolingSpeed;
            time = time + heatingCoolingTime;
            pointList.Add(new Point(time, temperature));

            // A missing duration counts as zero, so the hold adds a ramp but no plateau.
            time = time + (hold.Duration ?? 0.0);
            pointList.Add(new Point(time, temperature));

            // A hold is one timeline entry, with step 0 and cycle 0, timed at the end of the
            // plateau.
            _stepPhaseIndexInfo.Add(new PhaseIndexInfo { PhaseIndex = phaseIndex, StepIndex = 0, CycleIndex = 0, Time = time, PhaseSkipped = CheckIfRunPhaseWasSkipped(hold, 0, 0) });

            lastTemperature = temperature;
        }

        private void AddCyclingPoints(ICollection<Point> graphList, ICollection<Point> acquisitionList, Cycling cycling, ref double time, ref double lastTemperature, int phaseIndex)
        {
            var heatingCoolingSpeed = ConstantValues.InstrumentHeatingCoolingSpeed;

            // A null repetition count means no cycles, so the phase adds no points or entries.
            for (var cycleIndex = 0; cycleIndex < (cycling.RepetitionCount ?? 0); cycleIndex++)
            {
                foreach (var cycleStep in cycling.CycleSteps)
                {
                    var temperature = GetTouchdownTemperature(cycleIndex, cycleStep);

                    var longRangeDuration = GetLongRangeDuration(cycleIndex, cycleStep);

                    var heatingCoolingTime = Math.Abs(lastTemperature - temperature) / heatingCoolingSpeed;
                    time = time + heatingCoolingTime;
                    graphList.Add(new Point(time, temperature));

                    // Negative durations, possible after the long-range delta, are clamped to zero
                    // so time never runs backwards.
                    time = time + Math.Max(longRangeDuration, 0);
                    graphList.Add(new Point(time, temperature));

                    // The acquisition marker sits 3 time units before the end of the step's
                    // plateau, at the step's temperature.
                    if (cycleStep.Acquisitions.Count > 0)
                        acquisitionList.Add(new Point(time - 3, temperature));

                    // StepIndex is the step's position within CycleSteps, so entries run through
                    // every step of cycle 0, then every step of cycle 1, and so on.
                    _stepPhaseIndexInfo.Add(new PhaseIndexInfo { PhaseIndex = phaseIndex, StepIndex = cycling.CycleSteps.IndexOf(cycleStep), CycleIndex = cycleIndex, Time = time, PhaseSkipped = CheckIfRunPhaseWasSkipped(cycling, cycleIndex, cycling.CycleSteps.IndexOf(cycleStep)) });

                    lastTemperature = temperature;
                }
            }
        }

        /// <summary>
        /// Both skip indexes must be set. An entry counts as skipped if it lies in a later cycle
        /// than the recorded one, or in the same cycle at or after the recorded step, and only when
        /// WasPhaseSkipped is set. Example: skipped at cycle 2, step 1 gives (2,0) not skipped,
        /// (2,1) skipped, (3,0) skipped.
        /// </summary>
        private bool CheckIfRunPhaseWasSkipped(IRunPhase runPhase, int cycleIndex, int stepIndex)
        {
            if (runPhase.IndexOfSkippedStep == null || runPhase.IndexOfSkippedCycle == null)
                return false;

            var wasSkipped = false;

            if (cycleIndex > runPhase.IndexOfSkippedCycle)
                wasSkipped = true;
            else if (cycleIndex == runPhase.IndexOfSkippedCycle && stepIndex >= runPhase.IndexOfSkippedStep)
                wasSkipped = true;

            return runPhase.WasPhaseSkipped && wasSkipped;
        }

        /// <summary>
        /// The per-cycle delta is added for each cycle until TouchdownCycleAmount is reached, then
        /// held. Example: 65 with delta -0.5 and amount 10 gives 63 at cycle 4 and 60 from cycle 10
        /// on.
        /// </summary>
        private double GetTouchdownTemperature(int cycleIndex, CycleStep cycleStep)
        {
            var temperature = TemperatureCorrector.CorrectTemperature(cycleStep.Temperature);
            if (cycleStep.TouchdownCycleAmount > 0)
            {
                cycleIndex = Math.Min(cycleIndex, cycleStep.TouchdownCycleAmount);
                temperature = temperature + cycleIndex * cycleStep.TouchdownTemperatureDelta;
            }

            return temperature;
        }

        /// <summary>
        /// Works the same way for duration. Example: 30 with delta 2 and amount 5 gives 36 at cycle
        /// 3 and 40 from cycle 5 on. A null duration starts from zero.
        /// </summary>
        private double GetLongRangeDuration(int cycleIndex, CycleStep cycleStep)
        {
            var duration = cycleStep.Duration ?? 0.0;
            if (cycleStep.LongRangeCycleAmount > 0)
            {
                cycleIndex = Math.Min(cycleIndex, cycleStep.LongRangeCycleAmount);
                duration = duration + cycleIndex * cycleStep.LongRangeDurationDelta;
            }
            
            return duration;
        }

        /// <summary>
        /// The melt is drawn with fixed lengths whatever its settings: a ramp to the start
        /// temperature, 90 time units at the start temperature, then a straight 500-unit slope to
        /// the end temperature.
        /// </summary>
        private void AddMeltPoints(List<Point> graphList, List<Point> acquisitionList, Melt melt, ref double currentTime, ref double lastTemperature, int phaseIndex)
        {
            var heatingCoolingSpeed = ConstantValues.InstrumentHeatingCoolingSpeed;
            var startTemperature = TemperatureCorrector.CorrectTemperature(melt.StartTemperature);
            var endTemperature = TemperatureCorrector.CorrectTemperature(melt.EndTemperature);

            var startTime = currentTime;
            currentTime = currentTime + Math.Abs(lastTemperature - startTemperature) / heatingCoolingSpeed;
            graphList.Add(new Point(currentTime, startTemperature));

            currentTime = currentTime + 90;
            graphList.Add(new Point(currentTime, startTemperature));

            var meltStartTime = currentTime;
            currentTime = currentTime + 500;
            graphList.Add(new Point(currentTime, endTemperature));

            //Only fake 20 melt events for BirdView 
            if (melt.Acquisitions.Count > 0)
            {
                for (var i = 0; i < 20; i++)
                {
                    // The spacing is 500 / 19, so the 20 markers run from the start of the slope
                    // (i = 0) to its end (i = 19), with temperatures interpolated in step.
                    var acquisitionTime = meltStartTime + i * 26.31578947368421;
                    var acquisitionTemp = startTemperature + i * ((endTemperature - startTemperature) / 19.0);
                    acquisitionList.Add(new Point(acquisitionTime, acquisitionTemp));
                }
            }

            var meltSteps = CalculateMeltStepCount(melt);
            if (meltSteps > 0)
            {
                // Splits the whole melt, ramp and hold included, evenly among the steps. Each
                // entry holds the start time of its step. Example: start 1000 with a 100-unit ramp
                // ends at 1690; 10 steps gives 69 each, at 1000, 1069 and so on up to 1621.
                var stepTime = Math.Abs((currentTime - startTime) / meltSteps);
                var time = startTime;

                for (var i = 0; i < meltSteps; i++)
                {
                    _stepPhaseIndexInfo.Add(new PhaseIndexInfo { PhaseIndex = phaseIndex, StepIndex = i, CycleIndex = 0, Time = time, PhaseSkipped = CheckIfRunPhaseWasSkipped(melt, 0, i) });
                    time += stepTime;
                }
            }
            else
                _stepPhaseIndexInfo.Add(new PhaseIndexInfo { PhaseIndex = phaseIndex, StepIndex = 0, CycleIndex = 0, Time = currentTime, PhaseSkipped = CheckIfRunPhaseWasSkipped(melt, 0, 0) });
        }

        /// <summary>
        /// Counts the temperature points from start to end. Hybrid types step with the delta's sign
        /// reversed. A delta below the precision, or null, gives 0, and the caller then adds a
        /// single entry. Example in corrected degrees: Melt from 60 to 62 with delta 0.5 visits
        /// 59.5, 60, 60.5, 61, 61.5 and 62, then stops within 0.05 of the end and returns 6.
        /// </summary>
        private int CalculateMeltStepCount(Melt meltPhase)
        {
            var stepCount = 1;

            var deltaTemperature = (meltPhase.MeltType == MeltType.Hybrid || meltPhase.MeltType == MeltType.HRMHybrid) ? -meltPhase.TemperatureDelta : meltPhase.TemperatureDelta;

            if (Math.Abs(deltaTemperature ?? 0) < ConstantValues.TemperatureDeltaPrecision)
                return 0;

            var endTemperature = TemperatureCorrector.CorrectTemperature(meltPhase.EndTemperature);
            var temperature = TemperatureCorrector.CorrectTemperature(meltPhase.StartTemperature) - deltaTemperature;
            var tempDecreaseThreshold = (meltPhase.TemperatureDelta / 10);

            while (Math.Abs((temperature ?? 0) - endTemperature) > tempDecreaseThreshold)
            {
                switch (meltPhase.MeltType)
                {
                    case MeltType.Melt:
                    case MeltType.HRM:

                        // Overshooting past the end plus the tolerance ends the count early, so a
                        // delta that does not divide the range evenly still ends.
                        if (temperature > (endTemperature + tempDecreaseThreshold))
                            return stepCount;

                        break;

                    case MeltType.Hybrid:
                    case MeltType.HRMHybrid:

                        if (temperature < (endTemperature - tempDecreaseThreshold))
                            return stepCount;

                        break;
                }

                temperature = temperature + deltaTemperature;
                stepCount++;
            }

            return stepCount;
        }

        /// <summary>
        /// Only the two corners are scaled. Y stays in the 0 to 100 band.
        /// </summary>
        private Rect ScaleBirdView(Rect rectangle, double time)
        {
            var pointList = new List<Point> { rectangle.TopLeft, rectangle.BottomRight };
            pointList = ScaleBirdView(pointList, time);

            return new Rect(pointList[0], pointList[1]);
        }

        private List<Point> ScaleBirdView(IEnumerable<Point> pointList, double time)
        {
            // Example: a point at time 450 in an 1800-unit run maps to 450 * 1000 / 1800 = 250.
            return pointList.Select(point => new Point(point.X * 1000 / time, point.Y)).ToList();
        }
        #endregion
    }
}
