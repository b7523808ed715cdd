/*
 * Declares a view model contract that raises property-change notifications, needs disposing, and
 * exposes a cycler manager.
 */
namespace Dalsario.Device.Dialogs
{
    using System;
    using System.ComponentModel;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Infrastructure.Interfaces;

    public interface ICyclerPreviewViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        ICyclerManager CyclerManager { get; }
    }
}
