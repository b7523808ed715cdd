/*
 * Supplies a preview for the environment held by the host environment view model. That environment
 * is read through a helper that casts it to SimpleIconSetApplicationEnvironment. The IconBitmap
 * property picks one of that environment's three icon URIs from its enabled and active state. When
 * the host's state changes, the view model raises a change notification for IconBitmap, so
 * bindings read the icon again.
 */
using System;
using System.Windows.Media;

using Microsoft.Practices.Unity;

using Ralsatra.ApplicationFramework.Presentation.Environments;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// Default environment preview view model.
    /// </summary>
    public class DefaultEnvironmentPreviewViewModel : EnvironmentPreviewViewModelBase, IDefaultEnvironmentPreviewViewModel
    {
        #region Construction
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Unity container.</param>
        public DefaultEnvironmentPreviewViewModel(IUnityContainer container)
            : base(container)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Icon bitmap of the environment.
        /// </summary>
        public ImageSource IconBitmap
        {
            // A new BitmapImage is created on each read; nothing is cached.
            get
            {
                // Environment is null whenever there is no host view model, so no icon is shown
                // then.
                if (Environment == null)
                    return null;

                // The disabled check comes first, so an environment that is both disabled and
                // active shows the disabled icon.
                if (!IsEnvironmentEnabled)
                    return new System.Windows.Media.Imaging.BitmapImage(GetDefaultEnvironment().DisabledIconUri);
                if (IsEnvironmentActive)
                    return new System.Windows.Media.Imaging.BitmapImage(GetDefaultEnvironment().ActiveIconUri);
                // The environment is enabled and not active.
                return new System.Windows.Media.Imaging.BitmapImage(GetDefaultEnvironment().EnabledIconUri);
            }
        }

        /// <summary>
        /// Overriden Environment real property.
        /// </summary>
        public override ApplicationEnvironment Environment
        {
            // Replaces the base environment with the host's one, so the preview always follows the
            // host.
            get
            {
                return GetDefaultEnvironment();
            }
        }
        /// <summary>
        /// Handles host environment image virtual method.
        /// </summary>
        protected override void OnHostEnvironmentStateChanged()
        {
            base.OnHostEnvironmentStateChanged();
            // IconBitmap is computed and has no setter, so its change must be announced here.
            OnPropertyChanged("IconBitmap");
        }

        #endregion

        #region Local helper methods
        /// <summary>
        /// Returns null without a host; the explicit cast throws InvalidCastException if the host's
        /// environment is of another type.
        /// </summary>
        SimpleIconSetApplicationEnvironment GetDefaultEnvironment()
        {
            if (HostEnvironmentViewModel != null)
            {
                return (SimpleIconSetApplicationEnvironment)HostEnvironmentViewModel.ApplicationEnvironment;
            }
            return null;
        }
        #endregion
   }
}
