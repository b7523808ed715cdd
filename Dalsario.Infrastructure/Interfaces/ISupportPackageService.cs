namespace Dalsario.Infrastructure.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Creates the support package of an experiment (the experiment with the logs that help to
    /// analyse a problem).
    /// </summary>
    public interface ISupportPackageService
    {
        /// <summary>
        /// Creates the support package of the experiment of a controller.
        /// </summary>
        /// <param name="experimentController">The controller of the experiment.</param>
        /// <param name="silent">If set to <c>true</c>, the package is written without asking the user.</param>
        /// <returns>The task of the creation.</returns>
        Task CreateSupportPackageAsync(IExperimentController experimentController, bool silent);
    }
}
