/*
 * When the view loads, it searches the visual tree under the wizard for the first StepMarker that
 * has a menu and fills that menu with an add-analysis item and a remove-analysis item. Both items
 * bind their state through the context menu's placement target, so they only update once that menu
 * opens. Until then they are seeded from the ExperimentViewModel. The add item gets one child per
 * compatible plugin that supports analysis, and each child runs AddAnalysisCommand with its plugin
 * key. The remove item lists the current analyses as its children.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.Theme.Bindings;
using Ralsatra.Theme.Controls;
using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;
using Dalsario.PluginInterface.Interfaces;
using Dalsario.Process.Resources;

namespace Dalsario.Process.Dialogs
{
    [RalsatraExcludeFromCodeCoverage(@"UI: advantage of unit tests compared to efforts is too small", ApprovedBy = "Jordan Example", ApprovedOn = "2016-02-10")]
    public partial class ExperimentView : MitavikViewBase, IExperimentView
    {
        public ExperimentView()
        {
            InitializeComponent();
        }

        private void ExperimentView_OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var view = sender as ExperimentView;
            if (view != null)
            {
                // wizard is the named element from the XAML. The search starts below it, so only a
                // StepMarker inside the wizard is considered.
                var analysisStepMarker = GetAnalysisStepMarker(view.wizard);
                if (analysisStepMarker != null)
                {
                    // Assigning a new collection replaces whatever menu items the marker held
                    // before. If no marker with a menu is found, the view is left without these
                    // items.
                    analysisStepMarker.MenuItems = new ObservableCollection<MenuItem>
                    {
                        CreateAddMenuItem(),
                        CreateRemoveMenuItem()
                    };
                }
            }
        }

        /// <summary>
        /// Depth-first search in child order that returns the first StepMarker whose HasMenu is
        /// true. A StepMarker without a menu is skipped and its children are not searched. Only
        /// non-StepMarker elements are descended into. A null argument, or no match anywhere,
        /// returns null.
        /// </summary>
        private Ralsatra.Theme.Controls.StepMarker GetAnalysisStepMarker(DependencyObject depObj)
        {
            if (depObj == null)
            {
                return null;
            }

            var childCount = VisualTreeHelper.GetChildrenCount(depObj);

            for (var i = 0; i < childCount; i++)
            {
                DependencyObject childObj = VisualTreeHelper.GetChild(depObj, i);

                var child = childObj as Ralsatra.Theme.Controls.StepMarker;
                if (child != null)
                {
                    var stepMarker = child;
                    if (stepMarker.HasMenu)
                    {
                        return stepMarker;
                    }
                }
                else
                {
                    var result = GetAnalysisStepMarker(childObj);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "RC: see JIRA task DALSARIO-2961.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed")]
        private MenuItem CreateAddMenuItem()
        {
            var itemAdd = new MenuItem { Header = Labels.ExperimentView_AddAnalysis_ItemHeader };
            // Enabled while the menu's placement target reports CanAddAnalysis; "(ContextMenu)" is
            // the attached ContextMenu property, so the path resolves only once this item sits in
            // an opened context menu.
            var bindingAddMenu = new BindingRO { RelativeSource = RelativeSource.Self, Path = new PropertyPath("(ContextMenu).PlacementTarget.CanAddAnalysis") };
            BindingOperations.SetBinding(itemAdd, IsEnabledProperty, bindingAddMenu);

            var viewModel = ViewModel as ExperimentViewModel;
            if (viewModel != null)
            {
                // SetCurrentValue gives the item a starting state while keeping the binding above.
                // It matters because the binding cannot resolve before the context menu opens.
                itemAdd.SetCurrentValue(IsEnabledProperty, viewModel.AnalysisContainerViewModel.CanAddAnalysis);
            }

            var tooltip = new ToolTip { Content = Messages.Experiment_MaximumNumberOfAnalysesReached };
            ToolTipService.SetToolTip(itemAdd, tooltip);
            // A disabled element normally shows no tooltip, so this lets the maximum-reached
            // message appear while adding is blocked.
            ToolTipService.SetShowOnDisabled(itemAdd, true);
            // The tooltip's visibility follows the same CanAddAnalysis path, passed through the
            // converter with Collapsed as its parameter.
            var binding = new BindingRO { RelativeSource = RelativeSource.Self, Path = new PropertyPath("(ContextMenu).PlacementTarget.CanAddAnalysis"), Converter = new Ralsatra.Theme.Converters.BoolToVisibilityConverter(), ConverterParameter = Visibility.Collapsed };
            BindingOperations.SetBinding(tooltip, VisibilityProperty, binding);


            if (viewModel != null)
            {
                var compatiblePlugins = viewModel.PluginController.CompatiblePlugins;

                // Only plugins with SupportsAnalysis get a child item. For example, three
                // compatible plugins of which two support analysis give two children. Each child
                // passes its own PluginKey to the shared command.
                var menuItems = from compatiblePlugin in compatiblePlugins.Where(p => p.SupportsAnalysis)
                    select new MenuItem
                    {
                        Header = compatiblePlugin.PluginKey.DisplayedName,
                        Command = viewModel.AddAnalysisCommand,
                        CommandParameter = compatiblePlugin.PluginKey
                    };
                foreach (var menuItem in menuItems)
                {
                    itemAdd.Items.Add(menuItem);
                }
            }

            return itemAdd;
        }

        private MenuItem CreateRemoveMenuItem()
        {
            var itemRemove = new MenuItem { Header = Labels.ExperimentView_RemoveAnalysis_ItemHeader };
            var binding = new BindingRO { RelativeSource = RelativeSource.Self, Path = new PropertyPath("(ContextMenu).PlacementTarget.HasAnalyses") };
            BindingOperations.SetBinding(itemRemove, IsEnabledProperty, binding);

            var viewModel = ViewModel as ExperimentViewModel;
            if (viewModel != null)
            {
                // Seeds the enabled state, as for the add item, until the HasAnalyses binding can
                // resolve.
                itemRemove.SetCurrentValue(IsEnabledProperty, viewModel.AnalysisContainerViewModel.HasAnalyses);
            }


            // The children of this item are the analyses themselves, taken from the placement
            // target's Analyses. They are not created here.
            var bindingremove = new BindingRO { RelativeSource = RelativeSource.Self, Path = new PropertyPath("(ContextMenu).PlacementTarget.Analyses") };
            BindingOperations.SetBinding(itemRemove, ItemsControl.ItemsSourceProperty, bindingremove);


            // Each generated child is styled by MenuItemStyle from this view's resources. If that
            // key is missing, the lookup yields null and the default container style applies.
            itemRemove.ItemContainerStyle = Resources["MenuItemStyle"] as Style;

            return itemRemove;
        }
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "RC: JIRA-Task DALSARIO-2956.")]

        private MenuItem CreateDuplicatMenuItem()
        {
            var itemDuplicate = new MenuItem { Header = Labels.ExperimentView_DuplicateAnalysis_ItemHeader };
            return itemDuplicate;
        }
    }
}
