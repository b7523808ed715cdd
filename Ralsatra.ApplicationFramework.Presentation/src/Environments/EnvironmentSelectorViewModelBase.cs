using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Ralsatra.ApplicationFramework.Internationalization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    /// <summary>
    /// Keeps one child viewmodel per registered environment under the "Environments" region and
    /// mirrors every later registry change into that set.
    /// </summary>
    public abstract class EnvironmentSelectorViewModelBase : TabControllerViewModelBase
    {
        #region Member Variables
        /// <summary>
        /// Stores the dictionary with key -> viewModel instance.
        /// This speeds up the lookups when activating environments by key.
        /// </summary>
        private readonly Dictionary<string, IViewModel> registeredEnvironmentViewModelsByKey;

        /// <summary>
        /// Stores a reference to the global application environment registry.
        /// Injected via dependency injection from unity.
        /// </summary>
        private readonly IEnvironmentRegistry environmentRegistry;
        #endregion Member Variables

        #region CTors
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="container">Instance of IUnityContainer</param>
        /// <param name="environmentRegistry">Instance of IEnvironmentRegistry</param>
        protected EnvironmentSelectorViewModelBase(IUnityContainer container, IEnvironmentRegistry environmentRegistry)
            : base(container)
        {
            // Saving some references
            this.registeredEnvironmentViewModelsByKey = new Dictionary<string, IViewModel>();
            // The registry subscription is made in RegisterChildViewModels and released in
            // OnRelease, so this reference must stay valid for the whole lifetime of the selector.
            this.environmentRegistry = environmentRegistry;

            // Initializing some commands
            DisplayName = "Environments";
            // The command takes the environment viewmodel itself as parameter, as bound from the
            // selector UI.
            SelectEnvironmentCommand = new RalsatraParameterCommand<IEnvironmentViewModel>(this, OnSelectEnvironmentCommand, OnSelectEnvironmentCommandCanExecute);
        }
        #endregion CTors

        #region Commands
        /// <summary>
        /// Gets the SelectEnvironmentCommand.
        /// This command activates an environment selected in the UI.
        /// </summary>
        public RalsatraParameterCommand<IEnvironmentViewModel> SelectEnvironmentCommand { get; private set; }

        private void OnSelectEnvironmentCommand(IEnvironmentViewModel viewModel)
        {
            using (new WaitCursorBlock())
            {
                // This should be unreachable
                if (!viewModel.UserCanActivate)
                {
                    // Activation is refused for an environment the user may not activate; the
                    // command reports such entries as not executable, so the UI disables them.
                    throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture,
                        TechnicalMessages.EnvironmentSelectorViewModelBase_UserIsNotAllowedToActivateEnvironmentException));
                }
                // Activating the environment
                SetActiveViewModel("Environments", viewModel);
                // Update commands
                ReevaluateCommandsCanExecute();
            }
        }
        /// <summary>
        /// Executable only for an environment the user is allowed to activate.
        /// </summary>
        private bool OnSelectEnvironmentCommandCanExecute(IEnvironmentViewModel viewModel)
        {
            return viewModel != null && viewModel.UserCanActivate;
        }
        #endregion Commands
        #region TabControllerViewModelBase
        /// <summary>
        /// Reevaluates all commands
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            SelectEnvironmentCommand.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Ensures all viewmodel objects are registered as child viewmodels.
        /// </summary>
        protected override void RegisterChildViewModels()
        {
            // Existing environments are loaded before subscribing, so none is added twice by an
            // event raised during the initial enumeration.
            RegisterAllViewModelsFromEnvironmentRegistry();

            // Connecting a event to the registry to dynamically change available environments.
            environmentRegistry.EnvironmentsChanged += EnvironmentRegistry_EnvironmentsChanged;
        }
        private void RegisterAllViewModelsFromEnvironmentRegistry()
        {
            // Instantiating environments and generating dictionary
            foreach (ApplicationEnvironment environment in environmentRegistry.RegisteredEnvironments)
            {
                // Instantiate viewmodel object from mapping
                IEnvironmentViewModel viewModel = (IEnvironmentViewModel)Container.Resolve(environment.ViewModelType);
                // Give link to the application environment.
                viewModel.ApplicationEnvironment = environment;
                // Dictionary.Add throws on a duplicate EnvironmentKey, so two registered
                // environments sharing a key stop registration partway through.
                registeredEnvironmentViewModelsByKey.Add(environment.EnvironmentKey, viewModel);
                // Register as child viewmodel
                AddChildViewModel("Environments", viewModel);
            }
        }

        /// <summary>
        /// Ensures reception of environment navigation requests.
        /// </summary>
        protected override void OnActivate()
        {
            // The subscription lives only while the selector is active; requests that arrive while
            // it is inactive are not received.
            base.OnActivate();

            Container.Resolve<IEventAggregator>()
                .GetEvent<EnvironmentNavigationRequestEvent>()
                .Subscribe(OnEnvironmentNavigationRequest);
        }

        /// <summary>
        /// Ensures reception of environment navigation requests.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Unsubscribe before the base deactivation so no navigation request is handled while
            // the selector is being torn down.
            Container.Resolve<IEventAggregator>()
                .GetEvent<EnvironmentNavigationRequestEvent>()
                .Unsubscribe(OnEnvironmentNavigationRequest);

            base.OnDeactivate();
        }

        /// <summary>
        /// Handles arriving environment activation requests.
        /// </summary>
        private void OnEnvironmentNavigationRequest(EnvironmentNavigationRequestEventArgs obj)
        {
            // An unknown key throws KeyNotFoundException from inside the event handler, which
            // reaches whoever published the request.
            ActivateEnvironmentByKey(obj.EnvironmentKey);
        }

        /// <summary>
        /// Release event connection.
        /// </summary>
        protected override void OnRelease()
        {
            // The registry outlives this selector, so the handler must be detached or the registry
            // keeps the selector reachable.
            base.OnRelease();

            // Disconnect from the environment registry, otherwise memory leak will occur
            environmentRegistry.EnvironmentsChanged -= EnvironmentRegistry_EnvironmentsChanged;
        }

        /// <summary>
        /// Ensures no environment is activated per default.
        /// This will be done by the login viewmodel.
        /// </summary>
        protected override bool ActivateFirstTabPerDefault
        {
            // Returning false leaves the selector with no active environment after startup until
            // one is activated by key or by the command.
            get { return false; }
        }
        /// <summary>
        /// Adapts the current viewmodels to the new list of environmentViewModels
        /// </summary>
        private void EnvironmentRegistry_EnvironmentsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Null item lists are replaced by empty sequences, so a Reset, which carries no items,
            // can pass through the same code.
            var newItems = e.NewItems != null ? e.NewItems.Cast<ApplicationEnvironment>() : Enumerable.Empty<ApplicationEnvironment>();
            var oldItems = e.OldItems != null ? e.OldItems.Cast<ApplicationEnvironment>() : Enumerable.Empty<ApplicationEnvironment>();
            switch (e.Action)
            {
                // Unlike the initial registration, viewmodels added later are prepared here
                // against the scoped region manager.
                case NotifyCollectionChangedAction.Add:
                // Running through all new environments creating viewmodels for each
                foreach (ApplicationEnvironment newEnvironment in newItems)
                {
                    // Instantiate viewmodel object from mapping
                    IEnvironmentViewModel viewModel = (IEnvironmentViewModel)Container.Resolve(newEnvironment.ViewModelType);
                    // Give link to the application environment.
                    viewModel.ApplicationEnvironment = newEnvironment;
                    // Preparing the viewmodel.
                    viewModel.Prepare(ScopedRegionManager, "Environments", true);
                    // A key already present throws here, after the viewmodel was resolved and
                    // prepared but before it is added as a child.
                    registeredEnvironmentViewModelsByKey.Add(newEnvironment.EnvironmentKey, viewModel);
                    // Adding the environment to the list of available environments.
                    AddChildViewModel("Environments", viewModel);
                }
                break;
                case NotifyCollectionChangedAction.Remove:
                    // Running through removed environments and shut down required viewmodels
                    foreach (ApplicationEnvironment oldEnvironment in oldItems)
                    {
                        // Locate the viewmodel in our collections, to remove it
                        IEnvironmentViewModel vm = GetAllRegisteredViewModels("Environments").Cast<IEnvironmentViewModel>().First(candidate =>
                                        candidate.ApplicationEnvironment.EnvironmentKey == oldEnvironment.EnvironmentKey);
                        // Remove corresponding viewmodels automatically
                        registeredEnvironmentViewModelsByKey.Remove(oldEnvironment.EnvironmentKey);
                        // The child viewmodel is found by EnvironmentKey rather than by reference;
                        // First throws if no child has that key.
                        RemoveChildViewModel("Environments", vm);
                    }
                    break;
                // Reset rebuilds everything from the registry's current contents instead of
                // trusting the event's item lists.
                case NotifyCollectionChangedAction.Reset:
                    // This may be a new list of available environments
                    // Remove old viewmodels
                    foreach (IViewModel vm in GetAllRegisteredViewModels("Environments").ToList())
                    {
                        // The children are copied with ToList first because removing them while
                        // enumerating the live list would fail.
                        RemoveChildViewModel("Environments", vm);
                    }
                    // The key map is cleared before re-registering, otherwise Add would throw on
                    // the keys that are still registered.
                    registeredEnvironmentViewModelsByKey.Clear();
                    // Set new environments
                    RegisterAllViewModelsFromEnvironmentRegistry();
                    break;
                // Replace and Move have no mapping onto the child viewmodels and are rejected
                // rather than leaving the key map out of step.
                case NotifyCollectionChangedAction.Replace:
                    throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture,
                        TechnicalMessages.EnvironmentSelectorViewModelBase_EnvironmentReplaceNotSupportedException));
                case NotifyCollectionChangedAction.Move:
                    throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture,
                        TechnicalMessages.EnvironmentSelectorViewModelBase_EnvironmentMoveNotSupportedException));
                default:
                    throw new InvalidOperationException(StringFormatter.Format(CultureInfo.InvariantCulture,
                        TechnicalMessages.EnvironmentSelectorViewModelBase_UnexpectedCollectionChangeActionException));
            }
            // Alert derived classes
            OnEnvironmentViewModelsCollectionChanged();
        }
        #endregion TabControllerViewModelBase
        #region Public Methods
        /// <summary>
        /// Activates an environment by key.
        /// Providing this key will keep the class independent of the environments assemblies.
        /// </summary>
        /// <param name="environmentKey">The key of the environment to activate.</param>
        public void ActivateEnvironmentByKey(string environmentKey)
        {
            // Checked explicitly so the exception message names the missing key.
            if (!registeredEnvironmentViewModelsByKey.ContainsKey(environmentKey))
            {
                throw new KeyNotFoundException(StringFormatter.Format(CultureInfo.InvariantCulture,
                    TechnicalMessages.EnvironmentSelectorViewModelBase_ActivateEnvironmentByKey_KeyNotFoundException, environmentKey));
            }
            // Look up the environment with the given key
            var newVm = registeredEnvironmentViewModelsByKey[environmentKey];
            // Setting the new active viewModel
            SetActiveViewModel("Environments", newVm);
            // Reevaluate State of commands
            ReevaluateCommandsCanExecute();
        }
        #endregion Public Methods
        #region Protected Methods
        /// <summary>
        /// Called when the environment viewmodels collection is changed.
        /// </summary>
        protected abstract void OnEnvironmentViewModelsCollectionChanged();
        #endregion Protected Methods
    }
}
