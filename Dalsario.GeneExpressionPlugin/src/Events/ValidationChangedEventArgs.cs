using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Events;

namespace Dalsario.GeneExpressionPlugin.Events
{
    /// <summary>
    /// ValidationChangedEvent Args
    /// </summary>
    public class ValidationChangedEventArgs : DataChangedEventArgs
    {

        /// <summary>
        /// The DataChangedObjects
        /// </summary>
        private HashSet<ValidationBase> dataChangedObjects;

        /// <summary>
        /// Initializes a new instance of the ValidationChangedEventArgs class.
        /// </summary>
        /// <param name="controllerId">The controller ID</param>
        /// <param name="entityMetadata">The entitymetadata</param>
        public ValidationChangedEventArgs(int controllerId, IEnumerable<ValidationBase> entityMetadata)
            : base(null, controllerId)
        {
            // The set copies the passed sequence, so later changes to that sequence do not reach
            // the event. Duplicates collapse into one entry under the element type's equality. A
            // null sequence makes the HashSet constructor throw ArgumentNullException.
            this.DataChangedObjects = new HashSet<ValidationBase>(entityMetadata);
        }

         /// <summary>
        /// Gets or sets the DataChangedObjects
        /// </summary>
        public HashSet<ValidationBase> DataChangedObjects
        {
            get { return this.dataChangedObjects; }
            // The setter is private, so only the constructor assigns the set. Subscribers can
            // still add or remove entries in the set they receive.
            private set { this.dataChangedObjects = value; }
        }
    }
}
