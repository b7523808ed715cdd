/*
 * Shows a dialog modally by running a nested dispatcher frame: ShowModal prepares the view model
 * in DefaultRegionName, activates it and blocks inside PushFrame until OnDialogClosed sets the
 * frame's Continue to false. Around the nested loop the wait cursor is switched off and restored,
 * and the component dispatcher is told that a modal state is in effect. Afterwards the dialog is
 * deactivated and released where its state allows, and DialogResult is returned.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Resources;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Base class for all modal dialogs.
    /// </summary>
    public abstract class ModalDialogViewModelBase : DialogViewModelBase
    {
        private readonly IDispatcher dispatcher;
        private readonly IComponentDispatcher componentDispatcher;
        /// <summary>
        /// Non-null only while ShowModal's nested loop runs; OnDialogClosed uses it to end that
        /// loop.
        /// </summary>
        private DispatcherFrame dispatcherFrame;

        protected ModalDialogViewModelBase(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher) : base(container)
        {
            this.dispatcher = dispatcher;
            this.componentDispatcher = componentDispatcher;
        }

        protected MessageBoxResult ShowModal()
        {
            var waitCursor = Container.Resolve<IWaitCursorEndpoint>();

            var regionManager = Container.Resolve<IRegionManager>();

            Prepare(regionManager, DefaultRegionName);
            Activate();

            // Remembered so that the wait cursor is turned back on only if it was on before the
            // dialog opened.
            bool waitCursorActive = waitCursor.IsWaitCursorEnabled;

            if (waitCursorActive)
            {
                waitCursor.ResetWaitCursor();
            }

            try
            {
                // Initializes a new nested message loop and causes the current thread to block until 
                // message loop has completed.
                componentDispatcher.PushModal();
                dispatcherFrame = new DispatcherFrame();
                // Returns only after Continue is set to false, which happens in OnDialogClosed,
                // reached through Close().
                dispatcher.PushFrame(dispatcherFrame);
            }
            finally
            {
                if (waitCursorActive)
                {
                    waitCursor.ShowWaitCursor();
                }

                componentDispatcher.PopModal();
                dispatcherFrame = null;

                // The finally block also runs when the loop ends with an exception; each step is
                // skipped when the current state does not allow it.
                if (CanDeactivate)
                {
                    Deactivate();
                }

                if (CanRelease)
                {
                    Release();
                }
            }

            return DialogResult;
        }

        protected override void OnDialogClosed()
        {
            // Closing is valid only while the dialog is active, that is, between Activate in
            // ShowModal and the cleanup after the loop.
            if (State != ViewModelState.Active)
            {
                throw new InvalidOperationException(StringFormatter.Format( CultureInfo.InvariantCulture,
                                                                            TechnicalMessages.ModalDialogViewModelBase_InvalidCallToCloseDialogException ) );      
            }

            if (dispatcherFrame != null)
            {
               dispatcherFrame.Continue = false;
            }
        }      
    }
}
