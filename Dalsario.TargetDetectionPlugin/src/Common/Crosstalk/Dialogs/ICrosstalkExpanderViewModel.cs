/*
 * View model for the crosstalk expander inside the analysis parameters view. It exposes the
 * apply-crosstalk toggle, validity flags, tooltips, the style of the define-settings button and a
 * command for saving coefficient factors, and it receives the analysis controller through
 * Initialize.
 */
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Dialogs
{
    public interface ICrosstalkExpanderViewModel
        : IAnalysisParametersSubViewModel
    {
        string DefineSettingsButtonTooltip { get; }
        bool IsCrosstalkSettingValid { get; }
        Style DefineSettingsButtonStyle { get; }
        bool ApplyCrosstalk { get; set; }
        bool AreCrosstalkSettingsDefinedAndValid { get; }
        string CompensateCrosstalkTooltip { get; }

        RalsatraCommand SaveCoefficientFactorsCommand { get; }

        void Initialize(IPluginAnalysisControllerBase analysisController);
    }
}
