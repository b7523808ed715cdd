using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;
using Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Dialogs
{
    /// <summary>
    /// ViewModel of AutoThresholdAnalysisParameters
    /// </summary>
    public class AutoThresholdAnalysisParametersViewModel : Dalsario.AnalysisLibrary.Dialogs.AnalysisParametersViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">UnityContainer</param>
        /// <param name="eventAggregator">EventAggregator</param>
        public AutoThresholdAnalysisParametersViewModel(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
            DisplayName = Dalsario.GeneExpressionPlugin.Resources.Labels.Analysis_Analysis;
        }

        /// <summary>
        /// Overrides the parent class and for Plugin set Automatic Threshold flag to TRUE
        /// </summary>
        protected override void OnPrepare()
        {
            // The base preparation runs first so that setting the automatic-threshold flag
            // afterwards is not overwritten by whatever the base resets.
            base.OnPrepare();
            IsAutoThresholdEnabled = true;
        }

        /// <summary>
        /// Local Commands
        /// </summary>
        protected override void CreateLocalCommands()
        {
            base.CreateLocalCommands();

            // The command stays always executable; whether the selected target can be processed is
            // left to the extension when it runs.
            AutoThresholdCommand = new RalsatraCommand(this, OnExecuteAutoThresholdCommand, CanExecuteMethodAutoThresholdCommand);
        }

        /// <summary>
        /// Can Execute
        /// </summary>
        /// <param name="arg">Ignored</param>
        /// <returns>Does not matter as we check the validity in the extension itself.</returns>
        private bool CanExecuteMethodAutoThresholdCommand(EmptyCommandArgument arg)
        {
            return true;
        }

        /// <summary>
        /// Execute auto threshold command
        /// </summary>
        /// <param name="obj">not used at all</param>
        private async void OnExecuteAutoThresholdCommand(EmptyCommandArgument obj)
        {
            //Get the plugin specific extension
            var analysisController = (IPluginAnalysisControllerBase) AnalysisController;

            // The extension is looked up on every execution rather than cached, so it always
            // reflects the current analysis controller. If it is missing or the calculation
            // fails, the error is shown and Threshold is left unchanged.
            try
            {
                var autoThresholdExtension = analysisController.GetExtension<IAutoThresholdQuantificationACE>();

                // Call the ACE
                Threshold = await autoThresholdExtension.CalculateAutoThresholdAsync(SelectedTarget);
            }
            catch (Exception ex)
            {
                Container.Resolve<IErrorDialogViewModel>().ShowError(new FixedValueRalsatraMessage(ex.Message), Dalsario.Infrastructure.Resources.Labels.ErrorDialog_title);
            }
        }

        /// <summary>
        /// Returns the Invalid Targets Text
        /// </summary>
        [ControllerTargetValidationProperty]
        [NestedProperty]
        public override string InvalidTargetsText
        {
            get
            {
                // Requires AnalysisController to implement IPluginAnalysisControllerBase;
                // otherwise the cast throws when the binding reads this property.
                var analysisController = (IPluginAnalysisControllerBase) AnalysisController;

                return analysisController.GetInvalidTargetsText();
            }
        }
    }
}
