/*
 * Declares the reference gene plot view model: the grouping mode and the selected targets can be
 * set, while the data series, legends, Y axis label and availability flag are read-only.
 */
using System.Collections.ObjectModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.GeneExpressionPlugin.ContainerObject;
using Dalsario.GeneExpressionPlugin.ContainerObject.Enums;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Dialogs
{
    public interface IReferenceGenePlotViewModel : IViewModel
    {
        TubeSampleGroupType SelectedGrouping { get; set; }
        ObservableCollection<Target> SelectedTargets { get; set; }
        ObservableCollection<ReferenceGenePlotDataContainer> TargetDataSeries { get; }
        /// <summary>
        /// The view's AddDataSeries takes this whole view model, and SetLegendItemsSource takes a
        /// collection of the TargetLegend type exposed here.
        /// </summary>
        void NotifyGroupOrSelectedTargetsHasChanged();
        string YAxisLabel { get; }
		ObservableCollection<TargetLegend> TargetLegends { get; }
		bool IsReferenceGenePlotAvailable { get; }
    }
}
