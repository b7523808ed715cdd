namespace Dalsario.Process
{
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Checks whether an experiment taken from another software (a Rotor-Gene run file) can be run
    /// and analysed here: its acquisitions, melt phases and gain settings.
    /// </summary>
    public interface IExperimentCompatibilityCheckService
    {
        /// <summary>
        /// Checks an experiment.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>A result per incompatibility found; none if the experiment is compatible.</returns>
        ValidationResults Validate(Experiment experiment);
    }
}
