namespace Dalsario.Infrastructure.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Threading;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// Controls one experiment: creates, loads, changes, runs and saves it.
    /// </summary>
    public interface IExperimentController : IDisposable
    {
        /// <summary>
        /// Gets the experiment.
        /// </summary>
        Experiment Experiment { get; }

        /// <summary>
        /// Gets the unique id of this controller, which the experiment events carry.
        /// </summary>
        int UniqueId { get; }

        /// <summary>
        /// Gets the audit trail service of the experiment.
        /// </summary>
        IExperimentAuditTrailService ExperimentAuditTrailService { get; }

        /// <summary>
        /// Gets the run controller of the current run, or <c>null</c>.
        /// </summary>
        IRunController RunController { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the experiment has unsaved changes; <c>null</c> while not known.
        /// </summary>
        bool? ExperimentHasChanges { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the experiment was imported and not saved since.
        /// </summary>
        bool ExperimentWasImportedAndNeverSaved { get; set; }

        /// <summary>
        /// Gets a value indicating whether the experiment was never saved.
        /// </summary>
        bool WasNeverSaved { get; }

        /// <summary>
        /// Gets the event that is set when a save finished.
        /// </summary>
        AutoResetEvent SaveAutoResetEvent { get; }

        /// <summary>
        /// Gets the path the experiment was saved to or loaded from.
        /// </summary>
        string SavePath { get; }

        /// <summary>
        /// Gets the analyses of the experiment with their controllers.
        /// </summary>
        Dictionary<Analysis, IAnalysisController> AnalysisAndControllers { get; }

        /// <summary>
        /// Gets the objects whose property changes mark the experiment as changed.
        /// </summary>
        ObservableCollection<object> ObservedObjects { get; }

        /// <summary>
        /// Gets the properties per object whose changes do not mark the experiment as changed.
        /// </summary>
        Dictionary<object, ObservableCollection<string>> ObjectsWithIgnoredProperties { get; }

        /// <summary>
        /// Creates a new, empty experiment.
        /// </summary>
        void CreateEmptyExperiment();

        /// <summary>
        /// Creates the experiment from an experiment or template file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <param name="openExistingExperiment">If set to <c>true</c>, the file is opened as an existing experiment.</param>
        /// <param name="selectedKits">The kits selected for the experiment, or <c>null</c>.</param>
        /// <param name="createExperimentFromExperiment">If set to <c>true</c>, a new experiment is made from the file.</param>
        void CreateExperimentFromFileSystem(string path, bool openExistingExperiment, ObservableCollection<RalsatraKitLot> selectedKits, bool createExperimentFromExperiment);

        /// <summary>
        /// Creates the experiment from an imported experiment.
        /// </summary>
        /// <param name="importedExperiment">The imported experiment.</param>
        /// <param name="path">The path of the imported file.</param>
        /// <param name="extension">The extension of the imported file.</param>
        void CreateExperimentFromImport(Experiment importedExperiment, string path, string extension);

        /// <summary>
        /// Creates the experiment from another experiment.
        /// </summary>
        /// <param name="experiment">The experiment to start from.</param>
        void CreateExperimentFromExperiment(Experiment experiment);

        /// <summary>
        /// Saves the experiment.
        /// </summary>
        /// <param name="path">The path to save to.</param>
        void SaveExperimentToFileSystem(string path);

        /// <summary>
        /// Saves the experiment as a template.
        /// </summary>
        /// <param name="path">The path to save to.</param>
        void SaveExperimentAsTemplateToFileSystem(string path);

        /// <summary>
        /// Adds the analysis of a controller to the experiment.
        /// </summary>
        /// <param name="analysisController">The controller of the analysis.</param>
        void AddAnalysisFromController(IAnalysisController analysisController);

        /// <summary>
        /// Removes the analysis of a controller from the experiment.
        /// </summary>
        /// <param name="analysisController">The controller of the analysis.</param>
        void RemoveAnalysisFromExperiment(IAnalysisController analysisController);

        /// <summary>
        /// Starts the run of the experiment.
        /// </summary>
        void StartExperiment();

        /// <summary>
        /// Stops the run of the experiment.
        /// </summary>
        void StopExperiment();

        /// <summary>
        /// Marks the experiment as changed when an observed property changed.
        /// </summary>
        /// <param name="sender">The object whose property changed.</param>
        /// <param name="e">The event data.</param>
        void SetExperimentHasChanged(object sender, PropertyChangedEventArgs e);

        /// <summary>
        /// Marks the experiment as changed when an observed collection changed.
        /// </summary>
        /// <param name="sender">The collection that changed.</param>
        /// <param name="e">The event data.</param>
        void ExperimentCollectionHasChanged(object sender, NotifyCollectionChangedEventArgs e);
    }
}
