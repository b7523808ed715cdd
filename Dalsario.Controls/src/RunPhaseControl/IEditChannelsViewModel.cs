/*
 * Contract for a channel dialog that reports its outcome as five separate collections: custom
 * channels added and removed, experiment channels moved and removed, and ids of custom channels to
 * update. ShowDialog opens it with a flag for whether it can be edited.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ObjectModel.Cycler;

    public interface IEditChannelsViewModel : IViewModel
    {
        MessageBoxResult ShowDialog(bool isEditableDialog);

        /// <summary>
        /// Each collection is get-only, so callers cannot replace it but can still change its
        /// contents.
        /// </summary>
        ObservableCollection<CustomChannel> AddedCustomChannels
        {
            get;
        }

        ObservableCollection<CustomChannel> RemovedCustomChannels
        {
            get;
        }

        ObservableCollection<Channel> MovedExperimentChannels
        {
            get;
        }

        ObservableCollection<Channel> RemovedExperimentChannels
        {
            get;
        }

        ObservableCollection<int> IdsOfCustomChannelsToUpdate
        {
            get;
        }
    }
}
