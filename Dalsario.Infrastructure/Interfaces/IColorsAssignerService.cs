namespace Dalsario.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Assigns distinct colors to tubes and to the objects of a plot.
    /// </summary>
    public interface IColorsAssignerService
    {
        /// <summary>
        /// Assigns a color to each tube.
        /// </summary>
        /// <param name="tubes">The tubes.</param>
        void AssignTubeColors(IEnumerable<Tube> tubes);

        /// <summary>
        /// Assigns border and content colors to the objects.
        /// </summary>
        /// <param name="coloredObjects">The objects.</param>
        void AssignColors(IEnumerable<IColoredObject> coloredObjects);
    }
}
