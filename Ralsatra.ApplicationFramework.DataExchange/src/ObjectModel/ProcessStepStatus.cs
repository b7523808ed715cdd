namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// How a process step ended.
    /// </summary>
    public enum ProcessStepStatus
    {
        /// <summary>The step is not known to have ended.</summary>
        Unknown,

        /// <summary>The step ended without error.</summary>
        Completed,

        /// <summary>The step ended with a warning.</summary>
        Warning,

        /// <summary>The step failed.</summary>
        Error,

        /// <summary>The step was aborted.</summary>
        Aborted
    }
}
