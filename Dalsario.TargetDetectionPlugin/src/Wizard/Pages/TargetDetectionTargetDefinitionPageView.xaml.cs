namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    using System.Windows;
    using System.Windows.Controls;
    using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
    
    /// <summary>
    /// View class for Target Definition page
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class TargetDetectionTargetDefinitionPageView : ITargetDetectionTargetDefinitionPageView
    {
        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionTargetDefinitionPageView"/> class
        /// </summary>
        public TargetDetectionTargetDefinitionPageView()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Adds all view model event handlers
        /// </summary>
        /// <param name="newViewModel"> the new view model </param>
        protected override void OnAddAllViewModelHandlers(Ralsatra.ApplicationFramework.Presentation.MVVM.IViewModel newViewModel)
        {
            // The base handlers are attached first; the TargetAdded subscription is added only for
            // this page's view model type.
            base.OnAddAllViewModelHandlers(newViewModel);

            var viewModelCast = newViewModel as ITargetDetectionTargetDefinitionPageViewModel;
            if (viewModelCast != null)
            {
                // attach the event handler when the page view model indicates that
                // a new target has been added to the target list
                viewModelCast.TargetAdded += this.OnViewModel_TargetAdded;
            }
        }

        /// <summary>
        /// Release the event handler for a view model
        /// </summary>
        /// <param name="oldViewModel">the view model </param>
        protected override void OnReleaseAllViewModelHandlers(Ralsatra.ApplicationFramework.Presentation.MVVM.IViewModel oldViewModel)
        {
            base.OnReleaseAllViewModelHandlers(oldViewModel);

            var viewModelCast = oldViewModel as ITargetDetectionTargetDefinitionPageViewModel;
            if (viewModelCast != null)
            {
                // Detaching mirrors the attach step, so a replaced view model no longer calls back
                // into this view.
                viewModelCast.TargetAdded -= this.OnViewModel_TargetAdded;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Event handler for the event when a new target has been added in the target list
        /// </summary>
        /// <param name="sender"> Event trigger </param>
        /// <param name="e"> Event arguments </param>
        private void OnViewModel_TargetAdded(object sender, System.EventArgs e)
        {
            // If the added target is not visible, the current item does not get changed. So 
            // as an extra step, set the current item explicitly to the newly added item
            this.DefineTargetsTable.Focus();
            // The event sender is the newly added target item itself, not the view model.
            this.DefineTargetsTable.CurrentItem = sender;
            this.DefineTargetsTable.SelectedItem = sender;
            
            // Queued at background priority so the row container exists after the grid has
            // processed the new current item; done at once it would usually return null.
            this.DefineTargetsTable.Dispatcher.BeginInvoke(
                new System.Action(() =>
                {
                    // After the current item has been adjusted, perform the other necessary
                    // UI settings = focus into first editable cell
                    var rowContainer =
                        this.DefineTargetsTable.GetContainerFromItem(
                            this.DefineTargetsTable.SelectedItem) as Xceed.Wpf.DataGrid.DataRow;
                    if (rowContainer != null)
                    {
                        // When the data grid table leaves the edit mode, the focus is put
                        // to the "most left and up" editable cell. Select this.
                        rowContainer.Cells[1].Focus();

                        // Set the first cell into edit mode = the Key / name
                        rowContainer.Cells[1].BeginEdit();
                    }
                }), System.Windows.Threading.DispatcherPriority.Background);
        }
        #endregion

        /// <summary>
        /// This function is called then leaving the page (while the current view is
        /// still alive = no fire-and-forget). The view model might take actions
        /// in the following event handlers then after committing.
        ///
        /// Reason: no lost focus event is fired when changing the navigation via
        /// wizard page interface.
        /// </summary>
        protected override void OnCommitPendingChanges()
        {
            // Call the base class function
            base.OnCommitPendingChanges();
            // Ending an open edit pushes the typed value into the bound item before leaving the
            // page, since no lost-focus event fires on wizard navigation.
            if (this.DefineTargetsTable.IsBeingEdited)
            {
                this.DefineTargetsTable.EndEdit();
            }
        }

        /// <summary>
        /// Sets the focus to the define acquisitions list when the view is loaded
        /// </summary>
        /// <param name="sender"> The object that sent the event </param>
        /// <param name="e"> Routed event transport arguments </param>
        private void TargetDetectionTargetDefinitionPageView_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.DefineAcquisitionsListBox.Focus();
        }

        /// <summary>
        /// Makes Rotor selection combo box SelectionChanged event to prevent to change SelectedRotor 
        /// after import qdef file.
        /// </summary>
        /// <param name="sender"> Trigger of the event. </param>
        /// <param name="e"> Event arguments </param>
        private void CmbRotors_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;

            var context = this.ViewModel as TargetDetectionTargetDefinitionPageViewModel;

            // Any selection other than the view model's chosen carrier is undone, so the combo box
            // cannot show a rotor that the view model did not take.
            if (context != null && e.AddedItems.Count > 0 && e.AddedItems[0] != context.SelectedCarrierTypeUI)
            {
                // Rotor Selection combo box must be disable when SelectedRotor
                // has been selected within Qdef file(s) import.
                comboBox.SelectedValue = comboBox.SelectedItem;

                // The index is taken from the view model's chosen carrier.
                comboBox.SelectedIndex = context.Carriers.IndexOf(context.SelectedCarrierTypeUI);
            }
        }
    }    
}
