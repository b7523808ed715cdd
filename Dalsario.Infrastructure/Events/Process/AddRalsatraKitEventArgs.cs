namespace Dalsario.Infrastructure.Events.Process
{
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// Payload of the <see cref="AddRalsatraKitEvent"/>: the kit to add.
    /// </summary>
    public class AddRalsatraKitEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddRalsatraKitEventArgs"/> class.
        /// </summary>
        /// <param name="kit">The kit to add.</param>
        public AddRalsatraKitEventArgs(RalsatraKit kit)
        {
            this.Kit = kit;
        }

        /// <summary>
        /// Gets the kit to add.
        /// </summary>
        public RalsatraKit Kit { get; private set; }
    }
}
