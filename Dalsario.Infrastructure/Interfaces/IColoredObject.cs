namespace Dalsario.Infrastructure.Interfaces
{
    using Dalsario.ObjectModel.DataTypes;

    /// <summary>
    /// An object drawn with a border and a content color, which <see cref="IColorsAssignerService"/> assigns.
    /// </summary>
    public interface IColoredObject
    {
        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        RgbColor BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the content.
        /// </summary>
        RgbColor ContentColor { get; set; }
    }
}
