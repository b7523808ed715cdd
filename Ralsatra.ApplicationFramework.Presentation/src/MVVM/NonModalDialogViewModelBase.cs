/*
 * Shows a dialog without blocking: Show prepares it into DialogRegionName, using the
 * ScopedRegionManager already set when there is one and the container's region manager otherwise,
 * then activates it and returns. Closing deactivates and releases the dialog and then raises
 * Closed.
 */
using System;
using System.Globalization;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Resources;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Base class for all non-modal dialogs.
    /// </summary>
    public abstract class NonModalDialogViewModelBase : DialogViewModelBase
    {
        public event EventHandler<EventArgs> Closed;


        protected NonModalDialogViewModelBase(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// Show a non-modal dialog
        /// </summary>
        public void Show()
        {
            if (ScopedRegionManager == null)
            {
                var regionManager = Container.Resolve<IRegionManager>();

                Prepare(regionManager, DialogRegionName);
            }
            else
            {
                Prepare(ScopedRegionManager, DialogRegionName);
            }

            Activate();
        }

        /// <summary>
        /// Subclasses override this to place the dialog in another region; by default it is
        /// DefaultRegionName.
        /// </summary>
        protected virtual string DialogRegionName
        {
            get { return DefaultRegionName; }
        }

        protected override void OnDialogClosed()
        {
            if (State != ViewModelState.Active)
            {
                throw new InvalidOperationException(StringFormatter.Format( CultureInfo.InvariantCulture,
                                                                            TechnicalMessages.NonModalDialogViewModelBase_InvalidCallToCloseDialogException ));
            }

            Deactivate();
            Release();

            // Raised only after deactivation and release have both finished.
            RaiseClosedEvent();
        }

        private void RaiseClosedEvent()
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a NullReferenceException.
            var handler = Closed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
