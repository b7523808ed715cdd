using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Dalsario.TargetDetectionPlugin.Common.Events
{
    /// <summary>
    /// Event send when a user typed in a DataGridCell to switch to another UserControl.
    /// </summary>
    public class DataGridEndEditEvent : EventAggregatorEventBase<System.EventArgs>
    {
        #region Constructor
        /// <summary>
        /// Parameterless so the event aggregator can create the event type; it carries no payload
        /// beyond EventArgs.
        /// </summary>
        public DataGridEndEditEvent() { }
        #endregion        
    }
}
