namespace Dalsario.Process.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Threading;
    using global::Device.ApplicationInterface.ObjectModel;
    using global::Device.ApplicationInterface.VALRIFEN;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Logging;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Converters;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
    using Ralsatra.ApplicationFramework.Presentation.Events;
    using Ralsatra.MitavikAuth.Model;
    using Ralsatra.MitavikAuth.Services;
    using Dalsario.Infrastructure.DataTypes;
    using Dalsario.Infrastructure.Events;
    using Dalsario.Infrastructure.Events.ExperimentHandling;
    using Dalsario.Infrastructure.Events.ExperimentModification;
    using Dalsario.Infrastructure.Events.Process;
    using Dalsario.Infrastructure.Events.Run;
    using Dalsario.Infrastructure.Exceptions;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.ApplicationSettings;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.ObjectModel.Kits;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Dalsario.Process.Annotations;
    using Dalsario.Process.Events;
    using Dalsario.Process.Exceptions;
    using Dalsario.Process.Resources;
    using Dalsario.Process.Services;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process;
    using Acquisition = Dalsario.ObjectModel.Experiment.Acquisition;

    /// <see cref="IExperimentController"/>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed")]
    [SuppressMessage(
           "Microsoft.Maintainability",
           "CA1502:AvoidExcessiveComplexity",
           Justification = "RC: see JIRA task DALSARIO-2961.")]
    [UsedImplicitly]
    public class ExperimentController : ServiceBase, IExperimentController
    {
        private readonly IErrorDialogViewModel errorDialog;

        private readonly IBusyDialogViewModel loadExperimentsBusyDialog;
        private readonly ISaveExperimentService saveExperimentService;
        private readonly ISupportPackageService supportPackageService;
        private readonly IColorsAssignerService colorsAssignerService;
        private readonly IAcquisitionsOrderingService acquisitionsOrderingService;
        /// <summary>
        /// Reset by SaveExperimentAsTemplateToFileSystem before a template save and set again by
        /// the save task after it publishes success; SaveAutoResetEvent hands it to outside
        /// callers. If the template save throws, nothing here sets it again.
        /// </summary>
        private readonly AutoResetEvent saveExperimentResetEvent;
        /// <summary>
        /// Maps each analysis of the experiment to its controller. LoadAnalysisControllers and
        /// AddAnalysisFromController add entries, OnAnalysisCollectionChanged drops them on Remove
        /// or Reset, and RemoveReferences clears it on dispose.
        /// </summary>
        private readonly Dictionary<ObjectModel.Analysis.Analysis, IAnalysisController> analysisAndControllers;

        /// <summary>
        /// Puts property-change listeners on the experiment tree. The ExperimentHasChanges setter
        /// removes them on every change of value and registers the tree again only when the value
        /// becomes false.
        /// </summary>
        private readonly IExperimentPropertyChangedRegistrationService experimentChangedRegistrationService;
        private readonly ObservableCollection<object> observedObjects;
        /// <summary>
        /// Tags every event argument this controller publishes, so subscribers can tell several
        /// open experiments apart.
        /// </summary>
        private readonly int uniqueId;
        private readonly IUnityContainer unityContainer;

        /// <summary>
        /// Held around the autosave write and the explicit save write, so those two writes to disk
        /// never run at the same time.
        /// </summary>
        private readonly Object runPhasesChangeLock = new Object();

        /// <summary>
        /// Guards experiment, savePath, experimentHasChanges and iterateTask. Monitor is reentrant,
        /// so code holding it (for example the ExperimentHasChanges setter reading Experiment) can
        /// take it again on the same thread.
        /// </summary>
        private readonly object updatingExperimentLock = new object();

        /// <summary>
        /// Ticks on the dispatcher of the thread that built the controller. DispatcherTimerOnTick
        /// stops it while an autosave runs and the autosave continuation starts it again.
        /// </summary>
        private readonly DispatcherTimer saveExperimentDispatcher;
        private readonly AutoResetEvent autoSaveExperimentEvent;
        /// <summary>
        /// Gate for the autosave tick. An autosave resets it when it begins; only OnRunStarted and
        /// OnFluorescenceDataAcquired set it again, so after an autosave has started, the next one
        /// waits for run activity.
        /// </summary>
        private readonly ManualResetEvent autoSavingFinishedEvent;
        /// <summary>
        /// Cancelled by Dispose; its token goes to each autosave task, which checks it before the
        /// clone and before the write.
        /// </summary>
        private readonly CancellationTokenSource cancelExperimentSaveTokenSource;

        private ILoggerFacade logger;
        /// <summary>
        /// The autosave in progress, or null. A tick that finds it non-null skips; the task's
        /// continuation disposes it and sets it back to null under updatingExperimentLock.
        /// </summary>
        private Task iterateTask;

        /// <summary>
        /// Sender to property names whose changes SetExperimentHasChanged ignores. The
        /// ExperimentHasChanges setter clears it on every change of value, and RemoveReferences
        /// sets it to null on dispose.
        /// </summary>
        private Dictionary<object, ObservableCollection<string>> objectsWithIgnoredProperties;
        private IRunController runController;
        private ObjectModel.Experiment.Experiment experiment;
        /// <summary>
        /// Null until a first value is set; the autosave tick treats null like false, so a
        /// controller without an experiment never autosaves.
        /// </summary>
        private bool? experimentHasChanges;
        private volatile string savePath;

        private IExperimentAuditTrailService auditTrailService;
        /// <summary>
        /// Set by CreateExperimentFromExperiment; while true, WasNeverSaved is true even when a
        /// SavePath is known.
        /// </summary>
        private bool experimentWasImportedAndNeverSaved;
        private readonly ITubesUpdateService tubesUpdateService;
        private readonly ISystemHelper systemHelper;
        private bool isDisposed;
        /// <summary>
        /// When null, the Scheduler getter builds a scheduler from the caller's synchronization
        /// context on each read.
        /// </summary>
        private TaskScheduler scheduler;
        /// <summary>
        /// Watches the folder around SavePath for deletes and renames; WatchSavePath creates it on
        /// demand and disposes it when the path or folder is missing.
        /// </summary>
        private FileSystemWatcher fileSystemWatcher;

        /// <summary>
        /// The last unique id given to a controller; each controller takes the next one.
        /// </summary>
        private static int lastUniqueId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentController"/> class: without an
        /// experiment yet (one is created, loaded or taken over next), with the autosave timer
        /// running and change tracking ready.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="unityContainer">The container the services and controllers are resolved from.</param>
        /// <param name="errorDialog">Shows the errors of saving.</param>
        /// <param name="loadExperimentsBusyDialog">Shows that an experiment is being loaded.</param>
        /// <param name="saveExperimentService">Saves the experiment and its template.</param>
        /// <param name="supportPackageService">Creates the support package after a run.</param>
        /// <param name="colorsAssignerService">Colours the tubes.</param>
        /// <param name="acquisitionsOrderingService">Keeps the acquisitions in order.</param>
        /// <param name="experimentChangedRegistrationService">Tracks the changes of the experiment.</param>
        /// <param name="auditTrailService">Writes the audit trail of the experiment.</param>
        /// <param name="tubesUpdateService">Keeps the tubes in step with the run profile.</param>
        /// <param name="systemHelper">Keeps the computer awake during a run.</param>
        public ExperimentController(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            IUnityContainer unityContainer,
            IErrorDialogViewModel errorDialog,
            IBusyDialogViewModel loadExperimentsBusyDialog,
            ISaveExperimentService saveExperimentService,
            ISupportPackageService supportPackageService,
            IColorsAssignerService colorsAssignerService,
            IAcquisitionsOrderingService acquisitionsOrderingService,
            IExperimentPropertyChangedRegistrationService experimentChangedRegistrationService,
            IExperimentAuditTrailService auditTrailService,
            ITubesUpdateService tubesUpdateService,
            ISystemHelper systemHelper)
            : base(eventAggregator, logger)
        {
            // Interlocked.Increment gives each controller a distinct id even when controllers are
            // built on different threads; the first controller gets 1.
            this.uniqueId = Interlocked.Increment(ref lastUniqueId);
            this.unityContainer = unityContainer;
            // Uses the injected logger when it also implements ILoggerFacade, otherwise one from
            // the container if registered, otherwise null. AddAnalysisFromController writes
            // through this field.
            this.logger = (logger as ILoggerFacade) ?? (unityContainer.IsRegistered<ILoggerFacade>() ? unityContainer.Resolve<ILoggerFacade>() : null);
            this.errorDialog = errorDialog;
            this.loadExperimentsBusyDialog = loadExperimentsBusyDialog;
            this.saveExperimentService = saveExperimentService;
            this.supportPackageService = supportPackageService;
            this.colorsAssignerService = colorsAssignerService;
            this.acquisitionsOrderingService = acquisitionsOrderingService;
            this.experimentChangedRegistrationService = experimentChangedRegistrationService;
            this.auditTrailService = auditTrailService;
            this.tubesUpdateService = tubesUpdateService;
            this.systemHelper = systemHelper;

            this.analysisAndControllers = new Dictionary<ObjectModel.Analysis.Analysis, IAnalysisController>();
            this.observedObjects = new ObservableCollection<object>();
            this.objectsWithIgnoredProperties = new Dictionary<object, ObservableCollection<string>>();

            // The template save waits on this event; it starts set, so nothing waits before a save.
            this.saveExperimentResetEvent = new AutoResetEvent(true);
            // Starts unset; Dispose sets it.
            this.autoSaveExperimentEvent = new AutoResetEvent(false);

            // The autosave gate starts open, so the first tick with changes can save.
            this.autoSavingFinishedEvent = new ManualResetEvent(true);
            this.cancelExperimentSaveTokenSource = new CancellationTokenSource();

            // Dispose passes null here again through DeregisterPropertyChangeListeners.
            this.experimentChangedRegistrationService.SetExperimentController(this);

            // The true argument keeps strong references, so the event aggregator keeps this
            // controller reachable until Dispose unsubscribes both handlers.
            this.EventAggregator.GetEvent<RunRogressCheckEvent>().Subscribe(this.OnCheckRunInProgess, true);
            this.EventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(this.OnSessionEnded, true);

            // The timer starts at once; its ticks return early until ExperimentHasChanges becomes
            // true.
            this.saveExperimentDispatcher = new DispatcherTimer { Interval = TimeSpan.FromSeconds(ConstantValues.AutoSaveIntervalInSeconds) };
            this.saveExperimentDispatcher.Tick += this.DispatcherTimerOnTick;
            this.saveExperimentDispatcher.Start();
        }

        /// <see cref="IExperimentController"/>
        public bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

        /// <summary>
        /// Releases all resources held by the object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SuppressMessage(
             "Microsoft.Usage",
             "CA2213:DisposableFieldsShouldBeDisposed",
             MessageId = "cancelExperimentSaveTokenSource",
             Justification = "Reviewed")]
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "RV: Since it's in dispose no special requirement to handle each type of exception.")]
        private void Dispose(bool disposing)
        {
            // A second Dispose, including the finalizer after an explicit Dispose that did not
            // suppress it, returns here and does nothing.
            if (this.isDisposed)
            {
                return;
            }

            // Stopping the timer first keeps a new autosave from starting while the controller is
            // torn down.
            this.saveExperimentDispatcher.Stop();
            this.autoSaveExperimentEvent.Set();
            // Cancelling before the wait lets a running autosave stop at its next token check
            // instead of writing the file.
            this.cancelExperimentSaveTokenSource.Cancel();
            if (this.iterateTask != null)
            {
                try
                {
                    // Any exception from this wait, cancellation included, is swallowed so that
                    // disposal always goes on.
                    this.iterateTask.Wait(this.cancelExperimentSaveTokenSource.Token);
                }
                catch
                {
                }
            }

            // Event subscriptions, the timer handler, the file system watcher and the wait handles
            // are managed objects, so they are only detached or disposed on an explicit Dispose,
            // not from the finalizer (which may have finalized them already).
            if (disposing)
            {
                this.saveExperimentDispatcher.Tick -= this.DispatcherTimerOnTick;
                this.EventAggregator.GetEvent<RunRogressCheckEvent>().Unsubscribe(this.OnCheckRunInProgess);
                this.EventAggregator.GetEvent<SessionStateChangedEvent>().Unsubscribe(this.OnSessionEnded);
                this.DisposeFileSystemWatcher();
                this.DisposeEventWaitHandle();
            }

            // Runs for both the explicit and the finalizer path. It reads Experiment and
            // objectsWithIgnoredProperties, so it must come before RemoveReferences sets them to
            // null.
            this.DeregisterPropertyChangeListeners();

            this.RemoveReferences();

            // Set last, so an exception in the steps above leaves the controller not marked
            // disposed.
            this.isDisposed = true;
        }

        /// <summary>
        /// Detaches the experiment from the audit trail service before dropping the service. After
        /// this, calls that log, audit or touch the ignored-properties map throw
        /// NullReferenceException.
        /// </summary>
        private void RemoveReferences()
        {
            this.auditTrailService.Experiment = null;
            this.auditTrailService = null;
            this.logger = null;
            this.experiment = null;
            this.analysisAndControllers.Clear();
            this.objectsWithIgnoredProperties = null;
        }

        /// <summary>
        /// Only removes handlers when an experiment with a run profile is held; otherwise only the
        /// registration service and the ignored-properties map are reset.
        /// </summary>
        private void DeregisterPropertyChangeListeners()
        {
            this.experimentChangedRegistrationService.DeregisterObservedObjects();
            this.experimentChangedRegistrationService.SetExperimentController(null);
            this.objectsWithIgnoredProperties.Clear();

            if (this.Experiment != null && this.Experiment.RunProfile != null)
            {
                this.Experiment.RunProfile.PropertyChanged -= this.OnRunProfileChanged;
                this.Experiment.RunProfile.PropertyChanged -= this.OnRunProfileChanged;
                this.Experiment.RunProfile.RunPhases.CollectionChanged -= this.RunPhases_CollectionChanged;
                this.Experiment.Analyses.CollectionChanged -= this.OnAnalysisCollectionChanged;
                // Removes the handlers on cycle steps, melts and acquisitions; it throws if
                // Experiment is null, which the check above excludes.
                this.DeregisterRunPhasesInRunProfile();
            }
        }

        /// <summary>
        /// Only the explicit Dispose path calls this, so the handles are never touched from the
        /// finalizer.
        /// </summary>
        private void DisposeEventWaitHandle()
        {
            if (this.saveExperimentResetEvent != null)
            {
                this.saveExperimentResetEvent.Dispose();
            }

            if (this.autoSavingFinishedEvent != null)
            {
                this.autoSavingFinishedEvent.Dispose();
            }

            if (this.autoSaveExperimentEvent != null)
            {
                this.autoSaveExperimentEvent.Dispose();
            }
        }

        /// <summary>
        /// finalizer for <see cref="ExperimentController"/> instances
        /// </summary>
        ~ExperimentController()
        {
            // The finalizer passes false, so event aggregator subscriptions, the watcher and the
            // wait handles are left alone.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets/sets a collection of objects not to log for. for Settings expander of Experiment object this is to ignore SavePath updates
        /// </summary>
        public Dictionary<object, ObservableCollection<string>> ObjectsWithIgnoredProperties
        {
            get
            {
                return this.objectsWithIgnoredProperties;
            }
        }

        /// <summary>
        /// Gets getter for analysisAndControllers
        /// </summary>
        public Dictionary<ObjectModel.Analysis.Analysis, IAnalysisController> AnalysisAndControllers
        {
            get
            {
                return this.analysisAndControllers;
            }
        }

        /// <summary>
        /// gets if experiment was imported and has never been saved
        /// </summary>
        public bool ExperimentWasImportedAndNeverSaved
        {
            get
            {
                return this.experimentWasImportedAndNeverSaved;
            }

            set
            {
                // PropertyChanged is raised only when the value really changes, and under the name
                // "ExperimentWasImported", which listeners must match.
                if (this.experimentWasImportedAndNeverSaved != value)
                {
                    this.experimentWasImportedAndNeverSaved = value;
                    this.OnPropertyChanged("ExperimentWasImported");
                }
            }
        }

        /// <summary>
        /// Gets/sets the run controller used for this experiment
        /// </summary>
        public IRunController RunController
        {
            get
            {
                return this.runController;
            }

            private set
            {
                // Both subscriptions run on the publisher's thread and keep only a weak reference;
                // their filters compare against this.runController when an event arrives, so only
                // events from this controller's own run reach OnRunStarted and OnRunFinished.
                // Setting null adds no subscription.
                this.runController = value;
                if (this.runController != null)
                {
                    this.EventAggregator.GetEvent<RunStartedEvent>().Subscribe(
                        this.OnRunStarted,
                        ThreadOption.PublisherThread,
                        false,
                        args => args == this.runController.UniqueId);
                    this.EventAggregator.GetEvent<RunFinishedEvent>().Subscribe(
                        this.OnRunFinished,
                        ThreadOption.PublisherThread,
                        false,
                        args => args.RunControllerUniqueId == this.runController.UniqueId);
                }
            }
        }

        /// <see cref="IExperimentController"/>
        public bool? ExperimentHasChanges
        {
            get
            {
                // Enter with ref lockTaken means Exit is only called if the lock was really taken,
                // even if Enter is interrupted.
                bool lockTaken = false;
                bool? result;
                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                    result = this.experimentHasChanges;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }

                return result;
            }

            set
            {
                bool lockTaken = false;

                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);

                    // Only a real transition does work; for example many edits in a row set true
                    // again and again, but the listener teardown below runs once.
                    if (this.experimentHasChanges != value)
                    {
                        this.experimentHasChanges = value;

                        // save all deregistered properties and after experiment is saved register the experiment again to the PropertyChangedService
                        this.experimentChangedRegistrationService.DeregisterObservedObjects();

                        // clear all notifier with ignored property changes
                        this.objectsWithIgnoredProperties.Clear();

                        if (this.experimentHasChanges != null && this.experimentHasChanges == false)
                        {
                            this.experimentChangedRegistrationService.RegisterExperimentTree(this.Experiment);
                        }

                        // Raised while updatingExperimentLock is held; a handler on another thread
                        // that needs the lock waits until the setter returns.
                        this.OnPropertyChanged("ExperimentControllerStateChanged");
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }
            }
        }

        /// <see cref="IExperimentController"/>
        public ObjectModel.Experiment.Experiment Experiment
        {
            get
            {
                bool lockTaken = false;
                ObjectModel.Experiment.Experiment result;
                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                    result = this.experiment;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }

                return result;
            }

            private set
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                    // Setting the same instance returns early, so the running-run check below does
                    // not run twice for one experiment.
                    if (this.experiment == value)
                    {
                        return;
                    }

                    this.experiment = value;
                    // The audit trail always logs against the experiment held here.
                    this.auditTrailService.Experiment = this.experiment;

                    // The value must not be null: its status is read here without a check.
                    if (this.experiment.ExperimentStatus == ExperimentStatus.Running)
                    {
                        // A loaded experiment still marked Running asks a freshly resolved run
                        // controller whether the cycler is connected. The field is assigned
                        // directly, bypassing the property, so no run events are subscribed, and
                        // it is cleared again below.
                        this.runController = this.unityContainer.Resolve<IRunController>();
                        if (this.runController.CurrentState == CyclerStates.Disconnected)
                        {
                            this.experiment.ExperimentStatus = ExperimentStatus.RunStopped;

                            var runProfileInformationService = this.unityContainer.Resolve<IRunProfileInformationService>();
                            // The service gets the phases and the indices of the last completed
                            // phase, cycle and step recorded by OnRunProgressChanged; the result
                            // is used as seconds.
                            var estimatedTime = runProfileInformationService.CalculateEstimatedRunTime
                                (this.experiment.RunProfile.RunPhases, 
                                 this.experiment.Runs[0].RunProgress.IndexOfCompletedPhase,
                                 this.experiment.Runs[0].RunProgress.IndexOfCompletedCycle,
                                 this.experiment.Runs[0].RunProgress.IndexOfCompletedStep);

                            // For example a StartTime of 10:00 and a result of 1800 give an
                            // EndTime of 10:30.
                            this.experiment.Runs[0].EndTime = this.experiment.Runs[0].StartTime.AddSeconds(estimatedTime);
                            // The flag lets ImportWithoutImportProp replace this estimate with the
                            // time of the last parsed temperature point.
                            this.experiment.Runs[0].UsedEstimatedEndTime = true;
                        }

                        this.runController = null;
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }
            }
        }

        /// <see cref="IExperimentController"/>
        public IExperimentAuditTrailService ExperimentAuditTrailService
        {
            get
            {
                return this.auditTrailService;
            }
        }

        /// <summary>
        /// gets if experiment was never saved or imported
        /// </summary>
        public bool WasNeverSaved
        {
            get
            {
                // For example an imported experiment with a known path still counts as never saved
                // until ExperimentWasImportedAndNeverSaved is cleared.
                return string.IsNullOrEmpty(this.SavePath) || this.ExperimentWasImportedAndNeverSaved;
            }
        }

        /// see <see cref="IExperimentController"/>
        public AutoResetEvent SaveAutoResetEvent
        {
            get
            {
                return this.saveExperimentResetEvent;
            }
        }

        /// see <see cref="IExperimentController"/>
        public string SavePath
        {
            get
            {
                bool lockTaken = false;
                string result;
                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                    result = this.savePath;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }

                return result;
            }

            private set
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                    // PropertyChanged fires only on a real change, but the watcher below is
                    // refreshed on every non-empty set, even with the same path, which re-arms it.
                    if (this.savePath != value)
                    {
                        this.savePath = value;
                        this.OnPropertyChanged("SavePathChanged");
                    }

                    // Refresh Watcher is the path (only file name or directory name) changes
                    if (!string.IsNullOrEmpty(this.savePath))
                    {
                        // Runs under updatingExperimentLock. An empty or null value skips this,
                        // leaving any existing watcher in place.
                        this.WatchSavePath(this.savePath);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.updatingExperimentLock);
                    }
                }
            }
        }

        /// <see cref="IExperimentController"/>
        public int UniqueId
        {
            get
            {
                return this.uniqueId;
            }
        }

        /// <see cref="IExperimentController"/>
        public ObservableCollection<object> ObservedObjects
        {
            get
            {
                return this.observedObjects;
            }
        }

        /// <see cref="IExperimentController"/>
        public TaskScheduler Scheduler
        {
            get
            {
                // Without a set scheduler, the context of the thread reading the property is used;
                // FromCurrentSynchronizationContext throws InvalidOperationException on a thread
                // that has none, so callers off the UI thread must set Scheduler first.
                return this.scheduler ?? TaskScheduler.FromCurrentSynchronizationContext();
            }

            set
            {
                this.scheduler = value;
            }
        }

        #region Methods
        private void DispatcherTimerOnTick(object sender, EventArgs eventArgs)
        {
            // Runs on the dispatcher thread; nothing is saved while the experiment is unchanged or
            // has no change state yet.
            if (this.ExperimentHasChanges == false || this.ExperimentHasChanges == null)
            {
                return;
            }

            // Waits at most 1 ms so a tick never blocks the UI; a closed gate just skips this
            // tick. WaitOne does not close a ManualResetEvent.
            if (!this.autoSavingFinishedEvent.WaitOne(1))
            {
                return;
            }

            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.updatingExperimentLock, ref lockTaken);
                // An autosave still in progress means this tick is skipped.
                if (this.iterateTask != null)
                {
                    return;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.updatingExperimentLock);
                }
            }


            // Stopping the timer keeps ticks from piling up during a long write; the continuation
            // below restarts it.
            this.saveExperimentDispatcher.Stop();

            CancellationToken cancellationToken = this.cancelExperimentSaveTokenSource.Token;
            // If the token is already cancelled when the task would start, the body never runs and
            // the task ends as Canceled; the continuation still runs.
            this.iterateTask = Task.Factory.StartNew(() => this.AutoSaveExperimentToFileSystem(cancellationToken), cancellationToken);
            // The continuation has no option filter, so it runs whether the autosave completed,
            // faulted or was cancelled, and always restarts the timer and clears iterateTask so
            // the next tick can save again.
            this.iterateTask.ContinueWith(
                task =>
                {
                    this.saveExperimentDispatcher.Start();
                    bool innerLockTaken = false;
                    try
                    {
                        Monitor.Enter(this.updatingExperimentLock, ref innerLockTaken);
                        if (this.iterateTask != null)
                        {
                            this.iterateTask.Dispose();
                            this.iterateTask = null;
                        }
                    }
                    finally
                    {
                        if (innerLockTaken)
                        {
                            Monitor.Exit(this.updatingExperimentLock);
                        }
                    }
                });
        }

        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2002:DoNotLockOnObjectsWithWeakIdentity",
            Justification = "Not feasible")]
        private void DisposeFileSystemWatcher()
        {
            // Nothing to release when no watcher exists.
            if (this.fileSystemWatcher == null)
            {
                return;
            }

            bool lockTaken = false;
            FileSystemWatcher fsw = null;
            try
            {
                // The watcher is copied into fsw, so the lock is released on the same object after
                // the field is set to null below.
                Monitor.Enter(fsw = this.fileSystemWatcher, ref lockTaken);
                {
                    // Events are switched off before the handlers are removed, so no event arrives
                    // half-way through the teardown.
                    this.fileSystemWatcher.EnableRaisingEvents = false;
                    this.fileSystemWatcher.Deleted -= this.OnSavePathDeleted;
                    this.fileSystemWatcher.Renamed -= this.OnSavePathRenamed;
                    this.fileSystemWatcher.Dispose();
                    this.fileSystemWatcher = null;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(fsw);
                }
            }
        }

        /// <summary>
        /// The watcher observes the folder above the one holding the file, so deleting or renaming
        /// the file or its folder is seen; event handlers call back here to re-arm it.
        /// </summary>
        private void WatchSavePath(string filePath)
        {
            // if the savePath is empty / file does not exists --> dispose filesystemWatcher
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                this.DisposeFileSystemWatcher();
                return;
            }

            var includeSubDirectories = false;
            // For example C:\Data\Exp\a.ext gives C:\Data\Exp, whose parent C:\Data is watched
            // with subdirectories. For C:\a.ext the folder is C:\ with no parent, so C:\ is
            // watched without subdirectories.
            var directory = Path.GetDirectoryName(filePath);

            if (string.IsNullOrEmpty(directory))
            {
                // A bare file name such as a.ext has no folder; the file path itself is then
                // tested as a folder below, fails, and the watcher is disposed.
                directory = filePath;
            }
            else
            {
                var parentDirectory = Directory.GetParent(directory);
                if (parentDirectory != null)
                {
                    includeSubDirectories = true;
                    directory = parentDirectory.FullName;
                }
            }

            if (!Directory.Exists(directory))
            {
                this.DisposeFileSystemWatcher();
                return;
            }

            // A reused watcher keeps its handlers, so they are added only once per watcher
            // instance.
            if (this.fileSystemWatcher == null)
            {
                this.fileSystemWatcher = new FileSystemWatcher();
                this.fileSystemWatcher.Deleted += this.OnSavePathDeleted;
                this.fileSystemWatcher.Renamed += this.OnSavePathRenamed;
            }

            // Events stay off while filter and path change and are turned on only as the last
            // step.
            this.fileSystemWatcher.EnableRaisingEvents = false;
            this.fileSystemWatcher.NotifyFilter = NotifyFilters.FileName;
            if (includeSubDirectories)
            {
                // Directory names are needed so that deleting or renaming the file's folder inside
                // the watched parent is reported.
                this.fileSystemWatcher.NotifyFilter |= NotifyFilters.DirectoryName;
            }

            this.fileSystemWatcher.IncludeSubdirectories = includeSubDirectories;
            this.fileSystemWatcher.Path = directory;
            this.fileSystemWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Raised on a thread-pool thread. Events are switched off while handling, and the finally
        /// block re-arms the watcher for whatever SavePath is then, disposing it when the path was
        /// cleared.
        /// </summary>
        private void OnSavePathRenamed(object sender, RenamedEventArgs args)
        {
            try
            {
                this.fileSystemWatcher.EnableRaisingEvents = false;
                if (!string.IsNullOrEmpty(this.SavePath) && args.ChangeType == WatcherChangeTypes.Renamed &&
                    Application.Current != null)
                {
                    // its save, since ChangedType = Renamed is already invoked
                    var fullPath = Path.GetFullPath(this.SavePath);
                    var directory = Path.GetDirectoryName(fullPath);
                    // Ordinal comparison is case-sensitive. Renaming C:\Data\Exp\a.ext matches the
                    // full path; renaming the folder C:\Data\Exp matches the directory part.
                    var savePathChanged = string.CompareOrdinal(args.OldFullPath, fullPath) == 0;
                    if (!string.IsNullOrEmpty(directory))
                    {
                        // FullPath returns with trailing slash (Precondition: Path is not null)
                        // --> remove trailing slash
                        savePathChanged |= string.CompareOrdinal(args.OldFullPath, directory) == 0;
                    }

                    if (savePathChanged)
                    {
                        // Clearing SavePath makes WasNeverSaved true, and the changed flag lets
                        // autosave and save prompts treat the experiment as unsaved.
                        this.SavePath = null;
                        this.ExperimentHasChanges = true;
                        var message = new RalsatraMessage(Errors.MessageKeys.Error_Path_NoLongerExists, args.OldFullPath);
                        // Invoke blocks this watcher thread until ShowError returns on the UI
                        // thread.
                        Application.Current.Dispatcher.Invoke(() => this.errorDialog.ShowError(message, Labels.Experiment_SavePath_Error));
                    }
                }
            }
            finally
            {
                this.WatchSavePath(this.SavePath);
            }
        }

        /// <summary>
        /// Same flow as OnSavePathRenamed, but a delete has no old path, so args.FullPath is
        /// compared with the save path and its folder.
        /// </summary>
        private void OnSavePathDeleted(object sender, FileSystemEventArgs args)
        {
            try
            {
                this.fileSystemWatcher.EnableRaisingEvents = false;
                // Without a running WPF application, for example during shutdown, the event is
                // ignored and only the watcher is re-armed.
                if (!string.IsNullOrEmpty(this.SavePath) && args.ChangeType == WatcherChangeTypes.Deleted &&
                    Application.Current != null)
                {
                    var fullPath = Path.GetFullPath(this.SavePath);
                    var directory = Path.GetDirectoryName(fullPath);

                    var savePathChanged = string.CompareOrdinal(args.FullPath, fullPath) == 0;
                    if (!string.IsNullOrEmpty(directory))
                    {
                        // FullPath returns with trailing slash (Precondition: Path is not null)
                        // --> remove trailing slash
                        savePathChanged |= string.CompareOrdinal(args.FullPath, directory) == 0;
                    }

                    if (savePathChanged)
                    {
                        this.SavePath = null;
                        this.ExperimentHasChanges = true;
                        var message = new RalsatraMessage(Errors.MessageKeys.Error_Path_NoLongerExists, args.FullPath);
                        Application.Current.Dispatcher.Invoke(() => this.errorDialog.ShowError(message, Labels.Experiment_SavePath_Error));
                    }
                }
            }
            finally
            {
                this.WatchSavePath(this.SavePath);
            }
        }

        /// <see cref="IExperimentController"/>
        public void SetExperimentHasChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the exact sender and property name pair is ignored; the same property name on
            // another object still marks the experiment changed.
            if (this.objectsWithIgnoredProperties.ContainsKey(sender) &&
                this.objectsWithIgnoredProperties[sender].Contains(e.PropertyName))
            {
                return; // property is ignored
            }
            
            this.ExperimentHasChanges = true;
        }

        /// <see cref="IExperimentController"/>
        public void ExperimentCollectionHasChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every collection change, whatever its action, marks the experiment changed.
            this.ExperimentHasChanges = true;
        }

        /// <see cref="IExperimentController"/>
        public void RegisterNewRunProfile()
        {
            // Each call adds one more subscription, so OnRunProfileChanged then runs once per call
            // for a single change of the current run profile.
            var localExperiment = this.Experiment;
            if (localExperiment != null)
            {
                localExperiment.RunProfile.PropertyChanged += this.OnRunProfileChanged;
            }
        }

        private string GetCurretUserName()
        {
            // With a session, its CurrentUser must not be null; without a session the operator
            // name becomes an empty string.
            var sessionController = this.unityContainer.Resolve<ISessionController>();

            if (sessionController.CurrentSession != null)
            {
                UserInfo currentUser = sessionController.CurrentSession.CurrentUser;
                // First and last name are combined by the localized format label in the current UI
                // culture.
                return StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.Experiment_Settings_OperatorName_Format, currentUser.FirstName, currentUser.LastName);
            }

            return string.Empty;
        }

        /// <summary>
        /// Create the empty experiment.
        /// </summary>
        [Tag("ServiceCall")]
        public void CreateEmptyExperiment()
        {
            var newExperiment = this.unityContainer.Resolve<IEmptyExperimentCreatorService>().GetEmptyExperiment();
            // Setting Experiment first lets the audit trail service log the messages below against
            // the new experiment.
            this.Experiment = newExperiment;

            newExperiment.RunProfile.PropertyChanged += this.OnRunProfileChanged;
            newExperiment.RunProfile.RunPhases.CollectionChanged += this.RunPhases_CollectionChanged;

            // An empty experiment always takes the number format from the global settings.
            this.SetFormatSettingsForExperiment(newExperiment);

            newExperiment.ExperimentOperator = this.GetCurretUserName();

            this.unityContainer.Resolve<IEventAggregator>()
                .GetEvent<ExperimentCreationSuccessfulEvent>()
                .Publish(new ControllerIdArgument(this.UniqueId));

            var message = new RalsatraMessage(TechnicalMessages.MessageKeys.ExperimentController_NewExperimentCreated);
            this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Application, message);
            // The message goes both to the application log and to the experiment's audit trail.
            this.auditTrailService.LogMessage(message, MessageType.Information, true);

            // Only Remove and Reset of analyses matter to the handler; additions go through
            // AddAnalysisFromController.
            newExperiment.Analyses.CollectionChanged += this.OnAnalysisCollectionChanged;

            // Moving from null to true tears down the registered listeners; the new experiment
            // stays unsaved until a save sets the flag to false.
            this.ExperimentHasChanges = true;

            this.OnPropertyChanged("ExperimentCreationCompleted");

            this.LogEvenetEmptyExperimentCreated();
        }

        /// <summary>
        /// Only a SelectedCarrier change does anything; ImportWithImportProp calls this directly
        /// with that name to force a tube update after swapping the run profile.
        /// </summary>
        private void OnRunProfileChanged(object sender, PropertyChangedEventArgs e)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // changed carrier causes change of number of tubes in experiment
            if (e.PropertyName.Equals("SelectedCarrier"))
            {
                this.tubesUpdateService.UpdateTubesAccordingToCarrier(this.UniqueId, localExperiment);
            }
        }

        private void CreateExperimentWithPropOption(string path, bool openExistingExperiment, ObservableCollection<RalsatraKitLot> selectedKits, bool importProp, PropertyInfo prop, bool createExperimentFromExperiment)
        {
            // The loader writes to this controller's audit trail, so load messages end up with the
            // experiment being built.
            var loadExperimentService = this.unityContainer.Resolve<ILoadExperimentService>();
            loadExperimentService.ExperimentAuditTrailService = this.ExperimentAuditTrailService;
            // The load runs on a thread-pool thread; the Scheduler used by the continuations below
            // is read now on the calling thread.
            Task<ObjectModel.Experiment.Experiment> task = Task.Factory.StartNew(() => loadExperimentService.LoadExperimentFromFileSystem(path, createExperimentFromExperiment));
            task.ContinueWith(
                finishedTask =>
                {
                    // A whole-experiment load goes through ImportWithoutImportProp; importing one
                    // property copies it into the current experiment through ImportWithImportProp.
                    if (!importProp)
                    {
                        this.ImportWithoutImportProp(path, openExistingExperiment, selectedKits, finishedTask);
                    }
                    else
                    {
                        this.ImportWithImportProp(path, prop, finishedTask);
                    }

                    // The operator is stamped for experiments built from templates and for
                    // experiments created from another experiment; ImportPropToExperiment passes
                    // openExistingExperiment true, so it stamps only when
                    // createExperimentFromExperiment is true.
                    if (!openExistingExperiment || createExperimentFromExperiment)
                    {
                        var localExperiment = this.Experiment;
                        if (localExperiment != null)
                        {
                            localExperiment.ExperimentOperator = this.GetCurretUserName();
                        }
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion,
                this.Scheduler).ContinueWith(
                    failedTask => this.OnExperimentBackgroundCreationFailure(failedTask, importProp),
                    CancellationToken.None,
                    TaskContinuationOptions.OnlyOnFaulted,
                    this.Scheduler);

            // Reports a fault of the load itself; for a completed load this continuation is
            // cancelled.
            task.ContinueWith(
                finishedTask => this.OnExperimentBackgroundCreationFailure(finishedTask, importProp),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted, 
                this.Scheduler);
        }

        private void ImportWithoutImportProp(string path, bool openExistingExperiment,
            ObservableCollection<RalsatraKitLot> selectedKits, Task<ObjectModel.Experiment.Experiment> finishedTask)
        {
            // Sets Experiment from the loaded result or publishes a loading failure when the
            // result is null; the steps below check Experiment again for that reason.
            this.OnExperimentBackgroundCreationSuccessful(finishedTask, openExistingExperiment, path);

            // Only a template or an experiment file used as a starting point is turned into a
            // fresh experiment here; an opened experiment keeps its own status and dates.
            if (!openExistingExperiment && this.Experiment != null)
            {
                // set status to importend, if experiment was created from remote or local location
                var localExperiment = this.Experiment;
                localExperiment.ExperimentStatus = ExperimentStatus.Created;
                localExperiment.ExperimentCreationDate = DateTime.Now;
                if (localExperiment.Runs.Count == 0)
                {
                    // A fresh experiment needs Runs[0], which the tube, data and autogain code all
                    // index without a check.
                    localExperiment.Runs.Add(new Run());
                }

                // Need new kits in experiment to export the template to a file system
                localExperiment.TemplateFileName = path;
                // The new experiment is stamped with the version of the running application.
                localExperiment.RequiredSoftwareVersion = this.unityContainer.Resolve<ISecurityConfiguration>().ApplicationVersion;
                if (selectedKits != null)
                {
                    foreach (var kit in selectedKits)
                    {
                        localExperiment.Kits.Add(kit);
                    }
                }

                var message = new RalsatraMessage(TechnicalMessages.MessageKeys.ExperimentController_ExperimentCreatedFromFileSystem, path);
                this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Application, message);
                this.auditTrailService.LogMessage(message, MessageType.Information, true);
            }

            // Rebuilds TemperaturePoints from the semicolon-separated strings stored in each run.
            this.ParseTemperatures();

            // if the time for the last temperature point is shorter than the end time -> set the time of the last temperaturepoint to end time (scaling of graph x-axis will then work as expected)
            if (this.Experiment != null && this.Experiment.Runs[0].TemperaturePoints.Any() && this.Experiment.Runs[0].UsedEstimatedEndTime)
            {
                // For example an end time estimated after a disconnect as 10:30 with a last parsed
                // temperature point at 10:20 becomes 10:20.
                this.Experiment.Runs[0].EndTime = this.Experiment.Runs[0].TemperaturePoints.Last().Timestamp;
                this.Experiment.Runs[0].UsedEstimatedEndTime = false;
            }
        }

        [SuppressMessage(
         "Microsoft.Maintainability",
         "CA1506:AvoidExcessiveClassCoupling",
         Justification = "RC: see JIRA task DALSARIO-2961.")]
        private void ImportWithImportProp(
            string path,
            PropertyInfo prop,
            Task<ObjectModel.Experiment.Experiment> task)
        {
            // Needs an experiment to copy into; ImportPropToExperiment only calls in when one
            // exists.
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // The name goes on the loaded experiment, which is the one passed to subscribers of
            // ImportPropertyToExperimentSuccessfulEvent.
            task.Result.ExperimentFileName = this.GetExperimentNameFromPath(path);

            try
            {
                if (prop.PropertyType == typeof(RunProfile))
                {
                    // Phases are removed one at a time while the handlers are still attached, so
                    // RunPhases_CollectionChanged removes their targets and acquisition
                    // informations before the old profile is detached.
                    this.ClearRunPhasesInRunProfile();
                    localExperiment.RunProfile.PropertyChanged -= this.OnRunProfileChanged;
                    localExperiment.RunProfile.RunPhases.CollectionChanged -= this.RunPhases_CollectionChanged;
                    this.DeregisterRunPhasesInRunProfile();
                }

                // Marked changed before the copy, so the listener teardown in the setter happens
                // before the new value is placed.
                this.ExperimentHasChanges = true;
                // Copies by reflection the value of the chosen property from the loaded experiment
                // onto the current one; the value object itself is shared, not copied.
                prop.SetValue(localExperiment, prop.GetValue(task.Result, null), null);

                if (prop.PropertyType == typeof(RunProfile))
                {
                    localExperiment.RunProfile.PropertyChanged += this.OnRunProfileChanged;
                    this.Experiment.RunProfile.RunPhases.CollectionChanged += this.RunPhases_CollectionChanged;
                    // Runs are emptied after a run profile swap, so no tubes or recorded data from
                    // before the swap remain; AssignTubeColors below only colours tubes if Runs[0]
                    // exists by then.
                    localExperiment.Runs.Clear();
                    this.RegisterRunPhasesInRunProfile();

                    // A Replace with a null list tells subscribers that every acquisition may have
                    // changed.
                    this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                        .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, null, NotifyCollectionChangedAction.Replace));
                    // Forcing a SelectedCarrier change lets the tubes service rebuild tubes for
                    // the new profile's carrier.
                    this.OnRunProfileChanged(this, new PropertyChangedEventArgs("SelectedCarrier"));
                    this.AssignTubeColors();
                }

                this.EventAggregator.GetEvent<ImportPropertyToExperimentSuccessfulEvent>().Publish(new ImportPropertyToExperimentArguments(task.Result));
                // The previously selected step may belong to the old profile, so the selection is
                // cleared.
                this.EventAggregator.GetEvent<StepSelectionChangedEvent>().Publish(new StepSelectionChangedEventArguments(null));
            }
            catch (Exception e)
            {
                // Reflection failures are logged with the property name; every exception is
                // rethrown so the failure continuation of the success continuation can report it.
                if (e is ArgumentException ||
                    e is TargetException ||
                    e is TargetParameterCountException ||
                    e is MethodAccessException ||
                    e is TargetInvocationException)
                {
                    var message = new RalsatraMessage(TechnicalMessages.MessageKeys.ExperimentController_NotPossibleToImportProperty, e.Message, prop.Name);
                    this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Application, message);
                }

                throw;
            }
        }

        private void AssignTubeColors()
        {
            // Colours only the tubes of the first run, and only when that run exists and has a
            // tube list.
            if (this.Experiment != null && this.Experiment.Runs.Count > 0 && this.Experiment.Runs[0].Tubes != null)
            {
                this.colorsAssignerService.AssignTubeColors(this.Experiment.Runs[0].Tubes);
            }
        }

        private void ClearRunPhasesInRunProfile()
        {
            // Removes from the last phase back to the first, one per call, so each removal raises
            // its own Remove event; ObservableCollection.Clear would raise Reset, which
            // RunPhases_CollectionChanged ignores. For three phases, indices 2, 1 and 0 are
            // removed in turn.
            var i = this.Experiment.RunProfile.RunPhases.Count;
            while (i > 0)
            {
                var phase = this.Experiment.RunProfile.RunPhases[--i];
                this.Experiment.RunProfile.RunPhases.Remove(phase);
            }
        }

        /// <see cref="IExperimentController"/>
        [Tag("ServiceCall")]
        public void ImportPropToExperiment(string path, PropertyInfo prop, bool createExperimentFromExperiment)
        {
            // Without an experiment there is nothing to import into and the call does nothing.
            if (this.Experiment != null)
            {
                this.CreateExperimentWithPropOption(path, true, null, true, prop, createExperimentFromExperiment);
            }
        }

        /// <see cref="IExperimentController"/>
        [Tag("ServiceCall")]
        public void CreateExperimentFromFileSystem(string path, bool openExistingExperiment, ObservableCollection<RalsatraKitLot> selectedKits, bool createExperimentFromExperiment)
        {
            if (openExistingExperiment)
            {
                // For an opened experiment the path is set before loading, so the watcher covers
                // the file and the recent-files entry published on success uses it.
                this.SavePath = path;
            }

            this.CreateExperimentWithPropOption(path, openExistingExperiment, selectedKits, false, null, createExperimentFromExperiment);
            if (!openExistingExperiment)
            {
                // The audit entry is written right away, before the background load has finished
                // or failed.
                this.LogEventExperimentCreatedFromFile(path);
            }
        }

        private void RunPhases_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // New phases get handlers on their cycle-step and acquisition collections, so later
            // changes inside them are tracked.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var cycling = item as Cycling;
                    if (cycling != null)
                    {
                        cycling.CycleSteps.CollectionChanged += this.CycleSteps_CollectionChanged;
                        foreach (var cycleStep in cycling.CycleSteps)
                        {
                            cycleStep.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                        }
                    }

                    var melt = item as Melt;
                    if (melt != null)
                    {
                        melt.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removing phases with acquisitions must clean tubes and targets and tell
                // subscribers which acquisitions are gone. Replace, Move and Reset are not
                // handled.
                var cyclerAcquisitionRemoved = false;
                var acquisitionsRemoved = new ObservableCollection<Acquisition>();
                foreach (var item in e.OldItems)
                {
                    var cycling = item as Cycling;
                    var melt = item as Melt;

                    if (cycling != null)
                    {
                        cycling.CycleSteps.CollectionChanged -= this.CycleSteps_CollectionChanged;

                        foreach (var cycleStep in cycling.CycleSteps)
                        {
                            if (cycleStep.Acquisitions.Count > 0)
                            {
                                cyclerAcquisitionRemoved = true;
                            }

                            cycleStep.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                            foreach (var acquisition in cycleStep.Acquisitions)
                            {
                                acquisitionsRemoved.Add(acquisition);
                                // Each cycling acquisition publishes its own target Remove event.
                                // For example a cycling with two steps holding 2 and 1
                                // acquisitions gives three target events and one acquisitions
                                // event with three items.
                                var targets = this.RemoveAcqInfoAndTargetsForAcquisition(acquisition);
                                var changedEvent = new TargetCollectionChangedEventArgument(this.UniqueId, targets, TargetCollectionChangedAction.Remove);
                                this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(changedEvent);
                            }
                        }
                    }

                    if (melt != null)
                    {
                        if (melt.Acquisitions.Count > 0)
                        {
                            cyclerAcquisitionRemoved = true;
                        }

                        melt.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                        var targetsInMelt = new List<Target>();
                        foreach (var acquisition in melt.Acquisitions)
                        {
                            acquisitionsRemoved.Add(acquisition);
                            targetsInMelt.AddRange(this.RemoveAcqInfoAndTargetsForAcquisition(acquisition));
                        }

                        // A melt's targets are gathered and published once as a Reset rather than
                        // one event per acquisition.
                        var targetChangedEvent = new TargetCollectionChangedEventArgument(this.UniqueId, targetsInMelt, TargetCollectionChangedAction.Reset);
                        this.EventAggregator.GetEvent<TargetCollectionChangedEvent>().Publish(targetChangedEvent);
                    }
                }

                // The acquisitions event is published only when at least one removed phase held
                // acquisitions.
                if (cyclerAcquisitionRemoved)
                {
                    this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                        .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitionsRemoved, NotifyCollectionChangedAction.Remove));
                }
            }
        }

        private void CycleSteps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // New cycle steps get a handler on their acquisitions collection.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var cycleStep = item as CycleStep;
                    if (cycleStep != null)
                    {
                        cycleStep.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removing cycle steps cleans tubes and targets for their acquisitions and
                // publishes only the acquisitions event.
                var cycleAcquiNeedToBeRemoved = false;
                var acquisitionsRemoved = new ObservableCollection<Acquisition>();
                foreach (var item in e.OldItems)
                {
                    var removedCycleStep = item as CycleStep;
                    if (removedCycleStep != null)
                    {
                        if (removedCycleStep.Acquisitions.Count > 0)
                        {
                            cycleAcquiNeedToBeRemoved = true;
                        }

                        removedCycleStep.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                        foreach (var acquisition in removedCycleStep.Acquisitions)
                        {
                            acquisitionsRemoved.Add(acquisition);
                            this.RemoveAcqInfoAndTargetsForAcquisition(acquisition);
                        }
                    }
                }

                if (cycleAcquiNeedToBeRemoved)
                {
                    this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                        .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitionsRemoved, NotifyCollectionChangedAction.Remove));
                }
            }
        }

        private void Acquisitions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            ObservableCollection<Acquisition> acquisitions = new ObservableCollection<Acquisition>();
            // Each added acquisition is tracked for property changes, and when the first run
            // already has tubes, a target and acquisition information are created for every tube.
            // Runs[0] must exist.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var acquisition = item as Acquisition;
                    if (acquisition != null)
                    {
                        acquisition.PropertyChanged += this.Acquisition_PropertyChanged;

                        if (localExperiment.Runs[0].Tubes.Count > 0)
                        {
                            this.tubesUpdateService.CreateTargetAndAcqInfoForAcquisition(this.UniqueId, acquisition, localExperiment);
                        }
                    }

                    acquisitions.Add(acquisition);
                }

                // One event lists every item added in this change.
                this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                    .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitions, NotifyCollectionChangedAction.Add));
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    var removedAcquisition = item as Acquisition;
                    if (removedAcquisition != null)
                    {
                        removedAcquisition.PropertyChanged -= this.Acquisition_PropertyChanged;
                        var targets = this.RemoveAcqInfoAndTargetsForAcquisition(removedAcquisition);
                        // Cycling targets are removed individually; melt targets are sent as a
                        // Reset.
                        var targetsChangedAction = removedAcquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling
                            ? TargetCollectionChangedAction.Remove
                            : TargetCollectionChangedAction.Reset;
                        var eventArg = new TargetCollectionChangedEventArgument(this.UniqueId, targets, targetsChangedAction);
                        this.unityContainer.Resolve<IEventAggregator>().GetEvent<TargetCollectionChangedEvent>().Publish(eventArg);

                        acquisitions.Add(removedAcquisition);
                    }
                }

                // One Remove event lists every acquisition removed in this change.
                this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                    .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitions, NotifyCollectionChangedAction.Remove));
            }
        }

        /// <summary>
        /// Returns the targets that were removed, an empty list when none matched, or null when no
        /// experiment is held.
        /// </summary>
        private IList<Target> RemoveAcqInfoAndTargetsForAcquisition(Acquisition acquisition)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
               return null;
            }

            // Callers may have detached this handler already; removing a handler that is not
            // attached has no effect.
            acquisition.PropertyChanged -= this.Acquisition_PropertyChanged;
            // Each tube holds at most one information per acquisition, matched by reference, so
            // the first match is removed.
            foreach (var tube in localExperiment.Runs[0].Tubes)
            {
                Func<AcquisitionInformation, bool> func = (acqInfoInTube) => acqInfoInTube.Acquisition == acquisition;
                var info = tube.AcquisitionInformations.FirstOrDefault(func);
                if (info != null)
                {
                    tube.AcquisitionInformations.Remove(info);
                }
            }

            // ToList copies the matches first, so removing them does not disturb the enumeration.
            var targets = localExperiment.Targets.Where(target => target.AcquisitionPointId.Equals(acquisition.AcquisitionPointID)).ToList();
            foreach (var target in targets)
            {
                localExperiment.Targets.Remove(target);
            }

            // Removing a cycling acquisition can remove melt acquisitions too; each melt removal
            // raises its own Remove event, which runs Acquisitions_CollectionChanged and comes
            // back here with a melt origin, so it stops there.
            this.CheckIfAcquisitionsInMeltHaveToChange(acquisition);
            return targets;
        }

        /// <summary>
        /// Method that removes the acquisition from melt on cycling acquisition removing if there are the same channels in cylcing and melt
        /// </summary>
        /// <param name="acquisition">The acquisition that was removed from cycling</param>
        private void CheckIfAcquisitionsInMeltHaveToChange(Acquisition acquisition)
        {
            // Only cycling acquisitions can trigger this; a melt origin returns at once.
            if (acquisition.AcquisitionOrigin == AcquisitionOrigin.Cycling)
            {
                var channelController = this.unityContainer.Resolve<IChannelController>();
                foreach (var runPhase in this.Experiment.RunProfile.RunPhases)
                {
                    var melt = runPhase as Melt;
                    if (melt == null)
                    {
                        continue;
                    }

                    // The channel controller decides which melt channels must go; ToList fixes the
                    // list before any removal changes melt.Acquisitions.
                    var list = melt.Acquisitions.Where(acquisitionInMelt => channelController.ShouldChannelBeRemovedFromMelt(acquisitionInMelt.Channel)).ToList();

                    if (list.Any() && melt.Acquisitions.Any())
                    {
                        foreach (var acquisitionToRemove in list)
                        {
                            // Acquisitions are matched by channel name, and for each entry in the
                            // list the first melt acquisition with that name is removed.
                            if (melt.Acquisitions.Any(a => a.Channel.Name == acquisitionToRemove.Channel.Name))
                            {
                                var acquisitionInMelt = melt.Acquisitions.First(a => a.Channel.Name == acquisitionToRemove.Channel.Name);

                                melt.Acquisitions.Remove(acquisitionInMelt);
                            }
                        }
                    }
                }
            }
        }

        private void Acquisition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            var currentAcquisition = sender as Acquisition;
            if (currentAcquisition != null)
            {
                // Every target tied to this acquisition point takes the channel colour. Without
                // user-defined targets the name always follows the acquisition; with them only an
                // empty name is filled, so a user name such as X stays.
                foreach (var target in localExperiment.Targets)
                {
                    if (target.AcquisitionPointId.Equals(currentAcquisition.AcquisitionPointID))
                    {
                        target.Color = currentAcquisition.Channel.Color;
                        if (!localExperiment.UserDefinedTargets)
                        {
                            target.Name = currentAcquisition.Name;
                        }
                        else if (localExperiment.UserDefinedTargets && string.IsNullOrEmpty(target.Name))
                        {
                            target.Name = currentAcquisition.Name;
                        }
                    }
                }

                this.tubesUpdateService.UpdateTubesAccordingToAcquisition(currentAcquisition, localExperiment);
                // A property change on a cycling acquisition, such as a new channel, can also
                // remove melt acquisitions.
                this.CheckIfAcquisitionsInMeltHaveToChange(currentAcquisition);
            }

            // Channel and FluorescenceFormatKey changes are republished as a Replace of this
            // single acquisition.
            if (e.PropertyName.Equals("Channel"))
            {
                var acquisitions = new ObservableCollection<Acquisition>() { currentAcquisition };
                this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                    .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitions, NotifyCollectionChangedAction.Replace));
            }

            if (e.PropertyName.Equals("FluorescenceFormatKey"))
            {
                var acquisitions = new ObservableCollection<Acquisition>() { currentAcquisition };
                this.EventAggregator.GetEvent<AcquisitionsChangedEvent>()
                    .Publish(new AcquisitionsChangedEventArgument(this.UniqueId, acquisitions, NotifyCollectionChangedAction.Replace));
            }
        }

        /// <see cref="IExperimentController"/>
        [Tag("ServiceCall")]
        public void CreateExperimentFromImport(ObjectModel.Experiment.Experiment importedExperiment, string path, string extension)
        {
            // A null import does nothing.
            if (importedExperiment != null)
            {
                this.CreateExperimentFromExperiment(importedExperiment);
                // SavePath is set after the experiment is taken over; WasNeverSaved stays true
                // through the imported flag.
                this.SavePath = path;
                // For example a file name of Run1 with extension .ext is logged as Run1.ext.
                this.LogEventExperimentCreatedFromImport(importedExperiment.ExperimentFileName + extension);
            }
        }

        /// <see cref="IExperimentController"/>
        [Tag("ServiceCall")]
        public void CreateExperimentFromExperiment(ObjectModel.Experiment.Experiment experiment)
        {
            // An experiment already held is kept, and the given one is ignored without an error.
            if (this.Experiment != null)
            {
                return; // something has gone wrong
            }

            this.Experiment = experiment;
            var localExperiment = this.Experiment;

            // An operator already in the experiment is kept; only a blank one is replaced by the
            // current user.
            if (string.IsNullOrWhiteSpace(localExperiment.ExperimentOperator))
            {
                localExperiment.ExperimentOperator = this.GetCurretUserName();
            }

            if (string.IsNullOrEmpty(localExperiment.ExperimentFileName))
            {
                localExperiment.ExperimentFileName = Labels.ExperimentController_NewExperimentName;
            }

            // The experiment stays changed and marked as imported until it is saved; unlike a
            // load, this path never resets the flag to false.
            this.ExperimentHasChanges = true;
            this.ExperimentWasImportedAndNeverSaved = true;

            // An experiment that already carries a number format keeps it.
            if (localExperiment.FloatingNumberFormat == FloatingNumberFormat.None)
            {
                this.SetFormatSettingsForExperiment(localExperiment);
            }

            localExperiment.RunProfile.PropertyChanged += this.OnRunProfileChanged;
            localExperiment.RunProfile.RunPhases.CollectionChanged += this.RunPhases_CollectionChanged;
            // The acquisition collections are rebuilt in order and hooked first, so the reordering
            // of tube informations can follow that order.
            this.RegisterRunPhasesInRunProfile();
            this.ReOrderAcquisitionInformationsForTubes();

            // Rebuilds temperature points from the stored strings.
            this.ParseTemperatures();

            this.LoadAnalysisControllers();

            // The report selection is rebuilt: every analysis is listed, and only valid ones start
            // selected.
            localExperiment.ReportSettings.SelectedAnalyses.Clear();
            localExperiment.Analyses.ForEach(
                    analysis =>
                        {
                            analysis.IsSelected = analysis.IsAnalysisValid;
                            analysis.PropertyChanged += this.ObjModelAnalysis_PropertyChanged;
                            localExperiment.ReportSettings.SelectedAnalyses.Add(analysis);
                        });

            var eventAggregator = this.unityContainer.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>()
                .Publish(new ControllerIdArgument(this.UniqueId));

            this.OnPropertyChanged("ExperimentCreationCompleted");
        }

        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "RV: Here it just logs the exception.")]
        private void AutoSaveExperimentToFileSystem(CancellationToken cancellationToken)
        {
            try
            {
                // set thread priority to Below Normal to avoid high lock times on threadpool
                Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;

                // A cancellation here is outside the inner try, so it leaves the method; because
                // the token is the one given to StartNew, the autosave task ends as Canceled.
                cancellationToken.ThrowIfCancellationRequested();

                // A plain SynchronizationContext posts work to the thread pool, so the scheduler
                // built from it runs the save continuations on pool threads, not on the UI thread.
                var synchronizationContext = new SynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(synchronizationContext);

                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

                var useTempFileName = false;
                var savePath = this.SavePath;
                // An experiment without a save path is autosaved to a temporary file: a fresh name
                // from GetTempFileName with the autosave extension.
                if (string.IsNullOrEmpty(savePath))
                {
                    useTempFileName = true;
                    savePath = Path.ChangeExtension(Path.GetTempFileName(), Labels.ExperimentController_AutoSaveExperimentExtension);
                }

                try
                {
                    // Closes the gate so later ticks skip until run activity opens it again.
                    this.autoSavingFinishedEvent.Reset();

                    // Validate whether the directory exists or not.
                    this.saveExperimentService.ValidateDirectoryExists(savePath, Labels.SaveExperimentService_SaveExperimentToFileSystem);

                    // Checked again after the folder check and before the clone, so a dispose
                    // during validation stops the write.
                    cancellationToken.ThrowIfCancellationRequested();

                    // Take snapshot to avoid updates while saving after taking snapshot
                    var snapshotExperiment = this.Experiment.DeepClone();
                    // AttachedToParent ties the write to the autosave task, so iterateTask does
                    // not complete until the write does.
                    Task saveTask = Task.Factory.StartNew(
                                () =>
                                {
                                    try
                                    {
                                        Monitor.Enter(this.runPhasesChangeLock);
                                        // A cancellation thrown here makes the write fault,
                                        // because its token was not given to this StartNew; the
                                        // Wait below then rethrows it into the catch.
                                        cancellationToken.ThrowIfCancellationRequested();
                                        this.saveExperimentService.SaveExperimentToFileSystem(snapshotExperiment, savePath, true);
                                    }
                                    finally
                                    {
                                        Monitor.Exit(this.runPhasesChangeLock);
                                    }
                                },
                                TaskCreationOptions.AttachedToParent);

                    // Validate whether the directory exists or not, if not user will be inform that folder is not longer there.
                    if (!useTempFileName)
                    {
                        saveTask.ContinueWith(task => this.HandleSavingExperimentTaskWhenSuccessful(), CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, scheduler);
                    }

                    saveTask.ContinueWith(task => this.HandleSavingExperimentTaskWhenFailed(task.Exception), CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, scheduler);

                    // Waiting keeps this autosave running until the write ends; a fault comes back
                    // as an AggregateException and goes to the catch below.
                    saveTask.Wait();
                }
                catch (Exception exception)
                {
                    // Any failure clears SavePath and marks the experiment changed through the
                    // shared failure handler.
                    this.HandleSavingExperimentTaskWhenFailed(exception);
                }
            }
            finally
            {
                Thread.CurrentThread.Priority = ThreadPriority.Normal;
            }
        }

        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "RV: Here it just logs the exception.")]
        /// <see cref="IExperimentController"/>
        [Tag("ServiceCall")]
        public void SaveExperimentToFileSystem(string path)
        {
            // The audit entry is logged and flushed before the null check and the folder check, so
            // it is written even when the save then fails.
            this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_SavedAs, path));

            this.auditTrailService.Flush();

            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                // This exception is not caught in this method and goes to the caller.
                throw new ExperimentIsNullException();
            }

            if (!string.IsNullOrEmpty(path))
            {
                // For example C:\Data\Run7.ext becomes Run7; an empty path keeps the current name.
                localExperiment.ExperimentFileName = this.GetExperimentNameFromPath(path);
            }
            //// this implies that the Save As button always uses the System.Windows.Controls.SaveFileDialog, 
            //// which has buitin functionality to check, if an existing not read-only file is overwritten.  
            //// Whilst, the System.Windows.Controls.OpenFileDialog provides no functionality to check, if a file is read-only, 
            //// or the directories where the file reside are readonly (as the builtin control does not supports to select anything, that is not a file), 
            //// is not a concern here, as the savePath variable is assigned throughout another function that will check this attributes 
            //// (and again throughout the function this.saveExperimentService.SaveExperimentToFileSystem(this.Experiment, path)).     
            this.SavePath = path;

            try
            {
                // Validate whether the directory exists or not.
                this.saveExperimentService.ValidateDirectoryExists(path, Labels.SaveExperimentService_SaveExperimentToFileSystem);

                // The live experiment is written, not a clone; Experiment and SavePath are read
                // when the task runs, under runPhasesChangeLock.
                Task saveTask = Task.Factory.StartNew(
                    () =>
                        {
                            try
                            {
                                Monitor.Enter(this.runPhasesChangeLock);
                                this.saveExperimentService.SaveExperimentToFileSystem(this.Experiment, this.SavePath);
                            }
                            finally
                            {
                                Monitor.Exit(this.runPhasesChangeLock);
                            }
                        });

                // Validate whether the directory exists or not, if not user will be inform that folder is not longer there.
                saveTask.ContinueWith(
                        task => this.HandleSavingExperimentTaskWhenSuccessful(),
                        CancellationToken.None,
                        TaskContinuationOptions.OnlyOnRanToCompletion, 
                        this.Scheduler);
                    saveTask.ContinueWith(
                        task => this.HandleSavingExperimentTaskWhenFailed(task.Exception), 
                        CancellationToken.None,
                        TaskContinuationOptions.OnlyOnFaulted, 
                        this.Scheduler);
            }
            catch (DirectoryNoLongerExistsException exception)
            {
                // A missing folder found by the synchronous check is reported through the failure
                // handler and also shown to the user.
                this.HandleSavingExperimentTaskWhenFailed(exception);

                // This is done use dispatcher
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(() => this.errorDialog.ShowError(exception.MessageWrapper, Labels.SaveExperimentService_SaveExperimentToFileSystem));
                }
            }
            catch (Exception exception)
            {
                // Other synchronous failures are only logged and published; faults inside the save
                // task reach the failure continuation as an AggregateException instead.
                this.HandleSavingExperimentTaskWhenFailed(exception);
            }
        }

        private void HandleSavingExperimentTaskWhenSuccessful()
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // Setting false registers the experiment tree again, so the next edit marks it
            // changed.
            this.ExperimentHasChanges = false;
            this.EventAggregator.GetEvent<AddExperimentToRecentEvent>().Publish(new AddExperimentToRecentArguments(this.SavePath));

            this.EventAggregator.GetEvent<ExperimentSavingSuccessfulEvent>()
                .Publish(new ControllerIdArgument(this.UniqueId));
        }

        private void HandleSavingExperimentTaskWhenFailed(Exception exception)
        {
            // Clearing SavePath makes WasNeverSaved true, so the next save needs a path again.
            this.SavePath = null;
            this.ExperimentHasChanges = true;

            // Only a RalsatraException carries its own text; an AggregateException from a faulted
            // task gets the default saving-failed message.
            var message = this.HandleException(exception, new RalsatraMessage(Errors.MessageKeys.ExperimentController_ExperimentSavingFailed));
           
            this.EventAggregator.GetEvent<ExperimentSavingFailureEvent>()
               .Publish(new ControllerIdArgument(this.UniqueId, message));
        }

        [Tag("ServiceCall")]
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "RV: Here it just logs the exception.")]
        /// <see cref="IExperimentController"/>
        public void SaveExperimentAsTemplateToFileSystem(string path)
        {
            try
            {
                // Validate whether the directory exists or not.
                this.saveExperimentService.ValidateDirectoryExists(path, Labels.SaveExperimentService_SaveExperimentAsTemplate);
                // Waiters on SaveAutoResetEvent block from here until the template task sets it
                // after publishing success.
                this.SaveAutoResetEvent.Reset();

                this.auditTrailService.Flush();
                // Validate whether the directory exists or not, if not user will be inform that folder is not longer there.
                var task = Task.Factory.StartNew(() =>
                    {
                        // The template is written from the live experiment on a thread-pool
                        // thread, and success is published from that thread.
                        this.saveExperimentService.SaveExperimentAsTemplateToFileSystem(this.Experiment, path);
                        this.EventAggregator.GetEvent<ExperimentSavingSuccessfulEvent>().Publish(new ControllerIdArgument(this.UniqueId));
                        this.SaveAutoResetEvent.Set();
                    });

                task.ContinueWith(
                    exceptionTask => this.HandleSavingTemplaeTaskWhenFailed(exceptionTask.Exception.InnerException),
                    CancellationToken.None,
                    TaskContinuationOptions.OnlyOnFaulted, 
                    this.Scheduler);
            }
            catch (DirectoryNoLongerExistsException exception)
            {
                // A missing folder goes through the experiment failure handler, which also clears
                // SavePath and marks the experiment changed.
                this.HandleSavingExperimentTaskWhenFailed(exception);

                // This is done use dispatcher
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(
                        () => this.errorDialog.ShowError(exception.MessageWrapper, Labels.SaveExperimentService_SaveExperimentAsTemplate));
                }
            }
            catch (Exception exception)
            {
                this.HandleSavingTemplaeTaskWhenFailed(exception);
            }
        }

        /// <summary>
        /// Unlike the experiment failure handler, this leaves SavePath and the change flag as they
        /// are.
        /// </summary>
        private void HandleSavingTemplaeTaskWhenFailed(Exception exception)
        {
            var message = this.HandleException(exception, new RalsatraMessage(Errors.MessageKeys.ExperimentController_TemplateSavingFailed));
            var eventAggregator = this.unityContainer.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<ExperimentSavingFailureEvent>()
                .Publish(new ControllerIdArgument(this.UniqueId, message));
        }

        /// <see cref="IExperimentController"/>
        [SuppressMessage(
            "Microsoft.Globalization",
            "CA1303:Do not pass literals as localized parameters",
            MessageId = "Microsoft.Practices.Composite.Logging.ILoggerFacade.Log(System.String,Microsoft.Practices.Composite.Logging.Category,Microsoft.Practices.Composite.Logging.Priority)",
            Justification = "RC: DALSARIO-2988.")]
        public void AddAnalysisFromController(IAnalysisController analysisController)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                // Throws when no experiment is held.
                throw new ExperimentIsNullException();
            }

            analysisController.ExperimentControllerId = this.UniqueId;
            // Adding to Analyses is not handled by OnAnalysisCollectionChanged; this method fills
            // the controller map itself below.
            localExperiment.Analyses.Add(analysisController.Analysis);

            // A new analysis starts selected for the report only when it is valid, and the handler
            // deselects it later when it turns invalid.
            analysisController.Analysis.IsSelected = analysisController.Analysis.IsAnalysisValid;
            analysisController.Analysis.PropertyChanged += this.ObjModelAnalysis_PropertyChanged;
            localExperiment.ReportSettings.SelectedAnalyses.Add(analysisController.Analysis);

            // An analysis already mapped keeps its first controller.
            if (!this.analysisAndControllers.ContainsKey(analysisController.Analysis))
            {
                this.analysisAndControllers.Add(analysisController.Analysis, analysisController);
            }

            this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_AnalysisAdded, analysisController.Analysis.Name));
            var message = "Analysis '" + analysisController.Analysis.Name + "' was added.";
            // Written through the logger field set in the constructor.
            this.logger.Log(message, Category.Info, Priority.Low);
        }

        private void ObjModelAnalysis_PropertyChanged(object objectModelAnalysis, PropertyChangedEventArgs eventArgs)
        {
            // Only a change to invalid deselects; an analysis that becomes valid again is not
            // reselected.
            if (eventArgs.PropertyName.Equals("IsAnalysisValid"))
            {
                var analysis = objectModelAnalysis as ObjectModel.Analysis.Analysis;
                if (analysis != null && !analysis.IsAnalysisValid)
                {
                    analysis.IsSelected = false;
                }
            }
        }

        /// <see cref="IExperimentController"/>
        public void RemoveAnalysisFromExperiment(IAnalysisController analysisController)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                // Throws when no experiment is held.
                throw new ExperimentIsNullException();
            }

            if (localExperiment.Analyses.Contains(analysisController.Analysis))
            {
                // The analysis must also be in SelectedAnalyses; [0] on an empty list throws
                // ArgumentOutOfRangeException.
                ObjectModel.Analysis.Analysis analysis =
                    localExperiment.ReportSettings.SelectedAnalyses.Where(a => a == analysisController.Analysis)
                                  .ToList()[0];

                analysis.PropertyChanged -= this.ObjModelAnalysis_PropertyChanged;
                localExperiment.ReportSettings.SelectedAnalyses.Remove(analysis);
                // Removing from Analyses raises a Remove that drops the controller from
                // analysisAndControllers.
                localExperiment.Analyses.Remove(analysisController.Analysis);
                this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_AnalysisRemoved, analysisController.Analysis.Name));
            }
        }
        #endregion

        #region Private methods

        private void OnExperimentBackgroundCreationSuccessful(Task<ObjectModel.Experiment.Experiment> task, bool openExistingExperiment, string path)
        {
            var eventAggregator = this.unityContainer.Resolve<IEventAggregator>();
            // A null result is published as a loading failure, and the experiment held so far
            // stays in place.
            if (task.Result == null)
            {
                var message = new RalsatraMessage(Errors.MessageKeys.ExperimentController_ExperimentLoadingFailed);
                eventAggregator.GetEvent<ExperimentCreationFailureEvent>()
                    .Publish(new HandleExceptionArgument(this.UniqueId, message));
            }
            else
            {
                var localExperiment = task.Result;
                this.Experiment = localExperiment;
                // An experiment with no number format takes the global one; one with a format
                // keeps it.
                if (this.Experiment.FloatingNumberFormat == FloatingNumberFormat.None)
                {
                    this.SetFormatSettingsForExperiment(this.Experiment);
                }

                if (localExperiment.Runs.Count == 0)
                {
                    localExperiment.Runs.Add(new Run());
                }

                localExperiment.RunProfile.PropertyChanged += this.OnRunProfileChanged;
                localExperiment.RunProfile.RunPhases.CollectionChanged += this.RunPhases_CollectionChanged;
                // The acquisition collections are rebuilt in order and hooked before the tube
                // informations are reordered to match.
                this.RegisterRunPhasesInRunProfile();
                this.ReOrderAcquisitionInformationsForTubes();

                // An opened experiment takes its name from the file; an experiment built from a
                // template gets the default new name.
                localExperiment.ExperimentFileName = openExistingExperiment ? this.GetExperimentNameFromPath(path) : Labels.ExperimentController_NewExperimentName;

                if (openExistingExperiment)
                {
                    // Uses the SavePath set by CreateExperimentFromFileSystem before the load
                    // started.
                    eventAggregator.GetEvent<AddExperimentToRecentEvent>().Publish(new AddExperimentToRecentArguments(this.SavePath));
                }
                else
                {
                    this.ExperimentHasChanges = true;
                }

                var message = new RalsatraMessage(
                    TechnicalMessages.MessageKeys.ExperimentController_ExperimentCreatedFromFileSystem, path);
                this.Logger.Log(RalsatraLogLevel.Information, RalsatraLogCategory.Application, message);

                this.LoadAnalysisControllers();

                eventAggregator.GetEvent<ExperimentCreationSuccessfulEvent>()
                    .Publish(new ControllerIdArgument(this.UniqueId));
                // Both branches end with the flag false, which registers the experiment tree
                // before ImportWithoutImportProp changes status, kits and template name.
                this.ExperimentHasChanges = false;
                this.OnPropertyChanged("ExperimentCreationCompleted");
            }
        }

        private void LoadAnalysisControllers()
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // Only analyses without a controller get one, so calling this again does not replace
            // existing controllers.
            foreach (var analysis in localExperiment.Analyses.Where(a => !this.analysisAndControllers.ContainsKey(a)))
            {
                // The plugin controller chooses the controller type for each analysis; each gets
                // the experiment and this controller's id.
                var controller = this.unityContainer.Resolve<IPluginController>().GetControllerForAnalysis(analysis);
                controller.TryAssignAnalysisToController(analysis);
                controller.Experiment = localExperiment;
                controller.ExperimentControllerId = this.UniqueId;

                this.analysisAndControllers.Add(analysis, controller);
            }

            if (localExperiment.Analyses != null)
            {
                localExperiment.Analyses.CollectionChanged += this.OnAnalysisCollectionChanged;
            }
        }

        private void OnAnalysisCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Add is not handled here; new analyses get their controllers in
            // AddAnalysisFromController or LoadAnalysisControllers.
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (var item in args.OldItems)
                        {
                            var analysis = item as ObjectModel.Analysis.Analysis;
                            if (analysis != null)
                            {
                                this.analysisAndControllers.Remove(analysis);
                            }
                        }

                        break;
                    }

                case NotifyCollectionChangedAction.Reset:
                    {
                        this.analysisAndControllers.Clear();
                        break;
                    }
            }
        }

        private void OnExperimentBackgroundCreationFailure(Task task, bool expToImport)
        {
            // The faulted task wraps the real exception, so the inner one is used. For example an
            // ArgumentException rethrown by a property import gives the property-import-failed
            // message.
            var message = this.HandleException(task.Exception.InnerException, !expToImport ? new RalsatraMessage(Errors.MessageKeys.ExperimentController_ExperimentLoadingFailed) : new RalsatraMessage(Errors.MessageKeys.ExperimentController_PropertyImportFailed));

            var eventAggregator = this.unityContainer.Resolve<IEventAggregator>();
            // A cancellation by the user is published with the flag true, so subscribers can tell
            // it from a real failure.
            if (task.Exception.InnerException is UserCanceledException)
            {
                eventAggregator.GetEvent<ExperimentCreationFailureEvent>().Publish(new HandleExceptionArgument(this.UniqueId, message, true));
                return;
            }

            eventAggregator.GetEvent<ExperimentCreationFailureEvent>().Publish(new HandleExceptionArgument(this.UniqueId, message, false));
        }

        private RalsatraMessageBase HandleException(Exception exception, RalsatraMessageBase defaultMessage)
        {
            var ralsatraException = exception as RalsatraException;
            // Ralsatra exceptions carry their own message; all others use the given default.
            var message = ralsatraException != null ? ralsatraException.MessageWrapper : defaultMessage;
            // The message is logged as an error, then the exception with its details.
            this.Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Application, message);
            this.Logger.Log(RalsatraLogCategory.Application, exception);
            return message;
        }

        private string GetExperimentNameFromPath(string path)
        {
            // For example C:\Data\Run7.ext gives Run7.
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// This method set the format from the global settings for the experiment
        /// </summary>
        /// <param name="experiment">The experiment to be set</param>
        private void SetFormatSettingsForExperiment(ObjectModel.Experiment.Experiment experiment)
        {
            // Copies the three number format settings from the global settings onto the
            // experiment.
            var generalSettings = this.unityContainer.Resolve<ISettingsManager>().GetGlobalSettings();
            experiment.FloatingNumberFormat = generalSettings.FloatingNumberFormat;
            experiment.NumberOfDecimals = generalSettings.NumberOfDecimals;
            experiment.ScientificNumberOfDecimals = generalSettings.ScientificNumberOfDecimals;
        }

        /// <summary>
        /// This method adds the events to the <see cref="ExperimentController"/> for all runphases
        /// </summary>
        private void RegisterRunPhasesInRunProfile()
        {
            // Throws when no experiment is held.
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                throw new ExperimentIsNullException();
            }

            foreach (var phase in localExperiment.RunProfile.RunPhases)
            {
                var cycling = phase as Cycling;
                if (cycling != null)
                {
                    cycling.CycleSteps.CollectionChanged += this.CycleSteps_CollectionChanged;
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        // Each acquisition is passed to the ordering service, which puts it in
                        // place in the new collection; the step then gets that collection in place
                        // of its old one.
                        var acquisitionsInOrder = new ObservableCollection<Acquisition>();
                        foreach (var acquisition in cycleStep.Acquisitions)
                        {
                            acquisition.PropertyChanged += this.Acquisition_PropertyChanged;
                            this.acquisitionsOrderingService.CorrectAcquisitionOrder(acquisitionsInOrder, acquisition);
                        }

                        cycleStep.Acquisitions = acquisitionsInOrder;

                        // The handler goes on the new collection, since the old one was replaced.
                        cycleStep.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                    }
                }

                var melt = phase as Melt;
                if (melt != null)
                {
                    var acquisitionsInOrder = new ObservableCollection<Acquisition>();
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        acquisition.PropertyChanged += this.Acquisition_PropertyChanged;
                        this.acquisitionsOrderingService.CorrectAcquisitionOrder(acquisitionsInOrder, acquisition);
                    }

                    // Melt acquisitions are reordered and hooked the same way as cycle-step
                    // acquisitions.
                    melt.Acquisitions = acquisitionsInOrder;
                    melt.Acquisitions.CollectionChanged += this.Acquisitions_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// This method removes the events to the <see cref="ExperimentController"/> for all runphases
        /// </summary>
        private void DeregisterRunPhasesInRunProfile()
        {
            // Throws when no experiment is held; removes the handlers added by
            // RegisterRunPhasesInRunProfile and the collection handlers.
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                throw new ExperimentIsNullException();
            }

            foreach (var phase in localExperiment.RunProfile.RunPhases)
            {
                var cycling = phase as Cycling;
                if (cycling != null)
                {
                    cycling.CycleSteps.CollectionChanged -= this.CycleSteps_CollectionChanged;
                    foreach (var cycleStep in cycling.CycleSteps)
                    {
                        cycleStep.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                        foreach (var acquisition in cycleStep.Acquisitions)
                        {
                            acquisition.PropertyChanged -= this.Acquisition_PropertyChanged;
                        }
                    }
                }

                var melt = phase as Melt;
                if (melt != null)
                {
                    melt.Acquisitions.CollectionChanged -= this.Acquisitions_CollectionChanged;
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        acquisition.PropertyChanged -= this.Acquisition_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Method that reorders the informations of the tubes to the correct order
        /// </summary>
        private void ReOrderAcquisitionInformationsForTubes()
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                throw new ExperimentIsNullException();
            }

            // The reordering assumes every tube holds one information per acquisition; with no
            // tubes or differing counts the tubes are left as they are. Runs[0] must exist.
            var firstTube = localExperiment.Runs[0].Tubes.FirstOrDefault();
            if (firstTube == null || localExperiment.Runs[0].Tubes.Any(tube => tube.AcquisitionInformations.Count != firstTube.AcquisitionInformations.Count))
            {
                return;
            }

            // The acquisition order is built from the tubes and then corrected by the ordering
            // service for each acquisition of the first tube.
            var acquisitions = this.acquisitionsOrderingService.CreateAcquisitionsCollectionFromTubes(localExperiment);
            foreach (var acquisitionInformation in firstTube.AcquisitionInformations)
            {
                this.acquisitionsOrderingService.CorrectAcquisitionOrder(acquisitions, acquisitionInformation.Acquisition);
            }

            foreach (var tube in localExperiment.Runs[0].Tubes)
            {
                var orderedInformations = new ObservableCollection<AcquisitionInformation>();
                foreach (var acquisition in acquisitions)
                {
                    // First throws when a tube has no information for an acquisition.
                    var acquInfo = tube.AcquisitionInformations.First(a => a.Acquisition.Equals(acquisition));
                    // Going through the acquisitions in order makes each index equal the current
                    // count, so this appends. For example infos in the order B, A become A, B.
                    orderedInformations.Insert(acquisitions.IndexOf(acquInfo.Acquisition), acquInfo);
                }

                tube.AcquisitionInformations = orderedInformations;
            }
        }

        /// <summary>
        /// Starts the current experiment in the <see cref="RunController" />
        /// </summary>
        public void StartExperiment()
        {
            // Setting RunController subscribes to this run's started and finished events before
            // anything else, so they are in place even if the checks below throw.
            this.RunController = this.unityContainer.Resolve<IRunController>();

            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                throw new ExperimentIsNullException();
            }

            var cyclerManager = this.unityContainer.Resolve<ICyclerManager>();
            // Needs a current device controller; its device information is copied into
            // Runs[0].Cycler so the experiment records which cycler ran it.
            IDeviceController deviceController = cyclerManager.CurrentDeviceController;
            IDeviceInfo deviceInfo = deviceController.DeviceInfo;

            localExperiment.Runs[0].Cycler.BuildMonth = deviceInfo.BuildMonth;
            localExperiment.Runs[0].Cycler.BuildYear = deviceInfo.BuildYear;
            localExperiment.Runs[0].Cycler.DistributionChannel = deviceInfo.DistributionChannel;
            localExperiment.Runs[0].Cycler.OpticalConfiguration = deviceController.OpticalConfigurationDescription;
            localExperiment.Runs[0].Cycler.SerialNumber = deviceInfo.SerialNumber;
            localExperiment.Runs[0].Cycler.FirmwareVersionMajor = deviceInfo.FirmwareVersion.Major;
            localExperiment.Runs[0].Cycler.FirmwareVersionMinor = deviceInfo.FirmwareVersion.Minor;
            localExperiment.Runs[0].Cycler.FirmwareVersionBuild = deviceInfo.FirmwareVersion.Build;
            localExperiment.Runs[0].Cycler.Name = this.GetCyclerName(deviceController);

            // These subscriptions use the default options, so the handlers run on the thread that
            // publishes each event, and OnRunFinished removes them again.
            this.EventAggregator.GetEvent<FluorescenceDataAcquiredEvent>().Subscribe(this.OnFluorescenceDataAcquired);
            this.EventAggregator.GetEvent<GainPerAcquisitionAcquiredEvent>().Subscribe(this.OnGainPerAcquisitionAcquired);
            this.EventAggregator.GetEvent<RunProgressEvent>().Subscribe(this.OnRunProgressChanged);
            this.EventAggregator.GetEvent<TemperatureInfoChangedEvent>().Subscribe(this.OnTemperatureChanged);
            this.EventAggregator.GetEvent<AutogainChangedEvent>().Subscribe(this.OnAutogainChanged);

            this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_RunStarting));
            // The run controller receives this controller and its audit trail.
            this.RunController.StartExperiment(this, this.auditTrailService);
        }

        /// <see cref="IExperimentController"/>
        public void OnRunStarted(int runControllerId)
        {
            var localExperiment = this.Experiment;
            if (localExperiment != null)
            {
                // Marking the experiment Running makes OnCheckRunInProgess report a run and lets
                // OnSessionEnded stop it.
                localExperiment.ExperimentStatus = ExperimentStatus.Running;
                localExperiment.Runs[0].StartTime = DateTime.Now;
                localExperiment.Runs[0].RunId = runControllerId;
                this.LogEventRunStateChanged(localExperiment.ExperimentStatus, localExperiment.ExperimentFileName);
                // Opens the autosave gate, so changes made at run start can be autosaved.
                this.autoSavingFinishedEvent.Set();
                this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_RunStarted));
                // Sleep stays off until OnRunFinished turns it back on.
                this.systemHelper.DisableSystemSleep();
            }
        }

        public void StopExperiment()
        {
            // RunController is only set between StartExperiment and OnRunFinished; outside that
            // span this throws NullReferenceException.
            this.RunController.StopRun();
        }

        private async void OnRunFinished(RunFinishedAppLayerEventArgs args)
        {
            // Sleep is re-enabled and the data events are dropped first, so late data no longer
            // changes the finished run.
            this.systemHelper.EnableSystemSleep();
            this.EventAggregator.GetEvent<FluorescenceDataAcquiredEvent>().Unsubscribe(this.OnFluorescenceDataAcquired);
            this.EventAggregator.GetEvent<GainPerAcquisitionAcquiredEvent>().Unsubscribe(this.OnGainPerAcquisitionAcquired);
            this.EventAggregator.GetEvent<RunProgressEvent>().Unsubscribe(this.OnRunProgressChanged);
            this.EventAggregator.GetEvent<TemperatureInfoChangedEvent>().Unsubscribe(this.OnTemperatureChanged);
            this.EventAggregator.GetEvent<AutogainChangedEvent>().Unsubscribe(this.OnAutogainChanged);

            var localExperiment = this.Experiment;
            if (localExperiment != null)
            {
                // Maps how the run ended onto the experiment status; any other value leaves the
                // status unchanged.
                switch (args.RunFinishedType)
                {
                    case RunFinishedTypeAppLayer.Aborted:
                        localExperiment.ExperimentStatus = ExperimentStatus.RunStopped;
                        break;
                    case RunFinishedTypeAppLayer.Completed:
                        localExperiment.ExperimentStatus = ExperimentStatus.RunFinished;
                        break;
                    case RunFinishedTypeAppLayer.Error:
                        localExperiment.ExperimentStatus = ExperimentStatus.RunFailed;
                        break;
                }

                localExperiment.Runs[0].EndTime = DateTime.Now;
                localExperiment.Runs[0].IsRunFinished = true;
                this.LogEventRunStateChanged(localExperiment.ExperimentStatus, localExperiment.ExperimentFileName);
            }

            this.EventAggregator.GetEvent<RunStartedEvent>().Unsubscribe(this.OnRunStarted);
            this.EventAggregator.GetEvent<RunFinishedEvent>().Unsubscribe(this.OnRunFinished);

            // Clearing the run controller here makes a later StopExperiment throw.
            this.RunController = null;

            // The save task is started but not awaited, so the support package below can begin
            // while the file is still being written.
            this.SaveExperimentToFileSystem(this.SavePath);

            await this.supportPackageService.CreateSupportPackageAsync(this, true);

            // The status is read from Experiment after the await, so an experiment must still be
            // held at that point.
            this.auditTrailService.LogMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_StopRun, this.Experiment.ExperimentStatus));
            this.auditTrailService.Flush();

            // Published last, after the support package and the audit flush.
            this.EventAggregator.GetEvent<PostRunFinishedEvent>().Publish(new ControllerIdArgument(this.UniqueId));
        }

        [SuppressMessage(
            "Microsoft.Globalization",
            "CA1303:Do not pass literals as localized parameters",
            MessageId = "Ralsatra.ApplicationFramework.Internationalization.StringFormatter.Format(System.Globalization.CultureInfo,System.String,System.Object[])",
            Justification = "RV: Globalization of s/n {0} not required")]
        private string GetCyclerName(IDeviceController deviceController)
        {
            string cyclerName = string.Empty;
            var cyclerRegistrationService = this.unityContainer.Resolve<ICyclerRegistrationService>();
            List<CyclerRegistration> cyclerRegistrations = cyclerRegistrationService.GetRegisteredCyclers();
            // A registered cycler is found by serial number; a missing entry or an empty name
            // gives a default name built from the selected port.
            CyclerRegistration cycler =
                cyclerRegistrations.FirstOrDefault(c => c.SerialNumber.Equals(deviceController.DeviceInfo.SerialNumber));

            if (cycler == null || string.IsNullOrEmpty(cycler.Name))
            {
                cyclerName = StringFormatter.Format(CultureInfo.CurrentCulture, Labels.ExperimentController_CyclerWithoutName, deviceController.SelectedPortName);
            }
            else
            {
                cyclerName = cycler.Name;
            }

            return cyclerName;
        }

        [Tag("ServiceCall")]
        private void OnFluorescenceDataAcquired(FluorescenceDataAcquiredEventArgs args)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // The data must hold one value per tube in tube order; a mismatch throws on the
            // publisher's thread.
            if (localExperiment.Runs[0].Tubes.Count != args.FluorescenceData.Length)
            {
                var message = new RalsatraMessage(Errors.MessageKeys.ExperimentController_UmatchingFluorescenceValues);
                throw new ExperimentControllerFluorescenceUpdateException(message);
            }

            for (int i = 0; i < localExperiment.Runs[0].Tubes.Count; i++)
            {
                Tube tube = localExperiment.Runs[0].Tubes[i];
                // For example with three tubes and data [a, b, c], tube 0 gets a on each of its
                // curves for this acquisition point.
                foreach (var acquisitionInformation in tube.AcquisitionInformations.Where(acquisitionInformation => acquisitionInformation.Acquisition.AcquisitionPointID.Equals(args.AcquisitionPointId)))
                {
                    acquisitionInformation.FluorescenceCurve.Data.Add(args.FluorescenceData[i]);
                }
            }

            // Each acquisition point gets its own list of timestamps the first time data for it
            // arrives.
            if (!localExperiment.Runs[0].AcquisitionTimeStamps.ContainsKey(args.AcquisitionPointId))
            {
                localExperiment.Runs[0].AcquisitionTimeStamps.Add(args.AcquisitionPointId, new ObservableCollection<DateTime>());
            }

            localExperiment.Runs[0].AcquisitionTimeStamps[args.AcquisitionPointId].Add(args.Timestamp);

            this.EventAggregator.GetEvent<FluorescenceUpdateFinished>().Publish(new ControllerIdArgument(this.UniqueId));
            // Opens the autosave gate, so each acquisition during a run allows one more autosave.
            this.autoSavingFinishedEvent.Set();
        }

        private void OnGainPerAcquisitionAcquired(GainPerAcquisitionAcquiredEventArgs args)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // Each event replaces the whole gain table, keyed by acquisition point id.
            localExperiment.Runs[0].AppliedGainValues = new SerializableDictionary<string, double>();
            foreach (var gainContainer in args.GainPerAcquisition)
            {
                localExperiment.Runs[0].AppliedGainValues.Add(gainContainer.Key.AcquisitionPointID, gainContainer.Value);
            }
        }

        private void OnRunProgressChanged(RunProgressEventArgs obj)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // Only the latest progress is kept; the Experiment setter reads these indices to
            // estimate an end time after a disconnect.
            localExperiment.Runs[0].RunProgress.IndexOfCompletedStep = obj.IndexOfCompletedStep;
            localExperiment.Runs[0].RunProgress.IndexOfCompletedPhase = obj.IndexOfCompletedPhase;
            localExperiment.Runs[0].RunProgress.IndexOfCompletedCycle = obj.IndexOfCompletedCycle;
        }

        private void OnTemperatureChanged(TemperatureInfoChangedEventArgs args)
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            // Every reading is kept both as a point and, below, in five parallel strings that
            // ParseTemperatures can read back.
            localExperiment.Runs[0].TemperaturePoints.Add(
                new TemperaturePoint
                {
                    AmbientTemperature = args.AmbientTemperature,
                    ChamberTemperature = args.ChamberTemperature,
                    TubeTemperature = args.TubeTemperature,
                    FilteredTubeTemperature = args.FilteredTubeTemperature,
                    Timestamp = args.Timestamp
                });

            // A separator goes before every value except the first; only the ambient string is
            // tested because all five grow together. For example two readings give ambient
            // "21.5;21.7".
            if (!string.IsNullOrEmpty(localExperiment.Runs[0].MeasuredAmbientTemp))
            {
                localExperiment.Runs[0].MeasuredAmbientTemp += ";";
                localExperiment.Runs[0].MeasuredChamberTemp += ";";
                localExperiment.Runs[0].MeasuredTubeTemp += ";";
                localExperiment.Runs[0].MeasuredFilteredTubeTemperature += ";";
                localExperiment.Runs[0].MeasuredTempTimestamps += ";";
            }

            // Invariant culture keeps the decimal point fixed, matching the invariant parsing in
            // ParseTemperatures.
            localExperiment.Runs[0].MeasuredAmbientTemp += args.AmbientTemperature.ToString(CultureInfo.InvariantCulture);
            localExperiment.Runs[0].MeasuredChamberTemp += args.ChamberTemperature.ToString(CultureInfo.InvariantCulture);
            localExperiment.Runs[0].MeasuredTubeTemp += args.TubeTemperature.ToString(CultureInfo.InvariantCulture);
            localExperiment.Runs[0].MeasuredFilteredTubeTemperature += args.FilteredTubeTemperature.ToString(CultureInfo.InvariantCulture);
            localExperiment.Runs[0].MeasuredTempTimestamps += args.Timestamp.ToString(CultureInfo.InvariantCulture);
        }

        private void OnAutogainChanged(AutogainChangedEventArgs args)
        {
            // The first autogain event of a run, or the first after all autogain acquisitions are
            // done, builds the list of acquisitions and one point per acquisition.
            if (this.Experiment.Runs[0].AutogainAcquisitions.Count == 0)
            {
                switch (args.AutogainType)
                {
                    case AutogainType.Cycling:
                        this.SetCyclingAcquisitions();
                        break;
                    case AutogainType.Melt:
                        this.SetMeltAcquisitions(args.AcquisitionId);
                        break;
                    default:
                        // Any other autogain type starts an empty list, so no point matches below.
                        this.Experiment.Runs[0].AutogainAcquisitions = new ObservableCollection<Acquisition>();
                        break;
                }

                this.Experiment.Runs[0].AutogainPoints.Clear();
                foreach (var acquisition in this.Experiment.Runs[0].AutogainAcquisitions)
                {
                    this.Experiment.Runs[0].AutogainPoints.Add(new AutogainPoint() { AcquisitionId = acquisition.AcquisitionPointID, AcquisitionName = acquisition.Name });
                }
            }

            foreach (var autogainPoint in this.Experiment.Runs[0].AutogainPoints)
            {
                if (autogainPoint.AcquisitionId == args.AcquisitionId)
                {
                    autogainPoint.GainValue = args.GainValue;
                    // Takes the filtered tube temperature of the latest point; at least one
                    // temperature reading must exist or Last throws.
                    autogainPoint.Temperature = this.Experiment.Runs[0].TemperaturePoints.Last().FilteredTubeTemperature;
                    autogainPoint.Status = args.AutogainStatus;
                    RalsatraMessage message;
                    if (args.AutogainType == AutogainType.Cycling)
                    {
                        // Gain and fluorescence are rounded to two decimals for the audit message,
                        // and the tube numbers are compressed by GetTubesPerAcquisition.
                        message = new RalsatraMessage(
                            Messages.MessageKeys.RunViewModel_NewAutogainData,
                            autogainPoint.AcquisitionName,
                            Math.Round(args.GainValue, 2),
                            this.Experiment.Runs[0].TemperaturePoints.Last().FilteredTubeTemperature,
                            args.AutogainStatus,
                            Math.Round(args.Fluorescence, 2),
                            this.GetTubesPerAcquisition(args.Tubes));
                    }
                    else
                    {
                        message = new RalsatraMessage(
                            Messages.MessageKeys.RunViewModel_NewAutogainData_Melt,
                            autogainPoint.AcquisitionName,
                            Math.Round(args.GainValue, 2),
                            this.Experiment.Runs[0].TemperaturePoints.Last().FilteredTubeTemperature,
                            args.AutogainStatus,
                            Math.Round(args.Fluorescence, 2),
                            this.GetTubesPerAcquisition(args.Tubes));
                    }

                    this.auditTrailService.LogMessage(message, MessageType.Information, true);

                    // Only the first point with the matching id is updated.
                    break;
                }
            }

            // A status of None ends autogain for that acquisition and removes it from the list.
            // For example once both of two cycling acquisitions report None the list is empty, and
            // the next event builds it and the points again.
            if (args.AutogainStatus == AutogainStatus.None)
            {
                for (int i = 0; i < this.Experiment.Runs[0].AutogainAcquisitions.Count; i++)
                {
                    if (this.Experiment.Runs[0].AutogainAcquisitions[i].AcquisitionPointID == args.AcquisitionId)
                    {
                        this.Experiment.Runs[0].AutogainAcquisitions.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Compresses a list of tube numbers into runs, assuming ascending numbers. [1,2,3,5] gives
        /// "1:3;5"; [1,2,4] gives "1;2;4", since a pair inside the list is written with ";"; a run
        /// reaching the last value uses ":", so [1,2] gives "1:2"; an empty list gives "".
        /// </summary>
        private string GetTubesPerAcquisition(IList<int> tubesPerAcquisition)
        {
            var tubesPerAcquisitionString = string.Empty;
            if (tubesPerAcquisition.Count > 0)
            {
                var currentValue = tubesPerAcquisition.ElementAt(0);
                tubesPerAcquisitionString += currentValue;

                int previousValue = currentValue;
                for (int i = 1; i < tubesPerAcquisition.Count; i++)
                {
                    var localValue = tubesPerAcquisition.ElementAt(i);
                    // A number that follows the previous one extends the current run; the run is
                    // only closed when a gap appears or the last number is reached.
                    if (localValue == previousValue + 1)
                    {
                        previousValue = localValue;
                        if (localValue == tubesPerAcquisition.Last())
                        {
                            tubesPerAcquisitionString += ":" + localValue;
                        }

                        continue;
                    }

                    // On a gap, a run of two is closed with ";" and a longer run with ":",
                    // followed by its last number; then the new number starts the next run.
                    if (previousValue != currentValue)
                    {
                        tubesPerAcquisitionString += currentValue + 1 == previousValue ? ";" : ":";
                        tubesPerAcquisitionString += previousValue;
                    }

                    tubesPerAcquisitionString += ";" + localValue;
                    currentValue = localValue;
                    previousValue = localValue;
                }
            }

            return tubesPerAcquisitionString;
        }

        private void ParseTemperatures()
        {
            var localExperiment = this.Experiment;
            if (localExperiment == null)
            {
                return;
            }

            foreach (var run in localExperiment.Runs)
            {
                // A run missing any of the five strings is skipped entirely.
                if (string.IsNullOrEmpty(run.MeasuredAmbientTemp) || string.IsNullOrEmpty(run.MeasuredChamberTemp) ||
                    string.IsNullOrEmpty(run.MeasuredTubeTemp) || string.IsNullOrEmpty(run.MeasuredFilteredTubeTemperature) ||
                    string.IsNullOrEmpty(run.MeasuredTempTimestamps))
                {
                    continue;
                }

                var ambientTempArray = run.MeasuredAmbientTemp.Split(';');
                var chamberTempArray = run.MeasuredChamberTemp.Split(';');
                var tubeTempArray = run.MeasuredTubeTemp.Split(';');
                var timestampArray = run.MeasuredTempTimestamps.Split(';');
                var filteredTubeTempArray = run.MeasuredFilteredTubeTemperature.Split(';');
                if (ambientTempArray.Length != chamberTempArray.Length || chamberTempArray.Length != tubeTempArray.Length
                    || tubeTempArray.Length != timestampArray.Length)
                {
                    this.Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Application, new RalsatraMessage(Errors.MessageKeys.ExperimentController_DifferentNumberOfTemperatureToParse));
                    continue;
                }

                // Each index is parsed with invariant culture; a value that fails to parse is
                // logged and only that point is skipped, for example "21.5;x" adds the first point
                // and logs the second.
                for (int i = 0; i < ambientTempArray.Length; i++)
                {
                    double ambientTemperature;
                    double chamberTemperature;
                    double tubeTemperature;
                    double filteredTubeTemperature;
                    DateTime timeStamp;
                    if (double.TryParse(ambientTempArray[i], NumberStyles.Float, CultureInfo.InvariantCulture, out ambientTemperature) &&
                        double.TryParse(chamberTempArray[i], NumberStyles.Float, CultureInfo.InvariantCulture, out chamberTemperature) &&
                        double.TryParse(tubeTempArray[i], NumberStyles.Float, CultureInfo.InvariantCulture, out tubeTemperature) &&
                        double.TryParse(filteredTubeTempArray[i], NumberStyles.Float, CultureInfo.InvariantCulture, out filteredTubeTemperature) &&
                        DateTime.TryParse(timestampArray[i], CultureInfo.InvariantCulture, DateTimeStyles.None, out timeStamp))
                    {
                        // Points are appended to the run's existing TemperaturePoints.
                        run.TemperaturePoints.Add(new TemperaturePoint
                        {
                            AmbientTemperature = ambientTemperature,
                            ChamberTemperature = chamberTemperature,
                            TubeTemperature = tubeTemperature,
                            Timestamp = timeStamp,
                            FilteredTubeTemperature = filteredTubeTemperature,
                        });

                        continue;
                    }

                    this.Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.Application, new RalsatraMessage(Errors.MessageKeys.ExperimentController_InvalidTemperatureDataToParse));
                }
            }
        }

        private void SetCyclingAcquisitions()
        {
            // Collects every acquisition of every cycling step whose gain method is AutoGain, in
            // profile order.
            foreach (var runPhase in this.Experiment.RunProfile.RunPhases)
            {
                var cycling = runPhase as Cycling;
                if (cycling == null)
                {
                    continue;
                }

                foreach (var cycleStep in cycling.CycleSteps)
                {
                    foreach (var acquisition in cycleStep.Acquisitions)
                    {
                        if (acquisition.GainSettings.GainMethod == GainMethod.AutoGain)
                        {
                            this.Experiment.Runs[0].AutogainAcquisitions.Add(acquisition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes all acquisitions of the first melt that contains the reported acquisition id, then
        /// stops.
        /// </summary>
        private void SetMeltAcquisitions(string acquisitionId)
        {
            foreach (var runPhase in this.Experiment.RunProfile.RunPhases)
            {
                var melt = runPhase as Melt;
                if (melt == null)
                {
                    continue;
                }

                if (melt.Acquisitions.Any(acq => acq.AcquisitionPointID == acquisitionId))
                {
                    foreach (var acquisition in melt.Acquisitions)
                    {
                        this.Experiment.Runs[0].AutogainAcquisitions.Add(acquisition);
                    }

                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Delegate for the PropertyChangedEventHandler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies, that the property has changed
        /// </summary>
        /// <param name="propertyName">Name of the property as string</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a handler removed on another thread between the
            // check and the call from making it null.
            var handler = this.PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnCheckRunInProgess(RunRogressCheckEventArgs args)
        {
            var localExperiment = this.Experiment;
            // Only sets the flag to true and never back to false, so when several controllers
            // answer the same check, any running experiment makes the answer true.
            if (localExperiment != null && localExperiment.ExperimentStatus == ExperimentStatus.Running)
            {
                args.IsRunInProgress = true;
            }
        }

        private void OnSessionEnded(SessionStateChangedEventArgument args)
        {
            // Only an experiment that is running when the session ends is stopped, and its
            // controller then disposes itself; idle controllers stay as they are.
            if (args.State == RalsatraSessionState.SessionEnded)
            {
                var localExperiment = this.Experiment;
                if (localExperiment != null && localExperiment.ExperimentStatus == ExperimentStatus.Running)
                {
                    this.StopExperiment();
                    this.Dispose();
                }
            }
        }

        #region LogEvents

        private void LogEventRunStateChanged(ExperimentStatus status, string experimentFilePath)
        {
            // The status enum is turned into its display text in the current UI culture before
            // logging.
            var converter = new AttributedEnumValueToStringConverter();
            var statusString = converter.Convert(status, typeof(string), null, CultureInfo.CurrentUICulture);
            this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Run_Status_Changed, experimentFilePath, statusString));
        }

        private void LogEventExperimentCreatedFromImport(string filePath)
        {
            // The same message goes to the user-change audit log and to the experiment's own audit
            // trail, which is then flushed.
            this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_ExperimentImportedFromFile, filePath));
            this.auditTrailService.LogMessage(
                new RalsatraMessage(Messages.MessageKeys.Experiment_ExperimentImportedFromFile, filePath));
            this.auditTrailService.Flush();
        }

        private void LogEventExperimentCreatedFromFile(string filePath)
        {
            // Extensions are compared exactly and case-sensitively: the template extension and the
            // autosave extension get their own messages, anything else the generic one.
            var extension = Path.GetExtension(filePath);
            if (extension == ".dalsarioSettings")
            {
                this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_ExperimentCreatedFromTemplateFile, filePath));
                return;
            }

            if (extension == Labels.ExperimentController_AutoSaveExperimentExtension)
            {
                this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_ExperimentCreatedFromExperimentFile, filePath));
                return;
            }

            // in case we do not know the file format
            this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_ExperimentCreatedFromFile, filePath));
        }

        private void LogEvenetEmptyExperimentCreated()
        {
            this.LogAuditTrailMessage(new RalsatraMessage(Messages.MessageKeys.Experiment_EmptyExperiment_Created));
        }

        /// <summary>
        /// Writes a user-change entry through IAuditTrailLogger, separate from the experiment's
        /// audit trail; without a session or user the name is an empty string.
        /// </summary>
        private void LogAuditTrailMessage(RalsatraMessage message)
        {
            var sessionController = this.unityContainer.Resolve<ISessionController>();
            var userName = string.Empty;
            if (sessionController != null && sessionController.CurrentSession != null && sessionController.CurrentSession.CurrentUser != null)
            {
                userName = sessionController.CurrentSession.CurrentUser.UserName;
            }

            var logger = this.unityContainer.Resolve<IAuditTrailLogger>();
            logger.LogUserChanges(userName, message);
        }

        #endregion
    }
}
