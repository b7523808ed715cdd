namespace Dalsario.TargetDetectionPlugin.Wizard
{
    using System.Collections.Generic;
    using System.Windows;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;

    using Dalsario.Infrastructure.Events.ExperimentHandling;
    using Dalsario.TargetDetectionPlugin.Resources;
    using Dalsario.TargetDetectionPlugin.Wizard.Controller;
    using Dalsario.TargetDetectionPlugin.Wizard.Pages;

    /// <summary>
    /// The target detection wizard: run profile, plate file import, targets, assay grouping,
    /// target and assay rules, assay assignment and analysis parameters, in this order. On finish
    /// the settings go to the analysis of the existing experiment, or the new experiment is handed
    /// to the process layer to be opened.
    /// </summary>
    public class TargetDetectionWizardViewModel : FixedWizardViewModelBase, ITargetDetectionWizardViewModel
    {
        /// <summary>
        /// The name under which the pages receive the wizard controller.
        /// </summary>
        private const string WizardControllerParameterName = "wizardController";

        /// <summary>
        /// The command that closes the modal dialog the wizard is shown in.
        /// </summary>
        private readonly RalsatraParameterCommand<MessageBoxResult> closeModalDialogCommand;

        /// <summary>
        /// The wizard controller all pages work on.
        /// </summary>
        private readonly ITargetDetectionWizardController wizardController;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetDetectionWizardViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        /// <param name="CloseModalDialogCommand">The command that closes the hosting dialog.</param>
        /// <param name="targetDetectionWizardController">The wizard controller.</param>
        public TargetDetectionWizardViewModel(IUnityContainer container, RalsatraParameterCommand<MessageBoxResult> CloseModalDialogCommand, ITargetDetectionWizardController targetDetectionWizardController)
            : base(container)
        {
            this.closeModalDialogCommand = CloseModalDialogCommand;
            this.wizardController = targetDetectionWizardController;
            this.DisplayName = Labels.Wizard_Title_lbl;
        }

        /// <summary>
        /// Gets the wizard controller.
        /// </summary>
        public ITargetDetectionWizardController WizardController
        {
            get { return this.wizardController; }
        }

        /// <summary>
        /// Registers the pages, each resolved with the wizard controller.
        /// </summary>
        protected override void OnRegisterFixedPageViewModels()
        {
            // The run profile page comes first for a new experiment: the later pages read the
            // experiment it creates from the selected template.
            if (!this.wizardController.UseExistingExperiment)
            {
                this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionRunProfilePageViewModel>());
            }

            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionImportQdefPageViewModel>());
            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionTargetDefinitionPageViewModel>());
            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionAssayGroupingPageViewModel>());
            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionTargetAndAssayRulesViewModel>());
            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionAssayAssignmentPageViewModel>());
            this.AddFixedPageViewModel(this.ResolvePage<ITargetDetectionAnalysisParametersPageViewModel>());
        }

        /// <summary>
        /// Hands the result of the wizard on and closes the dialog: an existing experiment gets the
        /// settings applied to its analysis; a new experiment gets the assay assignment mapped to
        /// its tubes and is sent to be opened.
        /// </summary>
        protected override void OnFinishWizard()
        {
            if (this.wizardController.UseExistingExperiment)
            {
                this.wizardController.ApplySettingsToAnalysis();
            }
            else if (this.wizardController.Experiment != null)
            {
                this.wizardController.MapAssayAssignmentToExistingTubes();
                this.Container.Resolve<IEventAggregator>().GetEvent<CreateExperimentFromExperimentEvent>().Publish(
                    new CreateExperimentFromExperimentEventArguments(this.wizardController.Experiment, true, new List<RalsatraMessageBase>()));
            }

            if (this.closeModalDialogCommand != null)
            {
                this.closeModalDialogCommand.Execute(MessageBoxResult.OK);
            }
        }

        /// <summary>
        /// Resolves a page view model with the wizard controller.
        /// </summary>
        /// <typeparam name="TPage">The page interface.</typeparam>
        /// <returns>The page.</returns>
        private TPage ResolvePage<TPage>() where TPage : IFixedPageViewModel
        {
            return this.Container.Resolve<TPage>(new ParameterOverride(WizardControllerParameterName, this.wizardController));
        }
    }
}
