/*
 * Wires the run phase editor's user interface into a Unity container. The constructor hands the
 * container to the base class and keeps its own reference. Initialize then maps each view and view
 * model interface to its concrete class, and pairs each view model with the view type that
 * displays it. One constants service is shared per container. The other registrations have no
 * lifetime manager, so Unity builds a new instance on every resolve. Several phase view models
 * reuse the temperature step view or the ramp view instead of having their own.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Dalsario.Controls.Resources;
using Dalsario.Controls.RunPhaseControl;
using Dalsario.Controls.RunPhaseControl.Phases;
using Dalsario.Infrastructure.BaseClasses;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.Controls
{
    /// <summary>
    /// Module registering the run phase controls
    /// </summary>
    public class ControlsModule : ModuleBase, IModule
    {
        /// <summary>
        /// This is the same container given to the base constructor, and Initialize registers
        /// everything into it.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlsModule"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ControlsModule(IUnityContainer container)
            : base(container)
        {
            _container = container;
        }

        #region Initialize

        /// <summary>
        /// Initializes this module.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "AB: This is a module class.")]
        public void Initialize()
        {
            // ContainerControlledLifetimeManager makes every resolve of IConstantsService from
            // this container return the one instance created first.
            _container.RegisterType<IConstantsService, ConstantsService>(new ContainerControlledLifetimeManager());

            // RegisterType returns the container, so each chain registers a view model interface,
            // then its view interface, then pairs the two concrete types.
            _container.RegisterType<IRunPhasesEditorViewModel, RunPhasesEditorViewModel>()
                      .RegisterType<IRunPhasesEditorView, RunPhasesEditorView>()
                      .InjectAssociatedViewType<RunPhasesEditorViewModel, RunPhasesEditorView>();

            _container.RegisterType<IRunPhaseToolBoxViewModel, RunPhaseToolBoxViewModel>()
                      .RegisterType<IRunPhaseToolBoxView, RunPhaseToolBoxView>()
                      .InjectAssociatedViewType<RunPhaseToolBoxViewModel, RunPhaseToolBoxView>();
            
            // TemperatureStepView is registered once here and later paired with HoldViewModel,
            // CycleStepViewModel and PreMeltViewModel, so all three depend on this registration of
            // ITemperatureStepView.
            _container.RegisterType<ITemperatureStepView, TemperatureStepView>()
                      .RegisterType<IHoldViewModel, HoldViewModel>()
                      .InjectAssociatedViewType<HoldViewModel, TemperatureStepView>();

            _container.RegisterType<ICycleViewModel, CycleViewModel>()
                      .RegisterType<ICycleView, CycleView>()
                      .InjectAssociatedViewType<CycleViewModel, CycleView>();

            // No view interface is registered in this chain, because CycleStepViewModel reuses the
            // TemperatureStepView registered above.
            _container.RegisterType<ICycleStepViewModel, CycleStepViewModel>()
                      .InjectAssociatedViewType<CycleStepViewModel, TemperatureStepView>();

            _container.RegisterType<IRunPhaseViewModel, RunPhaseViewModel>()
                      .RegisterType<IRunPhaseView, RunPhaseView>()
                      .InjectAssociatedViewType<RunPhaseViewModel, RunPhaseView>();

            _container.RegisterType<IAcquisitionsViewModel, AcquisitionsViewModel>()
                      .RegisterType<IAcquisitionsView, AcquisitionsView>()
                      .InjectAssociatedViewType<AcquisitionsViewModel, AcquisitionsView>();

            _container.RegisterType<IEditChannelsViewModel, EditChannelsViewModel>()
                      .RegisterType<IEditChannelsView, EditChannelsView>()
                      .InjectAssociatedViewType<EditChannelsViewModel, EditChannelsView>();

            _container.RegisterType<ITouchdownViewModel, TouchdownViewModel>()
                      .RegisterType<ITouchdownView, TouchdownView>()
                      .InjectAssociatedViewType<TouchdownViewModel, TouchdownView>();

            _container.RegisterType<ILongRangeViewModel, LongRangeViewModel>()
                      .RegisterType<ILongRangeView, LongRangeView>()
                      .InjectAssociatedViewType<LongRangeViewModel, LongRangeView>();

            _container.RegisterType<IMeltHybViewModel, MeltHybViewModel>()
                      .RegisterType<IMeltHybView, MeltHybView>()
                      .InjectAssociatedViewType<MeltHybViewModel, MeltHybView>();

            // This chain registers RampView and four view models that pair with it: MeltViewModel,
            // HRMViewModel, HybridViewModel and HRHybridViewModel. It also registers
            // PreMeltViewModel, which pairs with TemperatureStepView instead. In Unity,
            // registering an interface again replaces its earlier mapping, so each interface here
            // appears only once.
            _container.RegisterType<IRampView, RampView>()
                      .RegisterType<IPreMeltViewModel, PreMeltViewModel>()
                      .InjectAssociatedViewType<PreMeltViewModel, TemperatureStepView>()
                      .RegisterType<IMeltViewModel, MeltViewModel>()
                      .InjectAssociatedViewType<MeltViewModel, RampView>()
                      .RegisterType<IHRMViewModel, HRMViewModel>()
                      .InjectAssociatedViewType<HRMViewModel, RampView>()
                      .RegisterType<IHybridViewModel, HybridViewModel>()
                      .InjectAssociatedViewType<HybridViewModel, RampView>()
                      .RegisterType<IHRHybridViewModel, HRHybridViewModel>()
                      .InjectAssociatedViewType<HRHybridViewModel, RampView>();
        }

        #endregion Initialize
    }
}
