namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ExternalInterfaces.Interfaces;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    using Dalsario.Process.DataTypes;
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// Interaction logic for ImportSmpFileDetailsView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Smith", ApprovedOn = "2016-02-10")]
    public partial class ImportSmpFileDetailsView : MitavikViewBase, IImportSmpFileDetailsView
    {
        public ImportSmpFileDetailsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Call EndEdit on Target Type column when DropDown is Closed
        /// To execute SelectedDescriptorType property
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetTypeComboBox_OnDropDownClosed(object sender, System.EventArgs e)
        {
            // The cast assumes the container is a DataRow; it is null when the current item has no
            // realized row, which the check below handles.
            var dataRow = (DataRow)this.PageMappingDataGrid.GetContainerFromItem(this.PageMappingDataGrid.CurrentItem);
            if (dataRow != null && dataRow.IsBeingEdited)
            {
                // Committing the edit as soon as the drop-down closes pushes the chosen target
                // type to the item without waiting for the row to lose focus.
                dataRow.EndEdit();
            }
        }

        /// <summary>
        /// Call EndEdit on Page selection column when DropDown is Closed
        /// To execute OnPropertyChanged on PageMappings ObservableCollection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PagesComboBox_OnDropDownClosed(object sender, System.EventArgs e)
        {
            var dataRow = (DataRow)this.PageMappingDataGrid.GetContainerFromItem(this.PageMappingDataGrid.CurrentItem);
            if (dataRow != null && dataRow.IsBeingEdited)
            {
                // Committing here lets the page mappings collection raise its change notification
                // right after a page is picked.
                dataRow.EndEdit();
            }
        }

        /// <summary>
        /// On SelectionChanged of DataGrid it will call CreateMenuItemsWithPages in ViewModel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageMappingDataGrid_OnSelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            var dataGrid = sender as DataGridControl;
            if (dataGrid != null)
            {
                // Selecting a non-PageMapping item or clearing the selection rebuilds nothing.
                var pageMapping = this.PageMappingDataGrid.SelectedItem as PageMapping;
                if (pageMapping != null)
                {
                    var importSmpFileDetailsViewModel = (ImportSmpFileDetailsViewModel)this.ViewModel;
                    if (importSmpFileDetailsViewModel != null)
                    {
                        // The page options are rebuilt for the newly selected row before that row
                        // enters edit mode below.
                        importSmpFileDetailsViewModel.CreateMenuItemsWithPages(pageMapping);
                    }

                    var dataRow = (DataRow)this.PageMappingDataGrid.GetContainerFromItem(pageMapping);
                    if (dataRow != null && !dataRow.IsBeingEdited)
                    {
                        // Putting the row into edit mode on selection lets its combo boxes take
                        // input and lets the drop-down close handlers end the edit.
                        dataRow.BeginEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Populate Pages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageSelectionComboBox_OnDropDownOpened(object sender, System.EventArgs e)
        {
            var importSmpFileDetailsViewModel = (ImportSmpFileDetailsViewModel)this.ViewModel;
            // Options are rebuilt only when none exist, so an open drop-down keeps the list built
            // on selection.
            if (importSmpFileDetailsViewModel != null && importSmpFileDetailsViewModel.AvailablePageContainers.Count == 0)
            {
                // The selected item is used directly; with no selection nothing is built.
                var pageMapping = this.PageMappingDataGrid.SelectedItem as PageMapping;
                if (pageMapping != null)
                {
                    importSmpFileDetailsViewModel.CreateMenuItemsWithPages(pageMapping);
                }
            }
        }
    }
}
