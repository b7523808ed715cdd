namespace Dalsario.Infrastructure.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Extensions to the tubes of an experiment.
    /// </summary>
    public static class TubeExtensions
    {
        /// <summary>
        /// Gets the tubes that are in use: those with a sample whose type is not
        /// <see cref="SampleType.NotInUse"/>.
        /// </summary>
        /// <param name="tubes">The tubes.</param>
        /// <returns>The tubes in use, in their order.</returns>
        public static IEnumerable<Tube> GetInUseTubes(this IEnumerable<Tube> tubes)
        {
            return tubes.Where(tube => tube != null && tube.Sample != null && tube.Sample.SampleType != SampleType.NotInUse);
        }
    }
}
