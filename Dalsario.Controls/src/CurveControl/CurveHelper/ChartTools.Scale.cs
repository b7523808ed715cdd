namespace Dalsario.Controls.CurveControl.CurveHelper
{
    /// <summary>
    /// The grid step of the curve control.
    /// </summary>
    public static partial class ChartTools
    {
        /// <summary>
        /// Rounds input to a decimal step of 1, 2 or 5 times a power of ten.
        /// </summary>
        /// <param name="input">The wanted step (positive).</param>
        /// <returns>The nicest step.</returns>
        public static double NicestScaleValue(double input)
        {
            return NicestScaleValue(input, new double[] { 1, 2, 5 }, 10);
        }
    }
}
