namespace Dalsario.Process.Dialogs.Run
{
    /// <summary>
    /// The answer to the errors and warnings of a run.
    /// </summary>
    public enum RunErrorHandlingDialogResultType
    {
        /// <summary>No answer yet.</summary>
        None,

        /// <summary>The warnings are ignored and the run goes on.</summary>
        IgnoreWarning,

        /// <summary>The run is stopped.</summary>
        StopRun,

        /// <summary>An error the run cannot recover from is acknowledged.</summary>
        OkConfirmation
    }
}
