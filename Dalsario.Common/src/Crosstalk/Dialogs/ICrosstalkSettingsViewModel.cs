/*
 * Declares a crosstalk settings dialog view model whose ShowDialog returns a MessageBoxResult. It
 * exposes CrosstalkSettings, a settable CompensationLimit, an AllowTubeSelection flag, and a
 * setter for the selected tube pair container.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Common.Crosstalk.Controller;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
using System;
using System.ComponentModel;
using System.Windows;

namespace Dalsario.Common.Crosstalk.Dialogs
{
    public interface ICrosstalkSettingsViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        void SetSelectedCrosstalkPair(TargetDetectionPlugin.Common.Crosstalk.ContainerObject.CrosstalkTubesPairContainer sender);
        CrosstalkSettings CrosstalkSettings { get; }

        MessageBoxResult ShowDialog();
        CompensationLimit CompensationLimit { get; set; }
        bool AllowTubeSelection { get; }
    }
}
