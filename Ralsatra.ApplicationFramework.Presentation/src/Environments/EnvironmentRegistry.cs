using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    /// <summary>
    /// Encapsulates the handling of the registered environments
    /// </summary>
    public class EnvironmentRegistry : IEnvironmentRegistry
    {
        #region CTors
        /// <summary>
        /// Ctor
        /// </summary>
        public EnvironmentRegistry()
        {
            // Instantiating the environemnts container
            environments = new ObservableCollection<ApplicationEnvironment>();
            // Connecting to the collection changed event of the container
            environments.CollectionChanged +=
                (sender, args) => OnEnvironmentsChanged(args);
        }
        #endregion CTors
        #region Member Vars
        /// <summary>
        /// The environments container
        /// </summary>
        private readonly ObservableCollection<ApplicationEnvironment> environments;
        #endregion Member Vars
        #region IEnvironmentRegistry
        /// <summary>
        /// Adds an Environment to the Registry
        /// </summary>
        public void AddEnvironment(ApplicationEnvironment applicationEnvironment)
        {
            // Guardings
            if (applicationEnvironment == null)
            {
                // Null is refused up front so the collection never holds a null entry that
                // selectors would later try to resolve a viewmodel type from.
                throw new ArgumentNullException("applicationEnvironment");
            }
            // Duplicates are checked with Contains, which uses the environment's equality;
            // registering the same environment twice is an error rather than a no-op.
            if (environments.Contains(applicationEnvironment))
            {
                throw new ArgumentException(
                        TechnicalMessages.EnvironmentRegistry_EnvironmentAlreadyRegisteredException, "applicationEnvironment");
            }
            // Adding the environment to the container
            environments.Add(applicationEnvironment);
        }

        /// <summary>
        /// Removes an Environment from the Registry
        /// </summary>
        public void RemoveEnvironment(ApplicationEnvironment applicationEnvironment)
        {
            // Guarding
            if (!environments.Contains(applicationEnvironment))
            {
                // Removing an environment that is not registered, including null, throws instead
                // of silently doing nothing, so callers learn of mismatched add and remove calls.
                throw new ArgumentException(
                    TechnicalMessages.EnvironmentRegistry_CannotRemoveUnknownRegistryException, "applicationEnvironment");
            }
            // Removing the environment from the container
            environments.Remove(applicationEnvironment);
        }

        /// <summary>
        /// Gets the enumeration of registered environments
        /// </summary>
        public IEnumerable<ApplicationEnvironment> RegisteredEnvironments
        {
            get
            {
                // The live collection is returned, so enumerating it while another caller adds or
                // removes an environment throws from the enumerator.
                return environments;
            }
        }

        /// <summary>
        /// IEnvironmentRegistry change event.
        /// </summary>
        public event NotifyCollectionChangedEventHandler EnvironmentsChanged;
        /// <summary>
        /// Raise the EnvironmentsChanged event.
        /// </summary>
        /// <param name="args">Event Args.</param>
        private void OnEnvironmentsChanged(NotifyCollectionChangedEventArgs args)
        {
            // Raised synchronously from the collection's own CollectionChanged, so subscribers run
            // inside Add and Remove and any exception they throw propagates to the caller of
            // AddEnvironment or RemoveEnvironment.
            if (EnvironmentsChanged != null)
            {
                EnvironmentsChanged(this, args);
            }
        }
        #endregion IEnvironmentRegistry
    }
}
