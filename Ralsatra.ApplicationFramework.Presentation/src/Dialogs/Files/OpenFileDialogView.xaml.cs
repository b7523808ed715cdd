using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Xceed.Wpf.DataGrid;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    /// <summary>
    /// Open file view class.
    /// </summary>
    public partial class OpenFileDialogView : MitavikViewBase, IOpenFileDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenFileDialogView"/> class.
        /// </summary>
        public OpenFileDialogView()
        {
            InitializeComponent();

            this.Loaded += this.OpenFileDialogView_Loaded;
        }

        /// <summary>
        /// Subscribe to events and return the next more specialized IViewModel that will be subscribed.
        /// </summary>
        /// <param name="newViewModel"> The new View Model to be handled. </param>
        protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);

            // The direct cast assumes this view is only ever given a FileDialogViewModel; any
            // other type throws here.
            var fileDialogViewModel = (FileDialogViewModel)newViewModel;

            // Listen to the list changes...
            fileDialogViewModel.ItemList.CollectionChanged += this.ItemList_CollectionChanged;

            // Listen to the VM property changes...
            fileDialogViewModel.PropertyChanged += this.ViewModel_PropertyChanged;

            // Double-clicking a row submits the selection through the view model
            DataGridDataRowDoubleClickEventManager.AddDoubleClickHandler(this.dagFileEntry, this.DagFileEntry_MouseDoubleClick);
        }

        /// <summary>
        /// Unsubscribe to events and return the next more specialized IViewModel that will be unsubscribed.
        /// </summary>
        /// <param name="oldViewModel"> The old View Model to be release. </param>
        protected override void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
        {
            base.OnReleaseAllViewModelHandlers(oldViewModel);

            var fileDialogViewModel = (FileDialogViewModel)oldViewModel;

            // Detaches the same handlers added when the view model was set, so a replaced view
            // model does not keep this view alive or call into it.
            fileDialogViewModel.ItemList.CollectionChanged -= this.ItemList_CollectionChanged;
            fileDialogViewModel.PropertyChanged -= this.ViewModel_PropertyChanged;

            DataGridDataRowDoubleClickEventManager.RemoveDoubleClickHandler(this.dagFileEntry, this.DagFileEntry_MouseDoubleClick);
        }

        private void OpenFileDialogView_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects the only combo item, the look-in tree, so the tree shows when the view
            // opens; the grid then takes focus so the keyboard goes to the list.
            this.cmbLookIn.SelectedIndex = 0;
            this.dagFileEntry.Focus();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ItemList")
            {
                // NOTE: Using BeginInvoke because the dagFileEntry's ItemSource is bound to the VM's ItemsList property,
                // and we need the binding to go first before we set the CurrentItem; otherwise the CurrentItem
                // property is not going to get propagated... though strangely enough, the dataContext gets properly updated
                // with the selected CurrentItem - but this does not seem to be enough for single mouse click editing..., nor
                // selecting then hitting the F2 key to edit (Editors get activated only after the VM's CurrentItem property
                // gets propagated... hence the need for this Dispatcher.
                var viewModel = (FileDialogViewModel)ViewModel;
                this.dagFileEntry.Dispatcher.BeginInvoke(
                    DispatcherPriority.ContextIdle,
                    new Action(
                        delegate
                        {
                            // Runs at ContextIdle so the ItemsSource binding has picked up the new
                            // list first; the first item becomes current, with no row selected. An
                            // empty list leaves CurrentItem null.
                            this.dagFileEntry.CurrentItem = viewModel.ItemList.FirstOrDefault();
                            this.dagFileEntry.SelectedIndex = -1;
                        }));
            }
        }

        private void ItemList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the list scrolls back to the top; no ScrollViewer exists before the
            // grid template is applied, hence the null check.
            var scrollViewer = VisualTreeUtils.GetDescendantByType(dagFileEntry, typeof(ScrollViewer)) as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToTop();
            }
        }

        private void DagFileEntry_GotFocus(object sender, RoutedEventArgs e)
        {
            var oFDViewModel = ViewModel as FileDialogViewModel;
            if (oFDViewModel != null)
            {
                // Tells the view model whether Submit should use the grid selection or the typed
                // path; the text box handler clears it.
                oFDViewModel.SelectedEntryHasFocus = true;
            }
        }

        private void TxtEnteredPath_GotFocus(object sender, RoutedEventArgs e)
        {
            var oFDViewModel = ViewModel as FileDialogViewModel;
            if (oFDViewModel != null)
            {
                oFDViewModel.SelectedEntryHasFocus = false;
            }
        }

        private void DagFileEntry_MouseDoubleClick(DataGridControl sender, MouseButtonEventArgs e)
        {
            var oFDViewModel = ViewModel as FileDialogViewModel;
            if (oFDViewModel != null)
            {
                if (oFDViewModel.SubmitCommand.CanExecute(FileDialogUserInputType.Selection))
                {
                    oFDViewModel.SubmitCommand.Execute(FileDialogUserInputType.Selection);
                    // Marked handled only when the submit ran, so a double-click the command
                    // refuses still reaches the grid.
                    e.Handled = true;
                }
            }
        }

        private void DagFileEntry_KeyDown(object sender, KeyEventArgs e)
        {
            var oFDViewModel = ViewModel as FileDialogViewModel;
            if (oFDViewModel != null)
            {
                if (e.Key == Key.Enter || e.Key == Key.Return)
                {
                    if (oFDViewModel.SubmitCommand.CanExecute(FileDialogUserInputType.Selection))
                    {
                        oFDViewModel.SubmitCommand.Execute(FileDialogUserInputType.Selection);
                    }
                    // Enter is always swallowed, even when submit can't run, so the grid never
                    // uses it to move to the next row.
                    e.Handled = true;
                }
            }
        }

        private void ColumnManagerCell_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var dataView = this.dagFileEntry.ItemsSource as DataGridCollectionView;
            var manager = sender as ColumnManagerCell;

            var defaultDir = ListSortDirection.Ascending;
            var defaultOppositeDir = ListSortDirection.Descending;

            // Clicks on the item-type header are ignored so that column never becomes the main
            // sort key.
            if (manager.FieldName == "ItemInfo.ItemType")
            {
                return;
            }

            // Finds the clicked column's current direction and flips it; a column not yet sorted
            // starts ascending.
            for (var index = 0; index < dataView.SortDescriptions.Count; ++index)
            {
                var propDescriptor = dataView.SortDescriptions[index];

                if (manager.FieldName == propDescriptor.PropertyName)
                {
                    if (ListSortDirection.Ascending == propDescriptor.Direction)
                    {
                        defaultDir = ListSortDirection.Descending;
                        defaultOppositeDir = ListSortDirection.Ascending;

                        break;
                    }

                    if (ListSortDirection.Descending == propDescriptor.Direction)
                    {
                        defaultDir = ListSortDirection.Ascending;
                        defaultOppositeDir = ListSortDirection.Descending;
                        break;
                    }
                }
            }

            dataView.SortDescriptions.Clear();
            // Item type always sorts first, in the opposite direction to the clicked column, so
            // files and folders stay grouped; ascending "Name" gives item type descending, then
            // name ascending.
            dataView.SortDescriptions.Add(new System.ComponentModel.SortDescription("ItemInfo.ItemType", defaultOppositeDir));
            dataView.SortDescriptions.Add(new System.ComponentModel.SortDescription(manager.FieldName, defaultDir));
            // Resets the first column's title template so it shows plain text, not the arrow set
            // on load.
            this.dagFileEntry.Columns[0].TitleTemplate = (DataTemplate)this.dagFileEntry.FindResource("ManagerTitle");
            // Handled so the grid's own header click sorting does not replace these sort
            // descriptions.
            e.Handled = true;
        }

        private void ColumnManagerCell_Loaded(object sender, RoutedEventArgs e)
        {
            var manager = sender as ColumnManagerCell;
            if (manager != null && manager.FieldName == "ItemInfo.ItemType")
            {
                // Looks up the "TitlePresenter" part of the cell template and puts the up arrow on
                // the item-type header in place of its title.
                var titlePresenter = manager.Template.FindName("TitlePresenter", manager) as ContentPresenter;
                titlePresenter.ContentTemplate = this.FindResource("ManagerArrowUp") as DataTemplate;
                return;
            }
        }
    }
}
