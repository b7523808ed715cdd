/*
 * Event arguments carrying the changed objects and the id of the controller behind the change.
 */
using System;
using System.Collections.Generic;
using Dalsario.GeneExpressionPlugin.Common.CustomAttributes;

namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    public class DataChangedEventArgs : EventArgs
    {
        public DataChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId)
        {
            // The list reference is stored as given, so receivers see any later changes made to
            // it.
            DataChangedObjects = dataChangedList;
            ControllerId = controllerId;
        }

        public List<ChangedObject> DataChangedObjects { get; private set; }

        public int ControllerId { get; private set; }
    }
}
