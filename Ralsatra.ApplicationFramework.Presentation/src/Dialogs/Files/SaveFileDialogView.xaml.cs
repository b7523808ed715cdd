namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{  
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Threading;
  
  using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;  
  using Ralsatra.ApplicationFramework.Presentation.MVVM;
  using Ralsatra.ApplicationFramework.Presentation.Utility;
  
  using Xceed.Wpf.DataGrid;
  
  /// <summary>
  ///   Interaction logic for SaveFileDialogView.xaml
  /// </summary>
  public partial class SaveFileDialogView : MitavikViewBase, ISaveFileDialogView
  {
    #region Constants

    /// <summary>
    ///   Resource key of the title template applied to the first column after sorting.
    /// </summary>
    private const string SortedColumnTitleTemplateKey = "SortedColumnTitleTemplate";

    /// <summary>
    ///   Resource key of the title template used for the file type column.
    /// </summary>
    private const string FileTypeColumnTitleTemplateKey = "FileTypeColumnTitleTemplate";

    /// <summary>
    ///   Name of the title presenter inside the column manager cell template.
    /// </summary>
    private const string TitlePresenterName = "TitlePresenter";

    #endregion

    #region Constructor   

    /// <summary>
    ///   Initializes a new instance of the <see cref="SaveFileDialogView" /> class.
    /// </summary>
    public SaveFileDialogView()
    {
      this.InitializeComponent();
      this.Loaded += new RoutedEventHandler(this.SaveFileDialogView_Loaded);
    }

    #endregion

    #region Methods
    
    /// <summary>
    /// Handles the Loaded event of the SaveFileDialogView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void SaveFileDialogView_Loaded(object sender, RoutedEventArgs e)
    {
      // The first Look-in entry is selected once the view has loaded.
      this.cmbLookIn.SelectedIndex = 0;
    }

    /// <summary>
    /// Called when [add all view model handlers].
    /// </summary>
    /// <param name="newViewModel">The new view model.</param>
    protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
    {
      base.OnAddAllViewModelHandlers(newViewModel);
      // The cast requires a FileDialogViewModel; any other view model throws InvalidCastException
      // here.
      FileDialogViewModel dialogViewModel = (FileDialogViewModel)newViewModel;
      dialogViewModel.ItemList.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemList_CollectionChanged);
      dialogViewModel.PropertyChanged += new PropertyChangedEventHandler(this.ViewModel_PropertyChanged);
      DataGridDataRowDoubleClickEventManager.AddDoubleClickHandler(this.dagFileEntry, this.FileEntry_MouseDoubleClick);
    }

    /// <summary>
    /// Called when [release all view model handlers].
    /// </summary>
    /// <param name="oldViewModel">The old view model.</param>
    protected override void OnReleaseAllViewModelHandlers(IViewModel oldViewModel)
    {
      base.OnReleaseAllViewModelHandlers(oldViewModel);
      FileDialogViewModel dialogViewModel = (FileDialogViewModel)oldViewModel;
      // Removing with a new delegate works because delegates compare equal by target and method.
      // The handlers attached in OnAddAllViewModelHandlers are detached here.
      dialogViewModel.ItemList.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.ItemList_CollectionChanged);
      dialogViewModel.PropertyChanged -= new PropertyChangedEventHandler(this.ViewModel_PropertyChanged);   
      DataGridDataRowDoubleClickEventManager.RemoveDoubleClickHandler(this.dagFileEntry, this.FileEntry_MouseDoubleClick);
    }

    /// <summary>
    /// Handles the PropertyChanged event of the ViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == FileDialogViewModel.SHOW_ERROR_MESSAGE_PROPERTY_NAME)
      {
        FileDialogViewModel viewModel = (FileDialogViewModel)this.ViewModel;

        // ContextIdle runs after pending input, layout and render work. The selection is cleared
        // only after the grid has finished its current updates, so those updates cannot restore
        // it.
        this.dagFileEntry.Dispatcher.BeginInvoke(
          (System.Action)delegate
             {
               this.dagFileEntry.SelectedIndex = -1;
             },
          DispatcherPriority.ContextIdle);
      }
    }

    /// <summary>
    /// Handles the CollectionChanged event of the ItemList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
    private void ItemList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // The ScrollViewer lives inside the grid's template and is absent until that template is
      // applied. A change before then skips the scroll.
      ScrollViewer viewer = VisualTreeUtils.GetDescendantByType(this.dagFileEntry, typeof(ScrollViewer)) as ScrollViewer;
      if (viewer != null)
      {
        viewer.ScrollToTop();
      }
    }

    /// <summary>
    /// Handles the GotFocus event of the DagFileEntry control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void DagFileEntry_GotFocus(object sender, RoutedEventArgs e)
    {
      FileDialogViewModel viewModel = this.ViewModel as FileDialogViewModel;
      if (viewModel != null)
      {
        // Focus in the list tells the view model that a submit refers to the selected entry.
        viewModel.SelectedEntryHasFocus = true;
      }
    }

    /// <summary>
    /// Handles the GotFocus event of the TxtEnteredPath control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void TxtEnteredPath_GotFocus(object sender, RoutedEventArgs e)
    {
      FileDialogViewModel viewModel = this.ViewModel as FileDialogViewModel;
      if (viewModel != null)
      {
        // Both the file name and folder name boxes share this handler, so focus in either one
        // clears the flag.
        viewModel.SelectedEntryHasFocus = false;
      }
    }

    /// <summary>
    /// This is the view's handler for a DataGridEntry MouseDoubleClick.
    /// </summary>
    /// <param name="sender">DataGridControl sender.</param>
    /// <param name="e">Mouse button event arguments.</param>
    private void FileEntry_MouseDoubleClick(DataGridControl sender, MouseButtonEventArgs e)
    {
      FileDialogViewModel viewModel = this.ViewModel as FileDialogViewModel;
      // Handled is set only when the submit runs. Otherwise the double-click keeps routing as
      // usual.
      if (viewModel != null && viewModel.SubmitCommand.CanExecute(FileDialogUserInputType.Selection))
      {
        viewModel.SubmitCommand.Execute(FileDialogUserInputType.Selection);
        e.Handled = true;
      }
    }

    /// <summary>
    /// Handles the KeyDown event of the DagFileEntry control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
    private void DagFileEntry_KeyDown(object sender, KeyEventArgs e)
    {
      FileDialogViewModel viewModel = this.ViewModel as FileDialogViewModel;
      if (viewModel != null)
      {
        if (e.Key == Key.Return || e.Key == Key.Return)
        {
          if (viewModel.SubmitCommand.CanExecute(FileDialogUserInputType.Selection))
          {
            viewModel.SubmitCommand.Execute(FileDialogUserInputType.Selection);
          }

          // Enter is consumed even when submit cannot execute, so the grid never receives it from
          // the preview event.
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Handles the PreviewMouseDown event of the ColumnManagerCell control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
    private void ColumnManagerCell_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      DataGridCollectionView view = this.dagFileEntry.ItemsSource as DataGridCollectionView;
      // Sorting always puts the file type first so folders stay grouped apart from files; the
      // clicked column only orders entries within each group.
      ColumnManagerCell columnManager = sender as ColumnManagerCell;

      // These defaults apply when the clicked column is not yet sorted: the column ascends and the
      // file type descends.
      ListSortDirection sortOrder = ListSortDirection.Ascending;
      ListSortDirection folderSortOrder = ListSortDirection.Descending;

      if (columnManager.FieldName == FileDialogViewModel.FILE_TYPE_PROPERTY_NAME)
      {
        // Clicks on the file type column return without setting Handled, so they fall through to
        // the grid's own header handling instead of this custom sort.
        return;
      }

      // Ensure correct sorting order
      for (int i = 0; i < view.SortDescriptions.Count; i++)
      {
        SortDescription sortItem = view.SortDescriptions[i];

        if (columnManager.FieldName == sortItem.PropertyName)
        {
          if (sortItem.Direction == ListSortDirection.Ascending)
          {
            sortOrder = ListSortDirection.Descending;
            folderSortOrder = ListSortDirection.Ascending;
            break;
          }
          else if (sortItem.Direction == ListSortDirection.Descending)
          {
            sortOrder = ListSortDirection.Ascending;
            folderSortOrder = ListSortDirection.Descending;
            break;
          }
        }
      }

      // Clear the sortings
      view.SortDescriptions.Clear();

      // Add sorting for folder
      view.SortDescriptions.Add(new SortDescription(FileDialogViewModel.FILE_TYPE_PROPERTY_NAME, folderSortOrder));

      // Add sorting for the selected column
      view.SortDescriptions.Add(new SortDescription(columnManager.FieldName, sortOrder));

      // After each custom sort, the first column gets the sorted title template.
      this.dagFileEntry.Columns[0].TitleTemplate = (DataTemplate)this.dagFileEntry.FindResource(SortedColumnTitleTemplateKey);
      // Marking the click handled stops the grid from also applying its own sort, which would
      // replace the grouped order set here.
      e.Handled = true;
    }

    /// <summary>
    /// Handles the Loaded event of the ColumnManagerCell control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void ColumnManagerCell_Loaded(object sender, RoutedEventArgs e)
    {
      ColumnManagerCell columnManager = sender as ColumnManagerCell;
      // Only the file type column's header gets its own title template. It is applied to the
      // TitlePresenter in the cell's template.
      if (columnManager != null && columnManager.FieldName == FileDialogViewModel.FILE_TYPE_PROPERTY_NAME)
      {
        (columnManager.Template.FindName(TitlePresenterName, columnManager) as ContentPresenter).ContentTemplate =
          this.FindResource(FileTypeColumnTitleTemplateKey) as DataTemplate;
      }
    }
    #endregion
  }
}
