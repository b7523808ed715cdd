namespace Dalsario.Controls.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Dalsario.Controls.RunPhaseControl;
    using Dalsario.Controls.RunPhaseControl.Phases;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    /// <summary>
    /// A view without WPF: it only holds its view model.
    /// </summary>
    public class PlainView : IView
    {
        public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;

        public IViewModel ViewModel { get; set; }
    }

    /// <summary>
    /// A logger that drops the messages.
    /// </summary>
    public class NullLogger : IRalsatraLoggerFacade
    {
        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase messageWrapper)
        {
        }

        public void Log(RalsatraLogCategory category, Exception ex)
        {
        }

        public bool IsLogEnabled(RalsatraLogLevel level, RalsatraLogCategory category)
        {
            return false;
        }

        public void RegisterLogSink(ILogSink sink, IList<RalsatraLogSinkConfiguration> logSinkConfigurations)
        {
        }

        public void UnregisterLogSink(ILogSink sink)
        {
        }
    }

    /// <summary>
    /// Names the phases by type and position ("Hold 1", "Melt 2") and counts the acquisition renames.
    /// </summary>
    public class CountingEponym : IAcquisitionsEponym
    {
        public int RenameCount { get; private set; }

        public IDictionary<IRunPhase, string> GetRunPhasesNames(ObservableCollection<IRunPhase> runPhases, bool omitSingleCyclingName)
        {
            return runPhases.Select((phase, index) => new { phase, index })
                            .ToDictionary(p => p.phase, p => p.phase.GetType().Name + " " + (p.index + 1));
        }

        public void RenameAcquisitionsInRunProfile(ObservableCollection<IRunPhase> runPhases)
        {
            this.RenameCount++;
        }
    }

    /// <summary>
    /// A container filled as ControlsModule fills it for the hold and melt phases, with plain views
    /// in place of the WPF ones.
    /// </summary>
    public static class EditorContainer
    {
        public static IUnityContainer Create()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IRalsatraLoggerFacade>(new NullLogger());
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IAcquisitionsEponym>(new CountingEponym());

            container.RegisterType<IRunPhaseViewModel, RunPhaseViewModel>()
                     .InjectAssociatedViewType<RunPhaseViewModel, PlainView>();
            container.RegisterType<IHoldViewModel, HoldViewModel>()
                     .InjectAssociatedViewType<HoldViewModel, PlainView>();
            container.RegisterType<IMeltHybViewModel, MeltHybViewModel>()
                     .InjectAssociatedViewType<MeltHybViewModel, PlainView>();
            container.RegisterType<IPreMeltViewModel, PreMeltViewModel>()
                     .InjectAssociatedViewType<PreMeltViewModel, PlainView>();
            container.RegisterType<IMeltViewModel, MeltViewModel>()
                     .InjectAssociatedViewType<MeltViewModel, PlainView>();
            return container;
        }

        /// <summary>
        /// An active editor of an empty run profile.
        /// </summary>
        public static RunPhasesEditorViewModel CreateEditor(IUnityContainer container)
        {
            // The experiment controller only reaches cycle steps (touchdown/long range audit); the
            // hold and melt phases used here do not need it.
            var editor = new RunPhasesEditorViewModel(container, null);
            editor.ObjectModelRunPhases = new ObservableCollection<IRunPhase>();
            editor.GetAssociatedViewType = () => typeof(PlainView);
            editor.Prepare(null);
            editor.Activate();
            return editor;
        }
    }
}
