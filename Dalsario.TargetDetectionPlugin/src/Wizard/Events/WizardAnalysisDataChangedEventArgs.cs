/*
 * Event data for wizard analysis changes; the changed-object list and controller id pass unchanged
 * to DataChangedEventArgs, and no members are added.
 */
namespace Dalsario.TargetDetectionPlugin.Wizard.Events
{
    using System.Collections.Generic;

    using Dalsario.TargetDetectionPlugin.Common.Events;

    /// <summary>
    /// Stores information on the data changed.
    /// </summary>
    public class WizardAnalysisDataChangedEventArgs : DataChangedEventArgs
    {
        public WizardAnalysisDataChangedEventArgs(List<ChangedObject> dataChangedList, int controllerId)
            : base(dataChangedList, controllerId)
        {
        }
    }
}
