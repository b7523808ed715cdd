/*
 * Declares the view model for the crosstalk part of the analysis parameters view. It offers a
 * bindable ApplyCrosstalk switch, validity flags, tooltips, a WPF Style for the define-settings
 * button, and a command to save coefficient factors. Initialize binds it to a plugin analysis
 * controller.
 */
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.Common.AnalysisControllerExtensions;
using System;
using System.ComponentModel;
using System.Windows;

namespace Dalsario.Common.Crosstalk.Dialogs
{
    public interface ICrosstalkExpanderViewModel : IAnalysisParametersSubViewModel, IViewModel, INotifyPropertyChanged, IDisposable
    {
        bool ApplyCrosstalk { get; set; }
        bool AreCrosstalkSettingsDefinedAndValid { get; }
        void Initialize(IPluginAnalysisControllerBase analysisController);
        string CompensateCrosstalkTooltip { get; }
        string DefineSettingsButtonTooltip { get; }
        bool IsCrosstalkSettingValid { get; }
        Style DefineSettingsButtonStyle { get; }
        RalsatraCommand SaveCoefficientFactorsCommand { get; }
    }
}
