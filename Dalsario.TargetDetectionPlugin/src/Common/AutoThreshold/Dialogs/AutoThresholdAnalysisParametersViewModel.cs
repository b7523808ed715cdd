/*
 * Adds an auto-threshold command to the shared analysis-parameters dialog model. The constructor
 * stores the container and role service. OnPrepare turns the feature on only for admin or service
 * roles, and CreateLocalCommands adds the command after the base commands. When the command runs,
 * it checks the controller's run state and then asks the controller's auto-threshold extension for
 * a threshold for the selected target. The result is written to Threshold, and an error dialog is
 * shown when either step fails.
 */
namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Dialogs
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Dialogs;
    using Dalsario.TargetDetectionPlugin.Common.AnalysisControllerExtensions;
    using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Extensions;
    using Dalsario.TargetDetectionPlugin.Common.Services;
    using Dalsario.TargetDetectionPlugin.Resources;
    using System;
    
    public class AutoThresholdAnalysisParametersViewModel : AnalysisParametersViewModel
    {
        private readonly IRoleService roleService;
        private readonly IUnityContainer container;

        public AutoThresholdAnalysisParametersViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IRoleService roleService) : base(container, eventAggregator)
        {
            DisplayName = Labels.DisplayName_AutoThresholdAnalysisParametersViewModel;
            this.roleService = roleService;
            this.container = container;
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();               
            // This runs after base preparation on every prepare, so the flag is recomputed from
            // the current role each time the dialog is prepared.
            IsAutoThresholdEnabled = this.roleService.IsAdminOrService();
        }
        protected override void CreateLocalCommands()
        {
            base.CreateLocalCommands();
            // The can-execute method always returns true, so the command itself never blocks on
            // role or run state; the run-state check happens inside the execute handler.
            AutoThresholdCommand = new RalsatraCommand(this, OnExecuteAutoThresholdCommand, CanExecuteMethodAutoThresholdCommand);
        }

        private bool CanExecuteMethodAutoThresholdCommand(EmptyCommandArgument arg)
        {
            return true;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private async void OnExecuteAutoThresholdCommand(EmptyCommandArgument obj)
        {
            // The cast sits outside the try block, so a controller that does not implement this
            // interface throws past the catch.
            var controller = (IPluginAnalysisControllerBase)this.AnalysisController;
            // If the run is unfinished or has too little fluorescence, an error is shown and no
            // calculation is started.
            if(!controller.RunFinishedAndEnoughFluorescence)
            {
                var errorDialogViewModel = this.container.Resolve<IErrorDialogViewModel>();
                errorDialogViewModel.ShowError(new RalsatraMessage(Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.MessageKeys.AutoThreshold_RunWasNotFinished), Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources.Labels.AutoThreshold_RunWasNotFinished);
                return;
            }

            // The extension is resolved from the controller on each call; if it is missing or the
            // calculation fails, the error is shown and Threshold is left unchanged.
            try
            {
                var autoThresholdExtension = controller.GetExtension<IAutoThresholdQuantificationACE>();
                Threshold = await autoThresholdExtension.CalculateAutoThresholdAsync(SelectedTarget);
            }
            catch (Exception ex)
            {
                // The full exception, including its stack, goes to the trace, while the dialog
                // shows only the message text.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.container.Resolve<IErrorDialogViewModel>().ShowError(new FixedValueRalsatraMessage(ex.Message), Dalsario.Infrastructure.Resources.Labels.ErrorDialog_title);
            }
        }

        [ControllerTargetValidationProperty]
        [NestedProperty]
        public override string InvalidTargetsText
        {
            get
            {
                var controller = (IPluginAnalysisControllerBase)this.AnalysisController;
                // Nothing is cached, so the controller is asked for the text on every read.
                return controller.GetInvalidTargetsText();
            }
        }
    }
}
