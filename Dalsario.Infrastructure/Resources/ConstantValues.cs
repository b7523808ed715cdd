namespace Dalsario.Infrastructure.Resources
{
    using System.Collections.ObjectModel;
    using System.Windows.Media;
    using Dalsario.ObjectModel.Experiment.Run;
    using Xceed.Wpf.Toolkit;

    /// <summary>
    /// Constant values shared by the Dalsario parts: temperature limits of the cycler, file types,
    /// limits of the home screen and the colors offered by the color pickers.
    /// </summary>
    public static class ConstantValues
    {
        /// <summary>
        /// Gets the lowest temperature (°C) a step may have.
        /// </summary>
        public static double MinAllowedTemperature
        {
            get { return 35; }
        }

        /// <summary>
        /// Gets the highest temperature (°C) a step may have.
        /// </summary>
        public static double MaxAllowedTemperature
        {
            get { return 99; }
        }

        /// <summary>
        /// Gets the lowest recommended temperature (°C) of a step; below it a warning is shown.
        /// </summary>
        public static double MinRecommendedTemperature
        {
            get { return 40; }
        }

        /// <summary>
        /// Gets the highest recommended temperature (°C) of a step; above it a warning is shown.
        /// </summary>
        public static double MaxRecommendedTemperature
        {
            get { return 98; }
        }

        /// <summary>
        /// Gets the smallest number of cycles of a long range.
        /// </summary>
        public static int MinAllowedLongRangeCycleAmount
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the shortest duration (s) of a step.
        /// </summary>
        public static int MinAllowedTime
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the file type filter of the experiment files.
        /// </summary>
        public static string ExperimentFileType
        {
            get { return "*.rbF"; }
        }

        /// <summary>
        /// Gets how many recent experiments and favourite templates the home screen lists.
        /// </summary>
        public static int MaximumNumberOfFilesInHome
        {
            get { return 10; }
        }

        /// <summary>The gain method of new acquisitions.</summary>
        public const GainMethod DefaultGainMethod = GainMethod.AutoGain;

        /// <summary>The fluorescence the automatic gain of a melt aims at, at most.</summary>
        public const double MeltGainSettingsDefaultMaxFluorescence = 70;

        /// <summary>The lowest fluorescence the automatic gain of a cycling acquisition aims at.</summary>
        public const double AutoGainSettingsDefaultMinFluorescence = 5;

        /// <summary>The highest fluorescence the automatic gain of a cycling acquisition aims at.</summary>
        public const double AutoGainSettingsDefaultMaxFluorescence = 10;

        /// <summary>The lowest gain level the automatic gain of a cycling acquisition may choose.</summary>
        public const double AutoGainSettingsDefaultMinGain = -10;

        /// <summary>The highest gain level the automatic gain of a cycling acquisition may choose.</summary>
        public const double AutoGainSettingsDefaultMaxGain = 10;

        /// <summary>
        /// Gets the colors the color pickers offer. A new collection is made on each call, so a
        /// picker that changes its collection does not change the others.
        /// </summary>
        public static ObservableCollection<ColorItem> AvailableColorsForColorPicker
        {
            get
            {
                return CreateColorItems(
                    Colors.Red, "Red", Colors.Green, "Green", Colors.Blue, "Blue", Colors.Orange, "Orange",
                    Colors.Purple, "Purple", Colors.Brown, "Brown", Colors.Magenta, "Magenta", Colors.Cyan, "Cyan",
                    Colors.Gold, "Gold", Colors.DarkGreen, "Dark green", Colors.Navy, "Navy", Colors.Maroon, "Maroon",
                    Colors.Olive, "Olive", Colors.Teal, "Teal", Colors.Pink, "Pink", Colors.Gray, "Gray",
                    Colors.Black, "Black", Colors.YellowGreen, "Yellow green", Colors.SkyBlue, "Sky blue", Colors.Salmon, "Salmon");
            }
        }

        /// <summary>
        /// Gets the standard colors the color pickers offer first.
        /// </summary>
        public static ObservableCollection<ColorItem> StandardColorsForColorPicker
        {
            get
            {
                return CreateColorItems(
                    Colors.Red, "Red", Colors.Green, "Green", Colors.Blue, "Blue", Colors.Orange, "Orange",
                    Colors.Purple, "Purple", Colors.Brown, "Brown", Colors.Black, "Black", Colors.Gray, "Gray");
            }
        }

        /// <summary>
        /// Makes color items from pairs of a color and its name.
        /// </summary>
        /// <param name="colorsAndNames">A color, its name, the next color, its name, ...</param>
        /// <returns>The color items.</returns>
        private static ObservableCollection<ColorItem> CreateColorItems(params object[] colorsAndNames)
        {
            var items = new ObservableCollection<ColorItem>();
            for (int i = 0; i + 1 < colorsAndNames.Length; i += 2)
            {
                items.Add(new ColorItem((Color)colorsAndNames[i], (string)colorsAndNames[i + 1]));
            }

            return items;
        }
    }
}
