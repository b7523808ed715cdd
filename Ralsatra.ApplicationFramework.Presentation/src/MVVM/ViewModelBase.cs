using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility.ContextHelp;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using static Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages;
using static Ralsatra.ApplicationFramework.Presentation.Resources.TechnicalMessages;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using System.Collections.Generic;
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using Stateless;

    /// <summary>
    /// Base Class for Ralsatra ViewModels that use the following Infrastructure:<br />
    /// - MVVM (Model-View-ViewModel)<br />
    /// - INotifyPropertyChanged Interface for triggering PropertyChanged Events<br />
    /// - Ralsatra Model Management Pattern (using ValidationBase as base class). <br />
    /// - Ralsatra Logging Infrastructure through the LoggerFacade.<br />
    /// - Command Pattern by using RalsatraParameterCommand. <br />
    /// - Unity based infrastructure for Dependency Injection. With the Container relatively weakly typed, but accessible objects can be registered or resolved without the need for referencing assemblies.<br />
    /// <para>Every ViewModel also needs to implement the following:</para>
    /// <para>- IDispose for an archtiecture-wide cleanup and event deregistration.</para>
    /// </summary>
    /// <remarks>
    /// ViewModels use the well known Commanding and DataBinding mechanisms. To see a list (that might not be complete), see {http://msdn.microsoft.com/en-us/library/system.windows.input.icommandsource.aspx}
    /// Generally speaking, attributes that fire some kind of ACTION, should be implemented as ICommands(ButtonClick and so forth). 
    /// For PROPERTIES (like changing the value of an editbox), normal properties should be used.<br />
    /// </remarks>
    public abstract class ViewModelBase : ValidationBase, IViewModel
    {

        /// <summary>
        /// Delegate that returns the type of the View (e.g. ViewSampleIdentificationDialogBox) associated with a ViewModel (e.g. ViewModelSampleIdentificationDialogBox).
        /// Used by CreateAssociatedView to resolve the View when the ViewModel is prepared.
        /// </summary>
        /// <example>
        /// GetAssociatedViewType = () => typeof(ViewSampleIdentificationDialogBox) might be used inside of the ViewModel constructor.
        /// </example>
        public Func<Type> GetAssociatedViewType { get; set; }

        /// <summary>
        /// Unity Dependency Injection IUnityContainer
        /// </summary>
        private readonly IUnityContainer container;

        /// <summary>
        /// The view validation errors, by key.
        /// </summary>
        private readonly Dictionary<string, ViewValidationError> errors;

        /// <summary>
        /// The deregister actions, by source.
        /// </summary>
        private readonly Dictionary<Object, Action> localActions;

        /// <summary>
        /// The state machine of this ViewModel.
        /// </summary>
        private StateMachine<ViewModelState, ViewModelStateTrigger> stateMachineViewModelState;

        /// <summary>
        /// The logger facade, resolved on first use.
        /// </summary>
        private IRalsatraLoggerFacade logger;

        /// <summary>
        /// The help wrapper, resolved on first use.
        /// </summary>
        private IHelpWrapper helpWrapper;

        private string displayName;

        /// <summary>
        /// The arguments of the last Prepare call.
        /// </summary>
        private PrepareTriggerArguments prepareArguments;

        private IView view;

        private bool disposed;

        /// <summary>
        /// Constructor must only be called from within inherited classes.
        /// </summary>
        /// <param name="container">Unity Dependency Injection IUnityContainer</param>
        protected ViewModelBase(IUnityContainer container)
        {
            // The collections are created before the state machine and the commands, since both
            // can call back into members that use them.
            errors = new Dictionary<string, ViewValidationError>();
            localActions = new Dictionary<Object, Action>();
            // Activation is allowed by default. Subclasses restrict it through the protected
            // setter.
            userCanActivate = true;

            this.container = container;

            // The machine starts in Created. The Created entry actions run only when the state is
            // re-entered after Release, not at construction.
            ConfigureViewModelStateMachine();

            // The help command passes this instance to the command, so it is created after the
            // state machine is configured.
            CreateLocalCommands();
        }

        /// <summary>
        /// Prepared regionManager that contains a scope, after the View has been added to the region.
        /// 
        /// In the case a View could not be added to a region, this autocreated scope region simply is
        /// the current regionManager.
        /// 
        /// </summary>
        public IRegionManager ScopedRegionManager { get; protected set; }

        /// <summary>
        /// Prism IRegionManager for referencing the target region.
        /// </summary>
        protected IRegionManager ExternalRegionManager { get; set; }

        /// <summary>
        /// The target region name.
        /// </summary>
        protected string TargetRegionName { get; set; }

        /// <summary>
        /// Create the view that is associated with this view model. Called due to a preparation.
        /// </summary>
        /// <returns>The view associated with this view model.</returns>
        protected IView CreateAssociatedView()
        {
            // The resolved type must implement IView, otherwise the cast throws. Unity builds a
            // new view for each call unless the type was registered otherwise.
            return (IView)container.Resolve(GetAssociatedViewType());
        }

        /// <summary>
        /// Link the view and viewmodel.
        /// </summary>
        /// <param name="view">
        /// The view to be linked with this viewmodel.
        /// </param>
        protected void WireViewAndViewModel(IView view)
        {
            View = view;
            View.ViewModel = this;
        }

        /// <summary>
        /// Remove the link between view and viewmodel.
        /// </summary>
        protected void UnwireViewAndViewModel()
        {
            // Clearing the view's back-reference first leaves no view still pointing at this
            // viewmodel once View is set to null.
            View.ViewModel = null;
            View = null;
        }

        /// <summary>
        /// Call state machine configuration (see diagrams for states/transitions).
        /// </summary>
        private void ConfigureViewModelStateMachine()
        {
            // Configure the basic bahavior of the view model state machine.
            stateMachineViewModelState = new StateMachine<ViewModelState, ViewModelStateTrigger>(ViewModelState.Created);

            // In state "Disposed", log the new state.
            stateMachineViewModelState.Configure(ViewModelState.Disposed)
                                      .OnEntry(LogState)
                                      .OnEntry(OnViewModelStateChanged);
            
            // In state "Disposing", call the OnDispose method and stop this via the Finished transition.
            stateMachineViewModelState.Configure(ViewModelState.Disposing)
                                      .OnEntry(() =>
                                               {
                                                   // Disposing is only a passing state. Dispose(true)
                                                   // runs here, and then the nested DisposeFinished
                                                   // moves the machine straight on to Disposed.
                                                   // Disposed has no permitted triggers, so Stateless
                                                   // rejects every later Prepare, Activate, Deactivate,
                                                   // Release or Dispose fired at the machine.
                                                   OnPrepareDisposeInternally();
                                                   // Finish disposing...
                                                   stateMachineViewModelState.Fire(ViewModelStateTrigger.DisposeFinished);
                                               })
                                      .Permit(ViewModelStateTrigger.DisposeFinished, ViewModelState.Disposed);

            // In state "Created", log the new state.
            stateMachineViewModelState.Configure(ViewModelState.Created)
                                      .OnEntry(LogState)
                                      .OnEntry(OnViewModelStateChanged)
                                      .Permit(ViewModelStateTrigger.Dispose, ViewModelState.Disposing)
                                      .Permit(ViewModelStateTrigger.Prepare, ViewModelState.Preparing);

            // In state "Releasing", call the OnRelease method and stop this via the Finished transition.
            stateMachineViewModelState.Configure(ViewModelState.Releasing)
                                      .OnEntry(() =>
                                               {
                                                   // Release leads back to Created and not to Disposed.
                                                   // A released viewmodel can therefore be prepared
                                                   // again, which builds a new view through
                                                   // CreateAssociatedView.
                                                   OnRelease();
                                                   // Finish releasing...
                                                   stateMachineViewModelState.Fire(ViewModelStateTrigger.ReleaseFinished);
                                               })
                                      .Permit(ViewModelStateTrigger.ReleaseFinished, ViewModelState.Created);

            // In state "Preparing", call the OnPrepare method and stop this via the Finished transition.
            stateMachineViewModelState.Configure(ViewModelState.Preparing)
            .OnEntryFrom(ViewModelStateTrigger.Prepare, () =>
                                                        {
                                                            // This reads the arguments that Prepare stored just
                                                            // before it fired the trigger. The lambda is bound
                                                            // with OnEntryFrom(Prepare), so it runs only when
                                                            // Preparing is entered through the Prepare trigger.
                                                            OnPrepareInternal(prepareArguments.RegionManager, prepareArguments.RegionName, prepareArguments.CreateScopedRegion);
                                                            // Finish preparing...
                                                            stateMachineViewModelState.Fire(ViewModelStateTrigger.PrepareFinished);
                                                        })
                                        .Permit(ViewModelStateTrigger.Release, ViewModelState.Releasing)
                                        .Permit(ViewModelStateTrigger.PrepareFinished, ViewModelState.Prepared);

            // In state "Activating", call the OnActivate method and stop this via the Finished transition.
            stateMachineViewModelState.Configure(ViewModelState.Activating)
                                      .OnEntry(() =>
                                               {
                                                   // Activating returns to Prepared only through Active
                                                   // and Deactivating. OnActivate and OnDeactivate are
                                                   // therefore expected to come in pairs.
                                                   OnActivate();
                                                   // Finish activating...
                                                   stateMachineViewModelState.Fire(ViewModelStateTrigger.ActivateFinished);
                                               })
                                      .Permit(ViewModelStateTrigger.Deactivate, ViewModelState.Deactivating)
                                      .Permit(ViewModelStateTrigger.ActivateFinished, ViewModelState.Active);

            // In state "Deactivating", call the OnDeactivate method and stop this via the Finished transition.
            stateMachineViewModelState.Configure(ViewModelState.Deactivating)
                                      .OnEntry(() =>
                                               {
                                                   OnBeforeDeactivate();
                                                   // Pending user edits are committed through
                                                   // CommitPendingChangesRequested before the subclass
                                                   // hook runs. This lets OnDeactivate see the values
                                                   // the user last typed.
                                                   OnDeactivate();
                                                   // Finish deactivating...
                                                   stateMachineViewModelState.Fire(ViewModelStateTrigger.DeactivateFinished);
                                               })
                                      .Permit(ViewModelStateTrigger.DeactivateFinished, ViewModelState.Prepared);

            // In state "Prepared", log the new state.
            stateMachineViewModelState.Configure(ViewModelState.Prepared)
                                      .OnEntry(LogState)
                                      .OnEntry(OnViewModelStateChanged)
                                      .Permit(ViewModelStateTrigger.Dispose, ViewModelState.Disposing)
                                      .Permit(ViewModelStateTrigger.Activate, ViewModelState.Activating)
                                      .Permit(ViewModelStateTrigger.Release, ViewModelState.Releasing);

            // In state "Active", log the new state.
            stateMachineViewModelState.Configure(ViewModelState.Active)
                                      .OnEntry(LogState)
                                      .OnEntry(OnViewModelStateChanged)
                                      .Permit(ViewModelStateTrigger.Dispose, ViewModelState.Disposing)
                                      .Permit(ViewModelStateTrigger.Deactivate, ViewModelState.Deactivating);
        }

        /// <summary>
        /// Gets the current state of the ViewModel.
        /// </summary>
        public ViewModelState State
        {
            get { return stateMachineViewModelState.State; }
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <param name="regionManager">The target region where the viewmodels views would be injected</param>
        /// <example>
        /// Prepare: Creation of Views through CreateAssociatedView, Injection of View into the target region. Effect: Visualization - graphical elements are now visible.
        /// After having generated the view, this view is wired with the ViewModel.
        /// </example>
        public void Prepare(IRegionManager regionManager)
        {
            // This overload passes a null region name, so the view is created and wired but never
            // added to a region.
            Prepare(regionManager, null, false);
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <param name="regionManager">The target region where the viewmodels views would be injected</param>
        /// <param name="regionName">target region name</param>
        /// <example>
        /// Prepare: Creation of Views through CreateAssociatedView, Injection of View into the target region. Effect: Visualization - graphical elements are now visible.
        /// After having generated the view, this view is wired with the ViewModel.
        /// </example>
        public void Prepare(IRegionManager regionManager, string regionName)
        {
            Prepare(regionManager, regionName, false);
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <param name="regionManager">The target region where the viewmodels views would be injected</param>
        /// <param name="regionName">target region name</param>
        /// <param name="createScopedRegion">True if a scoped region should be created, False otherwise</param>
        /// <example>
        /// Prepare: Creation of Views through CreateAssociatedView, Injection of View into the target region. Effect: Visualization - graphical elements are now visible.
        /// After having generated the view, this view is wired with the ViewModel.
        /// </example>
        public void Prepare(IRegionManager regionManager, string regionName, bool createScopedRegion)
        {
            // Fire Prepare trigger in state machine...
            // The Prepare parameters are stored here and later used in the OnPrepare callback.
            prepareArguments = new PrepareTriggerArguments
            {
                RegionManager = regionManager, 
                RegionName = regionName, 
                CreateScopedRegion = createScopedRegion
            };

            // The arguments are stored before the trigger is fired because the Preparing entry
            // action reads them. Firing the trigger from any state other than Created throws, so
            // callers should check CanPrepare first.
            stateMachineViewModelState.Fire(ViewModelStateTrigger.Prepare);
        }

        /// <summary>
        /// Test whether the ViewModel can be prepared. Only allowed in "Created" state.
        /// </summary>
        public bool CanPrepare
        {
            get { return stateMachineViewModelState.CanFire(ViewModelStateTrigger.Prepare); }
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <example>
        /// Activate: Subscribing to external events and router events. The view starts receiving eventing.
        /// </example>
        public void Activate()
        {
            // Firing Activate from any state other than Prepared throws. CanActivate also checks
            // UserCanActivate, but this method does not.
            stateMachineViewModelState.Fire(ViewModelStateTrigger.Activate);
        }

        /// <summary>
        /// Test whether the ViewModel can be activated. State has to be "Prepared" and current context must allow it (e.g. user has rights to this)
        /// </summary>
        public bool CanActivate
        {
            // Both conditions must hold. For example, a Prepared viewmodel with UserCanActivate
            // set to false reports false here.
            get { return stateMachineViewModelState.CanFire(ViewModelStateTrigger.Activate) && UserCanActivate; }
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <example>
        /// Deactivate: Unsubscribing to external events and router events. The view seizes receiving eventing. No graphical update occurs. Can be restarted.
        /// </example>
        public void Deactivate()
        {
            stateMachineViewModelState.Fire(ViewModelStateTrigger.Deactivate);
        }

        /// <summary>
        /// Test whether ViewModel can be deactivated.
        /// </summary>
        public bool CanDeactivate
        {
            get { return stateMachineViewModelState.CanFire(ViewModelStateTrigger.Deactivate); }
        }

        /// <summary>
        /// This method is used as safe wrapper public method for the StateMachine state transition.
        /// </summary>
        /// <example>
        /// Release: Removing the view from the target region, running the registered deregister actions and unwiring view and viewmodel.
        /// </example>
        public void Release()
        {
            stateMachineViewModelState.Fire(ViewModelStateTrigger.Release);
        }

        /// <summary>
        /// Test whether ViewModel can be discarded.
        /// </summary>
        public bool CanRelease
        {
            get { return stateMachineViewModelState.CanFire(ViewModelStateTrigger.Release); }
        }

        /// <summary>
        /// ViewModelStateChanged Event that is being fired at each state change.
        /// </summary>
        public event EventHandler ViewModelStateChanged;

        /// <summary>
        /// On ViewModelStateChanged, also send a state change for the dependency ViewModelStateChanged property.
        /// Then, raise the ViewModelStateChanged event through its handler.
        /// </summary>
        private void OnViewModelStateChanged()
        {
            // The notification carries the event's name, so bindings on that name refresh on every
            // state change.
            OnPropertyChanged("ViewModelStateChanged");
            // The handler is copied so that a subscriber removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler handler = ViewModelStateChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// ScopedRegionManagerChanged raised when the ScopedRegionManager property has been updated.
        /// </summary>
        public event EventHandler ScopedRegionManagerChanged;
     
        /// <summary>
        /// On ScopedRegionManagerChanged, raise the ScopedRegionManagerChanged event through its handler.
        /// </summary>
        private void OnScopedRegionManagerChanged()
        {
            EventHandler handler = ScopedRegionManagerChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Call to do further ViewModel-specific deactivation stuff.
        /// </summary>
        protected internal void OnBeforeDeactivate()
        {
            // commit pending changes - due to viewmodel deactivation...
            RequestCommitPendingChanges();
        }

        /// <summary>
        /// The internal version of the public method Prepare.
        /// </summary>
        /// <param name="regionManager">The target region where the viewmodels views would be injected</param>
        /// <param name="regionName">target region name</param>
        /// <param name="createScopedRegion">True if a scoped region should be created, False otherwise</param>
        protected internal virtual void OnPrepareInternal(IRegionManager regionManager, string regionName, bool createScopedRegion)
        {   
            // Apply parameters to the actual member variables...
            ExternalRegionManager = regionManager;
            // The arguments are stored in properties so that OnRelease can later remove the view
            // from the same region.
            TargetRegionName = regionName;

            // Create the view associated...
            IView view = CreateAssociatedView();

            // Link viewmodel and view...
            WireViewAndViewModel(view);
            
            // Without both a manager and a region name, the view is not injected anywhere. The
            // scoped manager then falls back to the external one, which may itself be null.
            if (ExternalRegionManager == null || TargetRegionName == null)
            {
                ScopedRegionManager = ExternalRegionManager;
            }
            else
            {
                // Inject view into region, autocreate scoped manager...
                ScopedRegionManager = ExternalRegionManager.Regions[TargetRegionName].Add(View, null, createScopedRegion);
            }

            // The event is raised after ScopedRegionManager is set but before OnPrepare runs.
            // Listeners can therefore register child regions before the subclass fills them.
            OnScopedRegionManagerChanged();
            
            // OnPrepare virtual method of inherited ViewModel classes as callback...
            OnPrepare();
        }

        /// <summary>
        /// Called on preparing view afer View has been created and linked (instantiated).
        /// </summary>
        protected virtual void OnPrepare()
        {
        }

        /// <summary>
        /// Called on activating view.
        /// </summary>
        protected virtual void OnActivate()
        {
        }

        private bool userCanActivate;
        public bool UserCanActivate
        {
            get { return userCanActivate; }
            protected set
            {
                if (value != userCanActivate)
                {
                    userCanActivate = value;
                    this.OnPropertyChanged(p => UserCanActivate);
                    // CanActivate depends on this value, so bindings to CanActivate are notified
                    // as well.
                    this.OnPropertyChanged(p => CanActivate);
                }
            }
        }

		/// <summary>
		/// Gets the view associated to this very instance of the respective viewmodel is active
		/// </summary>
        public bool IsActive
        {
            get { return State == ViewModelState.Active; }
        }

        /// <summary>
        /// Called on deactivating view.
        /// </summary>
        protected virtual void OnDeactivate()
        {
        }

        /// <summary>
        /// Called on releasing view.
        /// </summary>
        protected virtual void OnRelease()
        {
            // There might be no regionManager
            if (ExternalRegionManager != null && TargetRegionName != null)
            {
                // It's OK to "Remove" a view that has never been added to the region, and also to call "Remove" multiple times. 
                ExternalRegionManager.Regions[TargetRegionName].Remove(View);
            }

            // Actions run in dictionary enumeration order, and the order in which they were added
            // is not guaranteed. An action must not call AddDeregisterAction or
            // RemoveDeregisterAction, because changing a Dictionary while it is being enumerated
            // throws. If an action throws, the remaining actions do not run and the Clear below is
            // skipped.
            foreach (KeyValuePair<object, Action> kvp in localActions)
            {
                kvp.Value();
            }

            // Clearing the actions lets a later Prepare and Release cycle register a new set
            // without duplicate-key failures.
            localActions.Clear();

            // OK to call multiple times
            UnwireViewAndViewModel();
        }

        /// <summary>
        /// Called on disposing view. Should perform a complete cleanup like setting the state of the viewmodel
        /// back to construction time.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// Write the current ViewModel state to our internal Logger.
        /// </summary>
        protected void LogState()
        {
            // The message carries DisplayName and the current State. DisplayName may still be null
            // when the Created state is logged.
            RalsatraMessage ralsatraMessage = new RalsatraMessage(Resources.LogMessages.MessageKeys.ViewModelStateLogMessage,
                                                            DisplayName, State);
            this.GetLogger().Log(RalsatraLogLevel.Information, RalsatraLogCategory.Setup, ralsatraMessage);
        }

        /// <summary>
        /// Write the current ViewModel state to the log.
        /// </summary>
        public virtual void DumpState()
        {
            LogState();
        }

        /// <summary>
        /// Returns the logger facade.
        /// </summary>
        /// <returns>The logger facade.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024",
            Justification = "OL: This operation is named GetXYZ to state explictely an active operation that is beyond a simple property request."
            )]
        public IRalsatraLoggerFacade GetLogger()
        {
            if (logger == null)
            {
                // The logger is resolved on first use and cached. Every later call returns the
                // same instance.
                logger = (IRalsatraLoggerFacade) container.Resolve(typeof (IRalsatraLoggerFacade));
            }
            return logger;
        }

        /// <summary>
        /// The display name of this view model.
        /// </summary>
        public string DisplayName 
        {
            get { return displayName; }
            set
            {
                if (value != displayName)
                {
                    displayName = value;
                    this.OnPropertyChanged(p => DisplayName);
                }
            }
        }

        /// <summary>
        /// The view that is linked to this datacontext.
        /// </summary>
        public IView View
        {
            get { return view; }
            set { view = value; }
        }

        /// <summary>
        /// Get the ViewModel's UnityContainer/IoC container
        /// </summary>
        protected IUnityContainer Container
        {
            get { return container; }
        }

        /// <summary>
        /// Called internally to check (and change) the execution state of registered commands in this ViewModel.
        /// </summary>
        protected virtual void ReevaluateCommandsCanExecute()
        {
        }

        /// <summary>
        /// Create local commands available.
        /// </summary>
        private void CreateLocalCommands()
        {
            // The command is visible from construction on and calls OnHelpCommand with its
            // parameter.
            HelpCommand = new RalsatraParameterCommand<HelpCommandParameter>(this, OnHelpCommand) { IsVisible = true };
        }

        private RalsatraParameterCommand<HelpCommandParameter> helpCommand;

        /// <summary>
        /// Current help command, if defined
        /// </summary>
        public RalsatraParameterCommand<HelpCommandParameter> HelpCommand
        {
            get { return helpCommand; }
            private set { helpCommand = value; }
        }

        /// <summary>
        /// Handle the Help command
        /// </summary>
        /// <param name="parameter">The parameter for showing the help.</param>
        /// <remarks>
        /// If wrapper is not accessible, then no online help facility is used. 
        /// If no context was specified, then the general help is shown.
        /// If a context is provided, then this is invoked.
        /// </remarks>
        private void OnHelpCommand(HelpCommandParameter parameter)
        {
            if (helpWrapper == null)
            {
                try
                {
                    // If resolution fails, the failure is logged, no help is shown, and the field
                    // stays null. The next Help command tries to resolve again.
                    helpWrapper = Container.Resolve<IHelpWrapper>();
                }
                catch (ResolutionFailedException ex)
                {
                    this.GetLogger().Log(RalsatraLogCategory.Setup, ex);
                    // The parameter may be null here, so its fields are read through null checks.
                    this.GetLogger().Log(RalsatraLogLevel.Error, RalsatraLogCategory.Setup, new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.ViewModelBase_HelpCalled_NoWrapper_msg, DisplayName, parameter == null ? null : parameter.HelpEntry, parameter == null ? null : parameter.GlobalContext));
                    return;
                }
            }

            // A specific topic is shown only when both GlobalContext and HelpEntry are non-blank.
            // If either is null, empty or whitespace, the general help is shown.
            if( (parameter == null) || ( string.IsNullOrWhiteSpace( parameter.GlobalContext ) || string.IsNullOrWhiteSpace( parameter.HelpEntry ) ) )
            {
                helpWrapper.ShowHelp();                
            }
            else
            {
                helpWrapper.ShowHelpTopic( parameter.GlobalContext, parameter.HelpEntry );
            }
        }

        /// <summary>
        /// Has validation error(s).
        /// </summary>
        /// <returns>True if there are any validation errors. False otherwise.</returns>
        protected bool HasViewValidationError()
        {
            return errors.Count > 0;
        }

        /// <summary>
        /// True if there are no validation error.
        /// </summary>
        /// <returns>True if there are no validation errors. False otherwise.</returns>
        protected bool IsViewValid()
        {
            return !HasViewValidationError();
        }

        /// <summary>
        /// Request from ViewModel for binding source update.
        /// </summary>
        public void FlushDataBinding()
        {
            // Subscribers, normally the view, push pending binding values into the viewmodel when
            // this event is raised.
            OnForceDataBindingSourceUpdate();
        }

        /// <summary>
        /// Fires the ForceDataBindingSourceUpdate event if there are subscribers.
        /// </summary>
        private void OnForceDataBindingSourceUpdate()
        {
            if (ForceDataBindingSourceUpdate != null)
            {
                // With no subscribers nothing is raised, and the request is dropped silently.
                ForceDataBindingSourceUpdate(this, new EventArgs());
            }
        }

        /// <summary>
        /// Adds an entry to the internal dictionary of validation errrors.
        /// </summary>
        /// <param name="viewValidationError">A structured reprsentative of a validation error.</param>
        public void AddViewValidationError(ViewValidationError viewValidationError)
        {
            bool previous = HasViewValidationError();

            // The indexer replaces an existing error with the same key and does not throw on a
            // duplicate. Notifications are raised only when the error set goes from empty to
            // non-empty. For example, going from 0 to 1 errors notifies, but going from 1 to 2, or
            // replacing key "a", does not.
            errors[viewValidationError.Key] = viewValidationError;

            if (previous != HasViewValidationError())
            {
                // Commands are re-evaluated before the subclass hooks run, so the hooks already
                // see updated CanExecute states.
                ReevaluateCommandsCanExecute();
                OnViewValidationErrorAdded();
                OnViewValidationErrorChanged();
            }
        }

        /// <summary>
        ///  Removes a validation error from the internal dicitionary
        /// </summary>
        /// <param name="viewValidationError">A structured reprsentative of a validation error.</param>
        public void RemoveViewValidationError(ViewValidationError viewValidationError)
        {
            bool previous = HasViewValidationError();

            // Removing a key that is not present does nothing. Notifications fire only when the
            // last error goes away, that is, when the count goes from 1 to 0.
            if (errors.ContainsKey(viewValidationError.Key))
            {
                errors.Remove(viewValidationError.Key);
            }

            if (previous != HasViewValidationError())
            {
                ReevaluateCommandsCanExecute();
                OnViewValidationErrorRemoved();
                OnViewValidationErrorChanged();
            }
        }

        /// <summary>
        /// Method used internally when the user adds a validation error.
        /// </summary>
        protected virtual void OnViewValidationErrorAdded()
        {
        }

        /// <summary>
        /// Method used internally when the user removes a validation error.
        /// </summary>
        protected virtual void OnViewValidationErrorRemoved()
        {
        }

        /// <summary>
        /// Method is used internaly when validation state changes.
        /// </summary>
        protected virtual void OnViewValidationErrorChanged()
        {
        }

        /// <summary>
        /// Raised when the ViewModel requests an update of the data binding sources.
        /// </summary>
        public event EventHandler ForceDataBindingSourceUpdate;

        /// <summary>
        /// Custom validation can be activated by a derived class with this method.
        /// </summary>
        /// <returns>Indicater whether validation is active.</returns>
        protected override bool IsValidationActive()
        {
            // Returning false switches off ValidationBase validation. Derived classes override
            // this method to switch it on.
            return false;
        }

        /// <summary>
        /// Local dispose method for automatic implementation of a cleanup state.
        /// If the viewmodel is active, its deactivated, released and disposed.
        /// If the viewmodel is prepared, its released and disposed.
        /// If the viewmodel is created, its disposed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063", Justification = "OL: Dispose(true) is implicetely called by the state machine. CodeAnalysis cannot detect this.")]
        public void Dispose()
        {
            // Deactivate, release and then dispose if viewmodel is active...
            if (State == ViewModelState.Active)
            {
                // The triggers are fired in lifecycle order because each one is permitted only
                // from the state the previous one leaves behind. For example, Release is not
                // permitted from Active. In any state this method does not handle, it fires no
                // trigger, so a second Dispose call does nothing; the only call it makes then is
                // GC.SuppressFinalize.
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Deactivate);
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Release);
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Dispose);
            }
            else if (State == ViewModelState.Prepared)
            {
                // From Prepared, Release runs OnRelease, which removes the view and runs the
                // deregister actions, before Dispose is fired.
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Release);
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Dispose);
            }
            else if (State == ViewModelState.Created)
            {
                stateMachineViewModelState.Fire(ViewModelStateTrigger.Dispose);
            }

            // Once the managed path has run, the finalizer is not needed. After this call
            // Dispose(false) and OnDisposeUnmanagedResourcesOnly do not run for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is called by the view when the view is (fully) loaded.
        /// </summary>
        public void ViewLoaded()
        {
            OnViewLoaded();
        }

        /// <summary>
        /// Hook for handling the loaded event from the view.
        /// </summary>
        protected virtual void OnViewLoaded()
        {
        }

        /// <summary>
        /// The event to request a visual focus onto a view element that is bound to the specified command.
        /// </summary>
        public event EventHandler<FocusForBoundCommandRequestedEventArgs> FocusForBoundCommandRequested;

        /// <summary>
        /// Request a visual focus onto a view element that is bound to the specified command.
        /// </summary>
        /// <param name="command">The command that must be bound to the view element that should receive the focus.</param>
        protected void RequestFocusForBoundCommand(ICommand command)
        {
            EventHandler<FocusForBoundCommandRequestedEventArgs> temp = FocusForBoundCommandRequested;
            if (temp != null)
            {
                // Nothing happens if no view has subscribed. The command is passed on so the view
                // can find the element bound to it.
                temp(this, new FocusForBoundCommandRequestedEventArgs(command));
            }
        }

        /// <summary>
        /// The event to request the commit of pending user changes in the user interface.
        /// </summary>
        public event EventHandler CommitPendingChangesRequested;

        /// <summary>
        /// Request a commit of pending user changes in the user interface.
        /// </summary>
        protected void RequestCommitPendingChanges()
        {
            EventHandler temp = CommitPendingChangesRequested;
            if (temp != null)
            {
                // Also raised by OnBeforeDeactivate during every deactivation.
                temp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The internal version of the dispose method, giving some callback.
        /// </summary>
        private void OnPrepareDisposeInternally()
        {
            // This is why we are overriding "Dispose(bool disposing)", FYI
            Dispose(true);
        }

        /// <summary>
        /// Under "regular" circumstances the ViewModel is disposed(true) to release resources.
        /// </summary>
        /// <param name="disposing">The value is true if the object is being disposed, false if the object is being finalized.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes Dispose(bool) run its body at most once, whether it is reached
            // through the state machine or through the finalizer.
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose subclass object instances
                    OnDispose();
                }
                else
                {
                    // When called from the finalizer only the unmanaged hook runs, and OnDispose
                    // is skipped. Other managed objects may already have been finalized by that
                    // point.
                    OnDisposeUnmanagedResourcesOnly();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Dispose unmanaged resources.
        /// </summary>
        protected virtual void OnDisposeUnmanagedResourcesOnly()
        {
        }

        /// <summary>
        /// Finalizer (called by the CLR)
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303",
            Justification = "OL: This method is just used in DEBUG builds. Localization is not required."
            )]
        [SuppressMessage("Microsoft.Design", "CA1063",
             Justification = "Dispose(false) is immediately called in release builds. For debug builds a message with the finalized object is written first")]
        ~ViewModelBase()
        {
            // Because Dispose(false) is passed, subclasses see only
            // OnDisposeUnmanagedResourcesOnly when the object is finalized.
            Dispose(false);
        }

        /// <summary>
        /// The DeregisterAction allows bundled storage of cleanup actions. 
        /// For example, EventInformation objects can be cleanly removed and properly deregistered from the event router.
        /// Each action is bound to a source object, so that narrowing disposal can be achieved.
        /// </summary>
        /// <param name="deregisterSource">The identifier for the cleanup.</param>
        /// <param name="deregisterAction">The action to take.</param>
        public void AddDeregisterAction(Object deregisterSource, Action deregisterAction)
        {
            // Dictionary.Add throws if the source is null, or if an action is already registered
            // for the same source. Each source therefore owns exactly one action until that action
            // is removed or run by OnRelease.
            localActions.Add(deregisterSource, deregisterAction);
        }
        /// <summary>
        /// Remove the DeregisterAction associated with a deregisterSource.
        /// </summary>
        /// <param name="deregisterSource">The identifier for the cleanup.</param>
        /// <returns>Success of the operation.</returns>
        public bool RemoveDeregisterAction(Object deregisterSource)
        {
            // Returns false, without throwing, when no action was registered for the source.
            return localActions.Remove(deregisterSource);
        }

        /// <summary>
        /// The arguments of a Prepare call, used when the state machine enters the "Preparing" state.
        /// </summary>
        private class PrepareTriggerArguments
        {
            /// <summary>
            /// The fields mirror the three Prepare parameters. RegionName may be null and
            /// CreateScopedRegion defaults to false.
            /// </summary>
            public IRegionManager RegionManager { get; set; }

            public string RegionName { get; set; }

            public bool CreateScopedRegion { get; set; }
        }
    }
}
