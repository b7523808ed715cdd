namespace Dalsario.ObjectModel.ApplicationSettings
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Class for storing custom field data.
    /// </summary>
    public class CustomFieldData : ObjectModelBase
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFieldData"/> class.
        /// </summary>
        public CustomFieldData()
        {
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public virtual string UserName { get; set; }

        /// <summary>
        /// Gets or sets the name of the module.
        /// </summary>
        /// <value>The name of the module.</value>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module", Justification = "RC Too much risk.")]
        public virtual string Module { get; set; }

        /// <summary>
        /// Gets or sets the name of the key.
        /// </summary>
        /// <value>The name of the key.</value>
        public virtual string Key { get; set; }

        /// <summary>
        /// Gets or sets the name of the value.
        /// </summary>
        /// <value>The name of the value.</value>
        public virtual string Value { get; set; }

        #endregion
    }
}
