using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ralsatra.Theme.AttachedBehaviors;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.ObjectModel.Experiment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.DataGrid;

namespace Dalsario.Process.Dialogs.CommonControls
{
    /// <summary>
    /// Interaction logic for TubeSelectorView.xaml
    /// </summary>
    [RalsatraExcludeFromCodeCoverage("UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Alex Morgan", ApprovedOn = "2016-02-10")]
    public partial class TubeSelectorView : MitavikViewBase, ITubeSelectorView
    {
        /// <summary>
        /// Dependency Property helped for the behavior of this view.
        /// </summary>
        public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.Register("IsHighlighted", typeof(Boolean), typeof(TubeSelectorView), new UIPropertyMetadata(false));

        /// <summary>
        /// initial Tube from where range selection started.
        /// </summary>
        private Tube startTube;

        public TubeSelectorView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is highlighted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is highlighted; otherwise, <c>false</c>.
        /// </value>
        public bool IsHighlighted
        {
            get
            {
                return (Boolean)GetValue(IsHighlightedProperty);
            }
            set
            {
                SetValue(IsHighlightedProperty, value);
            }
        }

        /// <summary>
        /// Handles the Loaded event of the DataGrid control.
        /// need to clear selected when data grid loaded.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void DataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            DataGridControl grid = (DataGridControl)sender;
            // Clears the grid's default selection so no tube starts out selected before the user
            // drags.
            grid.SelectedIndex = -1;
        }

        /// <summary>
        /// Handles the PreviewMouseLeftButtonDown event of the DataGrid control.
        /// need to store a Tube for which row initial selection has happened.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void DataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The click may land on a cell's inner element, so the owning row is found by walking
            // up the visual tree.
            DataRow row = VisualTreeUtils.FindParentOfType<DataRow>((DependencyObject)e.OriginalSource);
            if (row == null)
            {
                return;
            }

            Tube tube = row.DataContext as Tube;
            // Rows whose data is not a tube, and clicks outside rows, leave startTube unset so a
            // later drag toggles nothing.
            if (tube == null)
            {
                return;
            }

            // Stored on the preview event so the anchor is known before the grid changes its own
            // selection.
            this.startTube = tube;
            this.IsHighlighted = true;
        }

        /// <summary>
        /// need to check wether tube is selected or not . if selected remove selection else select.
        /// Handles the DragSelectionFinished event of the DataGridScrollBehavior control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragSelectionFinishedEventArgs" /> instance containing the event data.</param>
        private void DataGridScrollBehavior_DragSelectionFinished(object sender, DragSelectionFinishedEventArgs e)
        {
            // The grid's selection only serves to find the dragged range; the real selection state
            // lives in the view model.
            System.Collections.Generic.IEnumerable<object> selectedTubes = dgTubeList.GlobalSelectedItems as System.Collections.Generic.IEnumerable<object>;
            if (selectedTubes != null && this.startTube != null)
            {
                //// Find the first selected Tube in order to detect the Selection direction
                Tube firstSelectedItem = selectedTubes.FirstOrDefault() as Tube;
                Tube lastSelectedItem = selectedTubes.LastOrDefault() as Tube;

                if (firstSelectedItem != null && lastSelectedItem != null)
                {
                    // The grid orders the selection by position, so whichever end is not the
                    // anchor is the drag's end. Example: dragging up from row 5 to row 2 gives
                    // first = row 2, last = row 5, anchor row 5, end row 2.
                    Tube endTube = this.startTube == firstSelectedItem ? lastSelectedItem : firstSelectedItem;

                    (this.ViewModel as TubeSelectorViewModel).ToggleSelectingRange(this.startTube, endTube);
                }
            }

            // Always runs, even when no range was toggled, so the grid's temporary highlight never
            // lingers and the next drag starts fresh.
            this.dgTubeList.SelectedItems.Clear();
            this.startTube = null;
            this.IsHighlighted = false;
        }

        /// <summary>
        /// Adds all children of provided type (recursively).
        /// </summary>
        /// <typeparam name="T">Type of children.</typeparam>
        /// <param name="depObj">The dependency object. Its children are added to list.</param>
        /// <param name="childrenList">List of all children of type T (recursively).</param>
        private static void AddChildrenOfTypeToList<T>(DependencyObject depObj, List<T> childrenList) where T : DependencyObject
        {
            // Walks the visual tree depth-first and stops descending at a match, so a match nested
            // inside another match is never added.
            if (depObj == null)
            {
                return;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(depObj, i);

                T tChild = child as T;

                if (tChild != null)
                {
                    childrenList.Add(tChild);
                }
                else
                {
                    AddChildrenOfTypeToList(child, childrenList);
                }
            }
        }
    }
}
