namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Infrastructure.Interfaces;
    using Xceed.Wpf.Controls;
    using Xceed.Wpf.DataGrid;

    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Miller", ApprovedOn = "2016-02-10")]
    public partial class SampleGroupsTableView : MitavikViewBase, ISampleGroupsTableView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleGroupsTableView"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        public SampleGroupsTableView(IUnityContainer container)
        {
            InitializeComponent();

            var updateExporterService = container.Resolve<IUpdateExporterService>();
            updateExporterService.UpdateClipboardExporter(this.SampleLayoutViewTargetTable);

            // These handlers handle end of edit with a return press, an edit with lose of focus and cancellation of the edit with ESC
            this.SampleLayoutViewTargetTable.LostFocus += this.SampleLayoutViewTargetTable_LostFocus;
            // Selection changes also commit, so an edit that is still open is not carried over to
            // another row.
            this.SampleLayoutViewTargetTable.SelectionChanged += this.SampleLayoutViewTargetTable_SelectionChanged;
            this.SampleLayoutViewTargetTable.PreviewKeyUp += this.SampleLayoutViewTargetTable_PreviewKeyUp;
        }

        /// <summary>
        /// Commits the changes if the return key is pressed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void SampleLayoutViewTargetTable_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.CommitPendingChanges();
            }

            // The key is left unhandled so the grid still processes Return itself, for example to
            // move to the next row.
            e.Handled = false;
        }

        /// <summary>
        /// Commits the changes if the editing TextBox lost the focus.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void SampleLayoutViewTargetTable_LostFocus(object sender, RoutedEventArgs e)
        {
            // LostFocus bubbles up from every child element. Only focus leaving the cell's editing
            // text box should end the edit, otherwise focus moves inside the grid would commit too
            // early.
            if (!(e.OriginalSource is AutoSelectTextBox))
            {
                return;
            }

            this.CommitPendingChanges();
        }

        /// <summary>
        /// Commits changes when selection changes.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void SampleLayoutViewTargetTable_SelectionChanged(object sender, DataGridSelectionChangedEventArgs args)
        {
            this.CommitPendingChanges();
        }

        /// <summary>
        /// Commits pending changes if the control is still in edit mode.
        /// </summary>
        private void CommitPendingChanges()
        {
            // Async call to be able to get focus for the new edit.
            if (this.SampleLayoutViewTargetTable.IsBeingEdited)
            {
                // EndEdit is queued rather than called directly, so the focus change that
                // triggered the commit finishes first and the newly focused cell can start its own
                // edit. IsBeingEdited is checked when the work is queued, not when it runs.
                this.Dispatcher.BeginInvoke(new System.Action(() => this.SampleLayoutViewTargetTable.CurrentContext.EndEdit()));
            }
        }

        /// <summary>
        /// Handles a commit changes call for this view.
        /// </summary>
        protected override void OnCommitPendingChanges()
        {
            base.OnCommitPendingChanges();
            // An external request to commit uses the same deferred path as the grid's own events.
            CommitPendingChanges();
        }

        /// <summary>
        /// This method is called when a new ViewModel has been assigned to this View.
        /// Use this method to register to any events in the ViewModel.
        /// </summary>
        /// <remarks>
        /// Make sure that you unregister for these events in the <see cref="OnReleaseAllViewModelHandlers" /> method.
        /// </remarks>
        /// <param name="newViewModel">
        /// The new view model.
        /// </param>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);

            // Only a SampleGroupsTableViewModel raises NewSampleGroupAdded. Other view model types
            // are ignored here and in the release method, so every subscription made here has a
            // matching unsubscribe.
            if (newViewModel is SampleGroupsTableViewModel viewModel)
            {
                viewModel.NewSampleGroupAdded += this.OnViewModel_NewSampleGroupAdded;
            }
        }

        /// <summary>
        /// This method is called when a "old" ViewModel has been replaced with a new one.
        /// Use this method to unregister from any events in the ViewModel that you
        /// registered to in the <see cref="OnAddAllViewModelHandlers" /> method.
        /// </summary>
        /// <param name="oldViewModel">
        /// The old view model.
        /// </param>
        protected override void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
        {
            base.OnReleaseAllViewModelHandlers(oldViewModel);

            if (oldViewModel is SampleGroupsTableViewModel viewModel)
            {
                viewModel.NewSampleGroupAdded -= this.OnViewModel_NewSampleGroupAdded;
            }
        }

        /// <summary>
        /// Gets called when a new sample group has been added.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The arguments.
        /// </param>
        private void OnViewModel_NewSampleGroupAdded(object sender, System.EventArgs e)
        {
            // The first column and the sender become the current cell before editing starts. The
            // sender is assumed to be the new group's row item.
            this.SampleLayoutViewTargetTable.CurrentColumn = this.SampleLayoutViewTargetTable.Columns[0];
            this.SampleLayoutViewTargetTable.CurrentItem = sender;
            this.SampleLayoutViewTargetTable.Focus();

            // execute the StartEdit command with a low priority
            // UI may focus on Filter Box before this event is called which would cancel the Edit.
            // This is basically rescheduling of the statement to the end of the queue.
            this.Dispatcher.BeginInvoke(
                new System.Action(() => this.SampleLayoutViewTargetTable.BeginEdit()),
                DispatcherPriority.Background);
        }

        /// <summary>
        /// Gets called when a cell edit has ended.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The arguments.
        /// </param>
        private void SampleLayoutViewTargetTable_OnEditEnded(object sender, RoutedEventArgs e)
        {
            // Clearing CurrentItem is queued at Background priority so it runs after the grid has
            // finished handling the end of the edit.
            this.Dispatcher.BeginInvoke(
                new System.Action(() =>
                {
                    // remove keyboard focus from the cell that was just edited.
                    this.SampleLayoutViewTargetTable.CurrentItem = null;
                }),
                DispatcherPriority.Background);
        }
    }
}
