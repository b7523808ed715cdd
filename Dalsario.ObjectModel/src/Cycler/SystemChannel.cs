using System;

namespace Dalsario.ObjectModel.Cycler
{
    /// <summary>
    /// SystemChannel represents a combination of a specific emitter-detector pair that comes with
    /// the system and is not defined by the user.
    /// </summary>
    [Serializable]
    public class SystemChannel : Channel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemChannel"/> class.
        /// </summary>
        public SystemChannel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemChannel"/> class as a copy of the
        /// given channel.
        /// </summary>
        /// <param name="sourceChannel">The source channel.</param>
        public SystemChannel(Channel sourceChannel)
            : base(sourceChannel)
        {
        }
    }
}
