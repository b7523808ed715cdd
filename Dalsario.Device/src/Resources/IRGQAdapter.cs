namespace Dalsario.Device.Resources
{
    using System.Collections.ObjectModel;
    using global::Device.ApplicationInterface.ObjectModel;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Translates an experiment's run profile into the run profile the cycler driver runs.
    /// </summary>
    public interface IRGQAdapter
    {
        /// <summary>
        /// Translates a run profile of the program into the driver's run profile.
        /// </summary>
        /// <param name="runProfileDalsario">The run profile of the experiment.</param>
        /// <param name="tubes">The tubes of the experiment (they pick the tubes read for autogain).</param>
        /// <returns>The driver's run profile.</returns>
        ITranslatedRunProfile TranslateDalsarioRunProfileToDeviceController(RunProfile runProfileDalsario, ObservableCollection<Tube> tubes);
    }
}
