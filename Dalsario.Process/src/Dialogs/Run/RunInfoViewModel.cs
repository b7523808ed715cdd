/*
 * Presents the first run of an experiment for display. On activation it copies the comment,
 * operator, start time and status from the experiment, computes an end time, and seeds the cycle
 * counter from the first run phase. It then subscribes to property changes on the experiment, on
 * its first run and on that run's progress, and mirrors them into its own notifying properties;
 * deactivation detaches the same handlers, so activations and deactivations must come in pairs.
 * Comment is the only value written back to the experiment. End time is estimated from the run
 * profile while running and otherwise taken from the run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Interfaces;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.ObjectModel.Experiment.Run;

namespace Dalsario.Process.Dialogs.Run
{
    public class RunInfoViewModel : ViewModelBase, IRunInfoViewModel
    {
        private Dalsario.ObjectModel.Experiment.Experiment experiment;
        private DateTime startTime;
        private string comment;
        private string operatorName;
        private ExperimentStatus currentExperimentStatus;
        private DateTime endTime;
        private int currentCycle;
        private int totalCycles;
        private bool isCyclesCountVisible;
        /// <summary>
        /// Guards the cycle seeding in OnActivate, so a later reactivation keeps the counters that
        /// progress events have already advanced instead of resetting them to the first phase.
        /// </summary>
        private bool hasCyclesCountBeenSet = false;
        /// <summary>
        /// Seconds subtracted from the estimated profile runtime in RecalculateEndTime; nothing in
        /// this class assigns it, so it stays zero unless a caller sets it, and its setter raises
        /// no change notification.
        /// </summary>
        private double skippedRunTime;

        public RunInfoViewModel(IUnityContainer container)
            : base(container)
        {
            CreateLocalCommands();
            DisplayName = "Info";
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Requires Experiment to be set and to have at least one run with a non-null
            // RunProgress before activation; index 0 is treated throughout the class as the run
            // being shown.
            Comment = Experiment.Comment;
            OperatorName = Experiment.Runs[0].OperatorName;
            StartTime = Experiment.Runs[0].StartTime;
            CurrentExperimentStatus = Experiment.ExperimentStatus;

            // Must run after StartTime is assigned, because the running-state estimate is
            // StartTime plus the profile duration.
            RecalculateEndTime();

            if (!hasCyclesCountBeenSet)
            {
                // GetRepetitionCountValue also sets IsCyclesCountVisible, and yields 1 when the
                // first phase is not Cycling or the experiment is not running.
                TotalCycles = GetRepetitionCountValue(Experiment.RunProfile.RunPhases[0]);
                CurrentCycle = 1;
                hasCyclesCountBeenSet = true;
            }

            Experiment.PropertyChanged += OnExperimentPropertyChanged;
            Experiment.Runs[0].PropertyChanged += OnRunPropertyChanged;
            Experiment.Runs[0].RunProgress.PropertyChanged += OnRunProgressPropertyChanged;
            // Notifies listeners about the first run's CurrentState here, because
            // OnRunPropertyChanged forwards only StartTime and EndTime changes.
            OnPropertyChanged(() => Experiment.Runs[0].CurrentState);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            // Detaches the three handlers that OnActivate attached, reached again through
            // Experiment.Runs[0], so they match only while the same experiment and run are in
            // place.
            Experiment.PropertyChanged -= OnExperimentPropertyChanged;
            Experiment.Runs[0].PropertyChanged -= OnRunPropertyChanged;
            Experiment.Runs[0].RunProgress.PropertyChanged -= OnRunProgressPropertyChanged;
        }

        /// <summary>
        /// One-based cycle number within the current phase: it is set from the completed-cycle
        /// index plus one and reset to 1 when a phase completes.
        /// </summary>
        public int CurrentCycle
        {
            get { return currentCycle; }
            private set
            {
                if (currentCycle != value)
                {
                    currentCycle = value;
                    OnPropertyChanged(() => CurrentCycle);
                }
            }
        }

        public int TotalCycles
        {
            get { return totalCycles; }
            set
            {
                if (totalCycles != value)
                {
                    totalCycles = value;
                    OnPropertyChanged(() => TotalCycles);
                }
            }
        }

        public bool IsCyclesCountVisible
        {
            get
            {
                return this.isCyclesCountVisible;
            }
            set
            {
                if (this.isCyclesCountVisible != value)
                {
                    this.isCyclesCountVisible = value;
                    OnPropertyChanged(() => IsCyclesCountVisible);
                }
            }
        }

        public double SkippedRunTime
        {
            get { return skippedRunTime; }
            set { skippedRunTime = value; }
        }

        public Dalsario.ObjectModel.Experiment.Experiment Experiment
        {
            get { return experiment; }
            set
            {
                if (experiment != value)
                {
                    experiment = value;
                    OnPropertyChanged(() => Experiment);
                }
            }
        }

        public ExperimentStatus CurrentExperimentStatus
        {
            get { return currentExperimentStatus; }
            private set
            {
                if (currentExperimentStatus != value)
                {
                    currentExperimentStatus = value;
                    OnPropertyChanged(() => CurrentExperimentStatus);
                }
            }
        }

        /// <summary>
        /// Finds the registered cycler whose serial number matches the first run's cycler, trimming
        /// whitespace on both sides before comparing, and returns its registered name. With no
        /// match it falls back to the untrimmed serial number. The service is resolved on every
        /// read, and no change notification is ever raised for this property.
        /// </summary>
        public string CyclerName
        {
            get
            {
                ICyclerRegistrationService cyclerRegistrationService = Container.Resolve<ICyclerRegistrationService>();
                CyclerRegistration cyclerRegistration = cyclerRegistrationService.GetRegisteredCyclers().FirstOrDefault(
                                                                                       (cyclerRegistrationCheck) =>
                                                                                       cyclerRegistrationCheck.SerialNumber.Trim().Equals(experiment.Runs[0].Cycler.SerialNumber.Trim()));
                if (cyclerRegistration == null)
                {
                    return experiment.Runs[0].Cycler.SerialNumber;
                }

                return cyclerRegistration.Name;
            }
        }

        public string OperatorName
        {
            get
            {
                return operatorName;
            }
            set
            {
                if (operatorName != value)
                {
                    operatorName = value;
                    OnPropertyChanged(() => OperatorName);
                }
            }
        }

        [PropertyValidator(PropertyValidatorType.StringLength, typeof(Dalsario.ObjectModel.Experiment.Experiment), "Comment")]
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                // Writes through to Experiment.Comment; the experiment's resulting Comment event
                // calls back into this setter with the same value, and this equality check stops
                // the loop.
                if (comment != value)
                {
                    comment = value;
                    Experiment.Comment = value;
                    OnPropertyChanged(() => Comment);
                }
            }
        }

        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
            private set
            {
                if (startTime != value)
                {
                    startTime = value;
                    OnPropertyChanged(() => StartTime);
                }
            }
        }

        public DateTime EndTime
        {
            get
            {
                return endTime;
            }
            private set
            {
                if (endTime != value)
                {
                    endTime = value;
                    OnPropertyChanged(() => EndTime);
                }
            }
        }

        public void RecalculateEndTime()
        {
            // While running, the end time is StartTime plus the estimated runtime less
            // SkippedRunTime, clamped to zero below double.Epsilon. For example, 3600 s estimated
            // with 600 s skipped gives start plus 50 minutes, while 500 s with 600 s skipped gives
            // the start time itself. Otherwise the first run's recorded end time is used.
            if (Experiment.ExperimentStatus == ExperimentStatus.Running)
            {
                IRunProfileInformationService runProfileInformationService = Container.Resolve<IRunProfileInformationService>();
                double runtime = runProfileInformationService.CalculateEstimatedRunTime(Experiment.RunProfile.RunPhases) - SkippedRunTime;
                runtime = runtime < double.Epsilon ? 0 : runtime;
                EndTime = StartTime.AddSeconds(runtime);
            }
            else
            {
                EndTime = Experiment.Runs[0].EndTime;
            }
        }

        private void OnRunProgressPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunProgress runProgress = sender as RunProgress;
            if (runProgress != null)
            {
                if (e.PropertyName.Equals("IndexOfCompletedCycle"))
                {
                    CurrentCycle = runProgress.IndexOfCompletedCycle + 1; //index starts with zero
                }

                // A completed phase resets the counter and reads the repetition count of RunPhases
                // at IndexOfCompletedPhase; for example, index 1 reads RunPhases[1]. The two name
                // checks are independent, and a name matching neither changes nothing.
                if (e.PropertyName.Equals("IndexOfCompletedPhase"))
                {
                    CurrentCycle = 1;
                    TotalCycles = GetRepetitionCountValue(Experiment.RunProfile.RunPhases[runProgress.IndexOfCompletedPhase]);
                }
            }
        }

        private void OnRunPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals("StartTime"))
            {
                this.StartTime = Experiment.Runs[0].StartTime;
                // EndTime is recalculated from the new start time.
                RecalculateEndTime();
            }
            else if (args.PropertyName.Equals("EndTime"))
            {
                // A run EndTime change overwrites the value directly, even while running, where it
                // would otherwise be an estimate.
                this.EndTime = Experiment.Runs[0].EndTime;
            }
        }

        private void OnExperimentPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals("ExperimentStatus"))
            {
                CurrentExperimentStatus = Experiment.ExperimentStatus;
                // Only raises a notification for EndTime without recalculating it, so the stored
                // end time stays as last computed.
                OnPropertyChanged(() => EndTime);
            }
            else if (args.PropertyName.Equals("Comment"))
            {
                Comment = Experiment.Comment;
            }
        }

        private int GetRepetitionCountValue(IRunPhase runProfileRunPhase)
        {
            Cycling cycling;
            // Counts are shown only for Cycling phases of a running experiment. A null
            // RepetitionCount yields 0, while any other phase or status yields 1 and hides the
            // count.
            if ((cycling = runProfileRunPhase as Cycling) != null && Experiment.ExperimentStatus == ExperimentStatus.Running)
            {
                IsCyclesCountVisible = true;
                return cycling.RepetitionCount.GetValueOrDefault();
            }

            IsCyclesCountVisible = false;
            return 1;
        }

        private void CreateLocalCommands()
        {
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
    }
}
