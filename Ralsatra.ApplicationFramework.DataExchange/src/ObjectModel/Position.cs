namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// One position of a plate: its zero-based index and what it holds.
    /// </summary>
    public class Position
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Position"/> class.
        /// </summary>
        public Position()
        {
            this.Content = new PositionContent();
        }

        /// <summary>
        /// Gets or sets the zero-based index of the position.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the content of the position.
        /// </summary>
        public PositionContent Content { get; set; }
    }
}
