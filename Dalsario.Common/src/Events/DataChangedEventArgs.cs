using System;
using System.Collections.Generic;

namespace Dalsario.Common.Events
{
    /// <summary>
    /// Payload of a change notification: the changed objects and the id of the analysis controller that changed them.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataChangedEventArgs"/> class.
        /// </summary>
        /// <param name="dataChangedList">The changed objects.</param>
        /// <param name="controllerId">The id of the analysis controller.</param>
        public DataChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId)
        {
            this.DataChangedObjects = dataChangedList;
            this.ControllerId = controllerId;
        }

        /// <summary>
        /// Gets the changed objects.
        /// </summary>
        public List<ChangedObject> DataChangedObjects { get; private set; }

        /// <summary>
        /// Gets the id of the analysis controller that made the change.
        /// </summary>
        public int ControllerId { get; private set; }
    }
}
