namespace Dalsario.Infrastructure.Resources
{
    using System.Collections.ObjectModel;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// Gives the constant values shared by the Dalsario parts (see <see cref="ConstantValues"/>)
    /// through the container, so a part can be given other values.
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Gets the lowest temperature (°C) a step may have.
        /// </summary>
        double MinAllowedTemperature { get; }

        /// <summary>
        /// Gets the highest temperature (°C) a step may have.
        /// </summary>
        double MaxAllowedTemperature { get; }

        /// <summary>
        /// Gets the lowest recommended temperature (°C) of a step.
        /// </summary>
        double MinRecommendedTemperature { get; }

        /// <summary>
        /// Gets the highest recommended temperature (°C) of a step.
        /// </summary>
        double MaxRecommendedTemperature { get; }

        /// <summary>
        /// Gets the colors the color pickers offer.
        /// </summary>
        ObservableCollection<ColorItem> AvailableColorsForColorPicker { get; }

        /// <summary>
        /// Gets the standard colors the color pickers offer first.
        /// </summary>
        ObservableCollection<ColorItem> StandardColorsForColorPicker { get; }
    }
}
