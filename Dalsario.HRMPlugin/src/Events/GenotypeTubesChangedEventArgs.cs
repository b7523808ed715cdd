using System.Collections.Generic;
using Dalsario.Common.Events;

namespace Dalsario.HRMPlugin.Events
{
    /// <summary>
    /// The GenotypeTubesChangedEventArgs class.
    /// </summary>
    public class GenotypeTubesChangedEventArgs : DataChangedEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GenotypeTubesChangedEventArgs"/> class.
        /// </summary>
        /// <param name="dataChangedList">The data changed list.</param>
        /// <param name="controllerId">The controller id.</param>
        public GenotypeTubesChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId) : base(dataChangedList, controllerId) { }

        #endregion
    }
}
