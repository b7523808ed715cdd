namespace Dalsario.Utility
{
    using System.Collections.Generic;
    using System.Linq;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.Infrastructure.Resources;
    using Dalsario.ObjectModel.DataTypes;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Gives tubes and other colored objects the colors of the color pickers, in the pickers'
    /// order, starting again with the first color when all are used.
    /// </summary>
    public class ColorsAssignerService : IColorsAssignerService
    {
        /// <inheritdoc />
        public void AssignTubeColors(IEnumerable<Tube> tubes)
        {
            var colors = GetColors();
            int index = 0;
            foreach (Tube tube in tubes)
            {
                tube.Color = colors[index++ % colors.Count];
            }
        }

        /// <inheritdoc />
        public void AssignColors(IEnumerable<IColoredObject> coloredObjects)
        {
            var colors = GetColors();
            int index = 0;
            foreach (IColoredObject coloredObject in coloredObjects)
            {
                RgbColor color = colors[index++ % colors.Count];
                coloredObject.ContentColor = color;
                coloredObject.BorderColor = color.DeepClone();
            }
        }

        /// <summary>
        /// Gets the colors of the color pickers.
        /// </summary>
        /// <returns>The colors, in the pickers' order.</returns>
        private static IList<RgbColor> GetColors()
        {
            return ConstantValues.AvailableColorsForColorPicker
                .Select(item => new RgbColor(item.Color.A, item.Color.R, item.Color.G, item.Color.B))
                .ToList();
        }
    }
}
