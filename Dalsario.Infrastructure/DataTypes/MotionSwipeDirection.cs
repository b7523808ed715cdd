namespace Dalsario.Infrastructure.DataTypes
{
    /// <summary>
    /// Direction of a swipe gesture.
    /// </summary>
    public enum MotionSwipeDirection
    {
        /// <summary>A horizontal swipe towards the next item.</summary>
        PositiveDirection,

        /// <summary>A horizontal swipe towards the previous item.</summary>
        NegativeDirection,

        /// <summary>A vertical swipe upwards.</summary>
        Up,

        /// <summary>A vertical swipe downwards.</summary>
        Down
    }
}
