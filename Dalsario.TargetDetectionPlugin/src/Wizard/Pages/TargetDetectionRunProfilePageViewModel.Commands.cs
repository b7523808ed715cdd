/*
 * Provides the run profile page's three template commands and the handlers they run. Selecting a
 * custom template loops through an open-file dialog until the user picks a template with fewer
 * analyses than the allowed maximum, or gives up. It then swaps that template into
 * AvailableTemplates and selects it. Adding moves SelectedTemplate into
 * MultipleSelectedTemplatesList, and removing takes SelectedMultipleTemplate out of it. Both then
 * re-merge the list through ManageMergingOfSelectedTemplates. ReevaluateCommandsCanExecute
 * dereferences AddTemplateCommand, so CreateLocalCommands has to run before anything calls it.
 */
#region Using Directives

using System;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.Unity;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Dalsario.Infrastructure.Events.Process;
using Dalsario.ObjectModel.Kits;
using Dalsario.TargetDetectionPlugin.Events.Arguments;
using Dalsario.TargetDetectionPlugin.Resources;
using Experiment = Dalsario.ObjectModel.Experiment.Experiment;

#endregion

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    [HasSelfValidation]
    public partial class TargetDetectionRunProfilePageViewModel
    {
        #region Cmd Instances

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.SelectCustomTemplateCommand"/>.
        /// </summary>
        public RalsatraCommand SelectCustomTemplateCommand
        {
            get => this.selectCustomTemplateCommand;
            private set => this.selectCustomTemplateCommand = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.AddTemplateCommand"/>.
        /// </summary>
        public RalsatraCommand AddTemplateCommand
        {
            get => this.addTemplateCommand;
            private set => this.addTemplateCommand = value;
        }

        /// <summary>
        /// <see cref="ITargetDetectionRunProfilePageViewModel.RemoveTemplateFromMultipleTemplateListCommand"/>.
        /// </summary>
        public RalsatraCommand RemoveTemplateFromMultipleTemplateListCommand
        {
            get => this.removeTemplateFromMultipleTemplateListCommand;
            private set => this.removeTemplateFromMultipleTemplateListCommand = value;
        }

        #region Create Cmds

        private void CreateLocalCommands()
        {
            // Each command takes this view model plus an execute delegate and, for the first two,
            // a can-execute delegate that AddTemplateCommand.RaiseCanExecuteChanged re-queries.
            this.SelectCustomTemplateCommand = new RalsatraCommand(this, this.OnSelectCustomTemplateCommandExecute, this.OnSelectCustomTemplateCommandCanExecute);
            this.AddTemplateCommand = new RalsatraCommand(this, this.OnAddTemplateCommand, this.OnAddTemplateCommandCanExecute);
            // Created without a can-execute delegate, unlike the other two commands.
            this.RemoveTemplateFromMultipleTemplateListCommand = new RalsatraCommand(this, this.OnRemoveTemplateFromMultipleTemplateListCommand);
        }

        #endregion Create Cmds

        #region Cmd Implementation

        #region OnSelectCustomTemplateCommand

        /// <summary>
        /// Always true, so picking a custom template file is possible in any page state.
        /// </summary>
        private bool OnSelectCustomTemplateCommandCanExecute(EmptyCommandArgument args)
        {
            return true;
        }

        private void OnSelectCustomTemplateCommandExecute(EmptyCommandArgument args)
        {
            // get last used path
            IOpenFileDialogViewModel openFileDialogViewModel = this.Container.Resolve<IOpenFileDialogViewModel>();
            // Single selection, so SelectedPath holds exactly the one file that is loaded below.
            openFileDialogViewModel.MultiSelect = false;

            // The folder the dialog opens in comes from user settings; if it is null or empty, the
            // user's Personal (Documents) folder is used instead.
            string currentPath =
                this.userSettingsController.GetCustomFieldValue(MSettingsCategory, "LastUsedPath");
            if (string.IsNullOrEmpty(currentPath))
            {
                currentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // The analysis limit comes from a container-resolved constants service, while the file
            // filter below uses the injected constantsService field.
            var wizardConstantsService = this.Container.Resolve<IConstantsService>();

            var warningDialog = this.Container.Resolve<IWarningDialogViewModel>();
            // Built once and reused by every retry of the loop.
            RalsatraMessage ralsatraMessage = new RalsatraMessage(Resources.Messages.MessageKeys.Wizard_SelectTemplate_ContainsMaxAnalyses);

            MessageBoxResult result;
            Experiment experimentFromCustomTemplate;

            // The loop ends by break only when the loaded template is within the analysis limit. A
            // cancelled dialog, a template that loads as null, or a declined warning returns early
            // without changing any state or the stored path. Example with a maximum of 10: a
            // template with 10 analyses shows the warning, OK reopens the dialog, and any other
            // answer leaves.
            do
            {
                result = openFileDialogViewModel.ShowDialog(
                    Labels.Wizard_RunProfile_Step_SelectTemplate_OpenFileDialog_Header_lbl,
                    currentPath,
                    this.constantsService.FileOpenDialogTemplateFilesFilter);

                if (result != MessageBoxResult.OK)
                {
                    return;
                }

                experimentFromCustomTemplate = this.wizardController.GetExperimentFromTemplate(openFileDialogViewModel.SelectedPath);
                if (experimentFromCustomTemplate == null)
                {
                    return;
                }

                // Strict less-than, so a template whose analysis count equals the maximum is
                // rejected.
                if (experimentFromCustomTemplate.Analyses.Count < wizardConstantsService.MaximumNumberOfAnalyses)
                {
                    break;
                }
                else
                {
                    // Only OK on the warning reopens the file dialog for another attempt.
                    if (MessageBoxResult.OK != warningDialog.ShowWarning(ralsatraMessage, Labels.Wizard_RunProfile_SelectedTemplate_lbl))
                    {
                        return;
                    }
                }
            }
            while (true);

            // Only one custom template is kept in AvailableTemplates: the previous one is removed
            // before the new one is added.
            if (this.AvailableTemplates.Contains(this.CustomTemplate))
            {
                this.AvailableTemplates.Remove(this.CustomTemplate);
            }

            // The Contains check keeps an experiment that is already listed from being added
            // twice.
            if (!this.AvailableTemplates.Contains(experimentFromCustomTemplate))
            {
                this.AvailableTemplates.Add(experimentFromCustomTemplate);
            }

            // The SelectedTemplate setter runs the compatibility check and refreshes commands, but
            // only when the value differs from the current one.
            this.CustomTemplate = experimentFromCustomTemplate;
            this.SelectedTemplate = experimentFromCustomTemplate;

            // Runs again because the SelectedTemplate setter skips its refresh when the same
            // experiment is chosen a second time.
            this.ReevaluateCommandsCanExecute();

            // store last used path
            this.userSettingsController.AddCustomField("LastUsedPath", "LastUsedPath", openFileDialogViewModel.CurrentPath);
        }

        #endregion OnSelectCustomTemplateCommand

        /// <summary>
        /// Adds the <see cref="Experiment"/> corresponding to <see cref="SelectedTemplate"/> in the
        /// list <see cref="MultipleSelectedTemplatesList"/>.
        /// <para>Has the <see cref="Experiment"/> changed and verifies if the
        /// <see cref="Experiment"/> has corrupt green channel</para>
        /// </summary>
        /// <param name="args">N/A.</param>
        private void OnAddTemplateCommand(EmptyCommandArgument args)
        {
            // Nothing to add without a selection; CanExecute already reports this case with its
            // own tooltip.
            if (this.SelectedTemplate == null)
            {
                return;
            }

            // HasTemplateCorruptGreenChannel shows its own error dialog, so a corrupt template is
            // simply not added.
            if (this.HasTemplateCorruptGreenChannel(this.SelectedTemplate))
            {
                return;
            }

            // If the user cancels the discard-changes warning, the list stays untouched.
            if (!this.HasExperimentChangedAndContinue())
            {
                return;
            }

            // Appended at the end, which the incremental merge relies on because it merges only
            // Last() into the previous result.
            this.MultipleSelectedTemplatesList.Add(this.SelectedTemplate);
            // Clearing the selection makes CanExecute return false with the no-template tooltip
            // until another template is picked.
            this.SelectedTemplate = null;

            this.ReevaluateCommandsCanExecute();
            // Runs after the list change, passing true so that only the new entry is merged in.
            this.ManageMergingOfSelectedTemplates(true);
        }

        private bool OnAddTemplateCommandCanExecute(EmptyCommandArgument args)
        {
            // The checks run in order and the first failure sets the tooltip. For example, a
            // restricted user who already has one template sees the non-admin tooltip even when
            // nothing is selected.
            if (this.wizardController.AccessRestricted && this.MultipleSelectedTemplatesList.Count == 1)
            {
                this.AddButtonToolTipText = Resources.Errors.Wizard_RunProfile_AddTemplateBtn_Tooltip_NonAdmin;
                return false;
            }

            // Equality rather than greater-or-equal, so this blocks only when the count is exactly
            // at the maximum.
            if (this.MultipleSelectedTemplatesList.Count ==
                this.constantsService.MaxNumbSelectedMultipleTemplates)
            {
                this.AddButtonToolTipText = Labels.Wizard_RunProfile_AddTemplateBtn_Tooltip_MaxTemplates;
                return false;
            }

            if (this.SelectedTemplate == null)
            {
                this.AddButtonToolTipText = Labels.Wizard_RunProfile_AddTemplateBtn_Tooltip_NoTemplateSelected;
                return false;
            }

            // When the template is incompatible, the tooltip set by
            // VerifyCompatibilityOfSelectedTemplate is kept; when it is compatible, the tooltip is
            // cleared.
            this.AddButtonToolTipText = this.IsSelectedTemplateCompatible ? null : this.AddButtonToolTipText;
            return this.IsSelectedTemplateCompatible;
        }

        private void OnRemoveTemplateFromMultipleTemplateListCommand(EmptyCommandArgument args)
        {
            // Cancelling the discard-changes warning leaves the list and the merge as they are.
            if (!this.HasExperimentChangedAndContinue())
            {
                return;
            }

            // The summary is cleared first because the entry being removed may be the one it
            // shows.
            this.UpdateSummary(null);
            // If nothing is selected, Remove finds nothing, but merging and the compatibility
            // check below still rerun.
            this.MultipleSelectedTemplatesList.Remove(this.SelectedMultipleTemplate);
            // Passing false rebuilds the merge from all remaining entries.
            this.ManageMergingOfSelectedTemplates(false);
            // The current SelectedTemplate may now be compatible, or no longer a duplicate,
            // against the shortened list.
            this.VerifyCompatibilityOfSelectedTemplate();

            this.ReevaluateCommandsCanExecute();
        }

        #endregion Cmd Implementation

        #region Reevaluate

        protected override void ReevaluateCommandsCanExecute()
        {
            // The base refresh runs first, then the page validity update, so the Add CanExecute
            // sees the current list.
            base.ReevaluateCommandsCanExecute();

            this.ReevaluateIsPageValid();

            this.AddTemplateCommand.RaiseCanExecuteChanged();
        }

        private void OnAddRalsatraKitEvent(AddRalsatraKitEventArgs args)
        {
            // A null kit is ignored; otherwise the kit is wrapped in a new lot before the shared
            // handling.
            if (args.Kit == null)
                return;
            var toAdd = new RalsatraKitLot(args.Kit);
            this.HandleKitSelectionChanges(toAdd);
        }

        private void OnAddRalsatraKitFromBarcodeScannerEvent(TargetDetectionKitBarcodeAddedEventArgs args)
        {
            // The barcode event already carries a lot, so it is passed through unchanged.
            this.HandleKitSelectionChanges(args.RalsatraKitLot);
        }

        protected override bool IsValidationActive()
        {
            // Always true, so validation stays active for this page.
            return true;
        }

        #endregion Reevaluate
    }

    #endregion Cmd Instances
}
