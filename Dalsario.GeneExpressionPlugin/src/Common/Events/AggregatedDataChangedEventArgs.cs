#region References
using System;
using System.Collections.Generic; 

#endregion

/// <summary>
/// Namespace containing event arguments
/// </summary>
namespace Dalsario.GeneExpressionPlugin.Common.Events
{
    /// <summary>
    /// Arguments sent along with event.
    /// </summary>
    public class AggregatedDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// constructor for AggregatedDataChangedEventArgs
        /// </summary>
        public AggregatedDataChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId)
        {
            // The list is stored by reference, not copied, so later changes to it by the sender
            // are visible to handlers; null is accepted as given.
            DataChangedObjects = dataChangedList;
            AggregatedResultsControllerId = controllerId; 
        }

        /// <summary>
        /// DataChangedObject property
        /// </summary>
        public List<ChangedObject> DataChangedObjects
        {
            // The setters are private so handlers cannot swap the list or the controller id once
            // the event is raised.
            get;
            private set;
        }
        /// <summary>
        /// Property AggregatedResultsControllerId
        /// </summary>
        public int AggregatedResultsControllerId
        {
            get;
            private set;
        }
    }
}
