namespace Dalsario.TargetDetectionPlugin.Resources
{
    using Dalsario.Infrastructure.Resources;

    /// <summary>
    /// The limits of a long range step, as the application defines them.
    /// </summary>
    public partial class ConstantsService
    {
        /// <summary>
        /// Gets the least number of cycles of a long range.
        /// </summary>
        public int MinAllowedLongRangeCycleAmount
        {
            get { return ConstantValues.MinAllowedLongRangeCycleAmount; }
        }

        /// <summary>
        /// Gets the least hold time in seconds.
        /// </summary>
        public int MinAllowedTime
        {
            get { return (int)ConstantValues.MinAllowedTime; }
        }
    }
}
