using System.Collections.Generic;

namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    public class DataChangedEventArgs : System.EventArgs
    {       
        public DataChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId)
        {
            // The caller's list is stored by reference, not copied, so later changes to that list
            // show through DataChangedObjects.
            this.DataChangedObjects = dataChangedList;
            this.ControllerId = controllerId;
        }

        /// <summary>
        /// Gets list of all changed object.
        /// </summary>
        public List<ChangedObject> DataChangedObjects { get; private set; }

        /// <summary>
        /// Uniqe Id of controller of which object has been changed.
        /// </summary>
        public int ControllerId { get; private set; }
    }
}
