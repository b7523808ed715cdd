using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    /// <summary>
    /// Basis class for the viewmodel for the environment environment preview.
    /// Adds the IsActive property of the host environment.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "OL: The IDisposable interface is implemented in the base class.")]
    public abstract class EnvironmentPreviewViewModelBase : ViewModelBase, IEnvironmentPreviewViewModel
    {
        #region Public Properties
        /// <summary>
        /// The application environment the preview belongs to 
        /// </summary>
        public abstract ApplicationEnvironment Environment { get; }
        #endregion Public Properties
        #region CTors
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="container">Instance of IUnityContainer</param>
        protected EnvironmentPreviewViewModelBase(IUnityContainer container) : base(container)
        {
        }
        #endregion CTors
        #region Public Properties
        /// <summary>
        /// The preview listens to PropertyChanged on this host, so the setter must be the only
        /// place the field changes; assigning it directly would leave the handler attached to the
        /// old host.
        /// </summary>
        private IEnvironmentViewModel hostEnvironment;
        /// <summary>
        /// Gets or sets the host environment.
        /// </summary>
        public IEnvironmentViewModel HostEnvironmentViewModel
        {
            get
            {
                return hostEnvironment;
            }
            set
            {
                if (hostEnvironment != value)
                {
                    // Unsubscribe from the previous host before replacing it, otherwise the old
                    // host keeps this preview alive and keeps raising its change notifications
                    // here.
                    if (hostEnvironment != null)
                    {
                        hostEnvironment.PropertyChanged -= HostEnvironment_PropertyChanged;
                    }
                    hostEnvironment = value;
                    if (hostEnvironment != null)
                    {
                        hostEnvironment.PropertyChanged += HostEnvironment_PropertyChanged;
                    }
                    // IsEnvironmentActive and IsEnvironmentEnabled may also have changed with the
                    // new host, so they are raised together with HostEnvironmentViewModel.
                    OnPropertyChanged("HostEnvironmentViewModel");
                    OnPropertyChanged("IsEnvironmentActive");
                    OnPropertyChanged("IsEnvironmentEnabled");
                }
            }
        }

        /// <summary>
        /// Gets if the host environment is active
        /// </summary>
        public bool IsEnvironmentActive
        {
            get
            {
                // With no host attached the preview reports inactive rather than failing, so a
                // tile can be bound before its host is set.
                return hostEnvironment == null ? false : hostEnvironment.IsActive;
            }
        }

        /// <summary>
        /// Gets if the environment can be enabled
        /// </summary>
        public bool IsEnvironmentEnabled
        {
            get
            {
                // With no host attached the preview reports it cannot be activated.
                return hostEnvironment == null ? false : hostEnvironment.UserCanActivate;
            }
        }

        #endregion Public Properties
        #region Event Handlers
        /// <summary>
        /// Called when the host environment state changed.
        /// </summary>
        protected virtual void OnHostEnvironmentStateChanged()
        {
        }
        /// <summary>
        /// Called when the host environment property is changed.
        /// </summary>
        private void HostEnvironment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsActive and UserCanActivate feed the two derived flags; other host property
            // changes are ignored so the tile does not refresh needlessly.
            if (e.PropertyName == PropertyHelper.GetPropertyName<IEnvironmentViewModel>(x => x.IsActive) ||
                e.PropertyName == PropertyHelper.GetPropertyName<IEnvironmentViewModel>(x => x.UserCanActivate))
            {
                // Both flags are raised together because either source property can change both
                // the active and the enabled appearance of the tile.
                OnPropertyChanged("IsEnvironmentActive");
                OnPropertyChanged("IsEnvironmentEnabled");
                // Derived classes are told after the bindings are notified, so they see the
                // updated flag values.
                OnHostEnvironmentStateChanged();
            }
        }
        #endregion Event Handlers
    }
}
