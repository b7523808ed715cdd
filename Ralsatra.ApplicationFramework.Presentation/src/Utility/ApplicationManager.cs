namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Regions;
	using Microsoft.Practices.Unity;
	using Ralsatra.ApplicationFramework.Foundation.AuditTrailLogging;
	using Ralsatra.ApplicationFramework.Foundation.Security;
	using Ralsatra.ApplicationFramework.Internationalization;
	using Ralsatra.ApplicationFramework.Presentation.Dialogs;
	using Ralsatra.ApplicationFramework.Presentation.Events;
	using Ralsatra.ApplicationFramework.Presentation.MVVM;
	using static Ralsatra.ApplicationFramework.Presentation.Resources.LogMessages;

	/// <summary>
	/// The Application Manager class is used to shutdown the application.
	/// </summary>
	public class ApplicationManager : IApplicationManager
	{
		/// <summary>
		/// The container
		/// </summary>
		private readonly IUnityContainer Container;

		/// <summary>
		/// The event aggregator.
		/// </summary>
		private readonly IEventAggregator PrismEventAggregator;

		/// <summary>
		/// The session controller.
		/// </summary>
		private readonly ISessionController SessionController;

		/// <summary>
		/// Acts as a re-entrancy guard for CloseApplication, not as a dispose flag; it is set while
		/// a shutdown attempt runs and reset on every path that does not end in Shutdown.
		/// </summary>
		private bool disposedValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationManager"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="sessionController">The session controller.</param>
		public ApplicationManager(IUnityContainer container, IEventAggregator eventAggregator, ISessionController sessionController)
		{
			this.Container = container;
			this.PrismEventAggregator = eventAggregator;
			this.SessionController = sessionController;
		}

		/// <summary>
		/// Closes the application.
		/// </summary>
		public void CloseApplication()
		{
			if (!this.disposedValue)
			{
				// Set before any dialog is shown so that a second close request raised while a
				// dialog is open does nothing.
				this.disposedValue = true;

				PreviewApplicationShutdownEventArgs previewApplicationShutdownEventArgs = new PreviewApplicationShutdownEventArgs();
				// Subscribers may veto the exit by setting IsCanceled and a CancelReason on the
				// shared args; the check below only sees vetoes set synchronously during Publish.
				this.PrismEventAggregator.GetEvent<PreviewApplicationShutdownEvent>().Publish(previewApplicationShutdownEventArgs);
				if (previewApplicationShutdownEventArgs.IsCanceled)
				{
					IErrorDialogViewModel errorDialogViewModel = this.Container.Resolve<IErrorDialogViewModel>();
					errorDialogViewModel.ShowError(previewApplicationShutdownEventArgs.CancelReason, Resources.Labels.ExitApplication_CannotExitAtTheMoment_Header_lbl, true);

					// Clear the guard so the user can try to exit again once the veto no longer
					// applies.
					this.disposedValue = false;
					return;
				}

				// A locked session blocks exit before any confirmation is offered, even when
				// nothing is unsaved.
				if (this.SessionController.IsSessionLocked)
				{
					IInformationDialogViewModel informationDialogViewModel = this.Container.Resolve<IInformationDialogViewModel>();
					informationDialogViewModel.ShowInformation(new FixedValueRalsatraMessage(Resources.Labels.ExitApplication_Session_Locked_ConfirmationDialog_Body_lbl), Resources.Labels.ExitApplication_CannotExitAtTheMoment_Header_lbl, true);
					this.disposedValue = false;
					return;
				}

				FixedValueRalsatraMessage message = new FixedValueRalsatraMessage(Resources.Labels.ExitApplication_ConfirmationDialog_Body_lbl);

				// Open popups only block exit while a session is active; with no session the user
				// goes straight to confirmation.
				if (this.SessionController.IsSessionActive && this.IsOneOrMoreModalDialogActive())
				{
					IInformationDialogViewModel informationDialogViewModel = this.Container.Resolve<IInformationDialogViewModel>();
					informationDialogViewModel.ShowInformation(new FixedValueRalsatraMessage(Resources.Labels.ExitApplication_PopUp_Open_ConfirmationDialog_Body_lbl), Resources.Labels.ExitApplication_CannotExitAtTheMoment_Header_lbl);
					this.disposedValue = false;
					return;
				}

				MessageBoxResult messageBoxResult = MessageBoxResult.None;
				// The unsaved check publishes PersistenceCheckEvent, and it is published again on
				// the next line, so subscribers are asked twice and the list passed to the dialog
				// is the second result.
				if (this.GetUnsavedDialogs().Count > 0)
				{
					IUnsavedDataViewModel dialog = this.Container.Resolve<IUnsavedDataViewModel>();
					messageBoxResult = dialog.ShowDialog(this.GetUnsavedDialogs(), UnsavedChangesCaller.Exit);
				}
				else
				{
					IConfirmationDialogViewModel dialog = this.Container.Resolve<IConfirmationDialogViewModel>();
					messageBoxResult = dialog.ShowConfirmation(message, Resources.Labels.ExitApplication_ConfirmationDialog_Header_lbl);
				}

				// Only OK proceeds; None, Cancel or any other result resets the guard.
				this.ExecuteApplicationShutDown(messageBoxResult);
			}
		}

		/// <summary>
		/// Executes the application shut down.
		/// </summary>
		/// <param name="result">The message box result.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "TB: All other exceptions are handled the same way.")]
		private void ExecuteApplicationShutDown(MessageBoxResult result)
		{
			if (result == MessageBoxResult.OK)
			{
				try
				{
					if (this.SessionController.IsSessionActive)
					{
						// Audit the logoff before Shutdown so the audit entry is written while the
						// session and container are still available.
						string currentUser = this.SessionController.CurrentSession.CurrentUser.UserName;
						IAuditTrailLogger audit = this.Container.Resolve<IAuditTrailLogger>();
						audit.LogSessionChanges(currentUser, new RalsatraMessage(MessageKeys.Session_Logoff_adt, currentUser));
					}
				}
				catch (Exception)
				{
					// If auditing fails the guard is cleared and the exception propagates, so the
					// application stays open and a later exit can be retried.
					this.disposedValue = false;
					throw;
				}

				System.Windows.Application.Current.Shutdown();
			}
			else
			{
				this.disposedValue = false;
			}
		}

		/// <summary>
		/// Gets the unsaved dialogs.
		/// </summary>
		/// <returns>A list of unsaved dialogs</returns>
		public List<string> GetUnsavedDialogs()
		{
			PersistenceCheckEventArgs persistenceCheckEventArgs = new PersistenceCheckEventArgs();
			PrismEventAggregator.GetEvent<PersistenceCheckEvent>().Publish(persistenceCheckEventArgs);

			return persistenceCheckEventArgs.UnsavedDialogList;
		}

		/// <summary>
		/// Checks whether a run is in progress.
		/// </summary>
		/// <returns>True if a run is in progress, otherwise false.</returns>
		public bool IsRunInProgress()
		{
			RunRogressCheckEventArgs runRogressCheckEventArgs = new RunRogressCheckEventArgs();
			PrismEventAggregator.GetEvent<RunRogressCheckEvent>().Publish(runRogressCheckEventArgs);

			return runRogressCheckEventArgs.IsRunInProgress;
		}

		/// <summary>
		/// Determines whether there are any modal dialogs open.
		/// </summary>
		/// <returns>true if there are modal dialogs open else false if there aren't any modal dialogs open</returns>
		private bool IsOneOrMoreModalDialogActive()
		{
			IRegionManager regionManager = this.Container.Resolve<IRegionManager>();
			// Any active view in the root region counts as an open modal dialog.
			return regionManager.Regions[RegionNames.RootRegion].ActiveViews.Count() > 0;
		}
	}
}
