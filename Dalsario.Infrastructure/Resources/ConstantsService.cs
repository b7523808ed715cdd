namespace Dalsario.Infrastructure.Resources
{
    using System.Collections.ObjectModel;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// Gives the values of <see cref="ConstantValues"/>.
    /// </summary>
    public class ConstantsService : IConstantsService
    {
        /// <inheritdoc />
        public double MinAllowedTemperature
        {
            get { return ConstantValues.MinAllowedTemperature; }
        }

        /// <inheritdoc />
        public double MaxAllowedTemperature
        {
            get { return ConstantValues.MaxAllowedTemperature; }
        }

        /// <inheritdoc />
        public double MinRecommendedTemperature
        {
            get { return ConstantValues.MinRecommendedTemperature; }
        }

        /// <inheritdoc />
        public double MaxRecommendedTemperature
        {
            get { return ConstantValues.MaxRecommendedTemperature; }
        }

        /// <inheritdoc />
        public ObservableCollection<ColorItem> AvailableColorsForColorPicker
        {
            get { return ConstantValues.AvailableColorsForColorPicker; }
        }

        /// <inheritdoc />
        public ObservableCollection<ColorItem> StandardColorsForColorPicker
        {
            get { return ConstantValues.StandardColorsForColorPicker; }
        }
    }
}
