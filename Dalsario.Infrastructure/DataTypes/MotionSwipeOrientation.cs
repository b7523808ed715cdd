namespace Dalsario.Infrastructure.DataTypes
{
    /// <summary>
    /// Orientation of a swipe gesture.
    /// </summary>
    public enum MotionSwipeOrientation
    {
        /// <summary>A horizontal swipe.</summary>
        Horizontal,

        /// <summary>A vertical swipe.</summary>
        Vertical
    }
}
