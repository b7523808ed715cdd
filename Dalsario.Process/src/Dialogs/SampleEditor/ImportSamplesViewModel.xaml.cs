namespace Dalsario.Process.Dialogs.SampleEditor
{
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Input;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.ExternalInterfaces.Interfaces;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.PluginInterface.Core.Interfaces;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// to view modal dialog import samples
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ImportSamplesViewModel : ModalDialogViewModelBase, IImportSamplesViewModel
    {
        private ObservableCollection<IModalDialogForImportSamplesViewModel> _dialogsForImportSamples;

        private IPluginController _pluginController;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportSamplesViewModel"/> class, offering
        /// the import of the sample values of a file of the cycler's own software.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dispatcher">The dispatcher of the dialog.</param>
        /// <param name="componentDispatcher">The component dispatcher of the dialog.</param>
        /// <param name="pluginController">The controller of the plug-ins.</param>
        /// <param name="experiment">The experiment the samples are imported into.</param>
        /// <param name="experimentController">The controller of the experiment.</param>
        public ImportSamplesViewModel(
            IUnityContainer container,
            IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher,
            IPluginController pluginController,
            Experiment experiment,
            IExperimentController experimentController)
            : base(container, dispatcher, componentDispatcher)
        {
            this._pluginController = pluginController;
            this._dialogsForImportSamples = new ObservableCollection<IModalDialogForImportSamplesViewModel>
            {
                container.Resolve<IImportSmpFileViewModel>(
                    new ParameterOverrides { { "experiment", experiment }, { "experimentController", experimentController } })
            };
            this.CreateLocalCommands();
        }

        /// <summary>
        /// Gets the dialogs for import samples.
        /// </summary>
        /// <value>the dialogs for import samples</value>
        public ObservableCollection<IModalDialogForImportSamplesViewModel> DialogsForImportSamples
        {
            // Only a getter is exposed, so the collection reference itself never changes through
            // this property; only its contents can.
            get { return this._dialogsForImportSamples; }
        }

        /// <summary>
        /// Shows the modal dialog.
        /// </summary>
        public void ShowDialog()
        {
            // Blocks until the dialog is closed, either by the close command or by a chosen import
            // dialog returning OK.
            this.ShowModal();
        }

        /// <summary>
        /// create local commands
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Reevaluates all command, calling their CanExecute() methods.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Behaviour for OnCloseCommand, that gets executed on Execute().
        /// </summary>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            // The result argument is ignored, so every close path ends the dialog the same way.
            this.Close();
        }

        /// <summary>
        /// Check for OnCloseCommand whether it can execute.
        /// Derive for customized behaviour.
        /// Should be overridden by inheritors.
        /// </summary>
        /// <returns>Flag representing whether the command can execute.</returns>
        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            // Closing is never blocked, whatever result is passed in.
            return true;
        }

        /// <summary>
        /// Gets the open import command.
        /// </summary>
        /// <value>The open import command.</value>
        public ICommand OpenImportCommand
        {
            get
            {
                // A new command object is built on every get, so each binding read receives a
                // separate instance.
                return new RalsatraParameterCommand<IModalDialogForImportSamplesViewModel>(this, this.OpenImport);
            }
        }

        /// <summary>
        /// Opens the import.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenImport(IModalDialogForImportSamplesViewModel obj)
        {
            // The selected import dialog runs modally on top of this one; obj must not be null or
            // this call throws.
            var dialogResult = obj.ShowDialog();
            // Only an OK result closes this chooser as well; any other result leaves it open so
            // the user can pick another source.
            if (dialogResult == MessageBoxResult.OK)
            {
                this.Close();
            }
        }
    }
}
