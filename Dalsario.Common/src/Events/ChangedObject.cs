using System.Collections.Generic;
using System.Linq;

namespace Dalsario.Common.Events
{
    /// <summary>
    /// One changed object in a change notification: the object, the kind of change and the names of
    /// its changed properties.
    /// </summary>
    public class ChangedObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangedObject"/> class.
        /// </summary>
        /// <param name="entity">The changed object.</param>
        /// <param name="operation">The kind of change.</param>
        /// <param name="args">The names of the changed properties.</param>
        public ChangedObject(object entity, DataChangedOperation operation, params string[] args)
        {
            this.Entity = entity;
            this.Operation = operation;
            this.Parameters = args != null ? args.ToList() : new List<string>();
        }

        /// <summary>
        /// Gets the changed object.
        /// </summary>
        public object Entity { get; private set; }

        /// <summary>
        /// Gets the kind of change.
        /// </summary>
        public DataChangedOperation Operation { get; private set; }

        /// <summary>
        /// Gets the names of the changed properties.
        /// </summary>
        public IList<string> Parameters { get; private set; }
    }
}
