namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    using System;

    /// <summary>
    /// Application environment holding three icon URIs: disabled, enabled and active.
    /// </summary>
    /// <seealso cref="Ralsatra.ApplicationFramework.Presentation.Environments.ApplicationEnvironment" />
    public class SimpleIconSetApplicationEnvironment : ApplicationEnvironment
    {
        #region Fields

        /// <summary>
        /// Any of the three may stay null; nothing in this class requires them to be set or checks
        /// them.
        /// </summary>
        Uri disabledIconUri;
        Uri enabledIconUri;
        Uri activeIconUri;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleIconSetApplicationEnvironment"/> class.
        /// </summary>
        /// <param name="environmentKey">The environment key.</param>
        public SimpleIconSetApplicationEnvironment(string environmentKey) : base(environmentKey) 
        {
        }

        #region Properties

        /// <summary>
        /// Gets or sets the disabled icon URI.
        /// </summary>
        /// <value>
        /// The disabled icon URI.
        /// </value>
        public Uri DisabledIconUri 
        {
            // Plain storage with no change notification, so bindings read the value once and do
            // not see later assignments.
            get { return this.disabledIconUri; }
            set { this.disabledIconUri = value; }
        }

        /// <summary>
        /// Gets or sets the enabled icon URI.
        /// </summary>
        /// <value>
        /// The enabled icon URI.
        /// </value>
        public Uri EnabledIconUri
        {
            get { return this.enabledIconUri; }
            set { this.enabledIconUri = value; }
        }

        /// <summary>
        /// Gets or sets the active icon URI.
        /// </summary>
        /// <value>
        /// The active icon URI.
        /// </value>
        public Uri ActiveIconUri
        {
            get { return this.activeIconUri; }
            set { this.activeIconUri = value; }
        }

        #endregion Properties

    }
}
