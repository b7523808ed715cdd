namespace Dalsario.AnalysisLibrary.Controller
{
    using System;

    /// <summary>
    /// The state of a validated analysis parameter; the flags combine, for example a value that is
    /// valid but has not been validated against the run yet.
    /// </summary>
    [Flags]
    public enum ValidationResult
    {
        /// <summary>
        /// No validation state is known.
        /// </summary>
        None = 0,

        /// <summary>
        /// The value is valid.
        /// </summary>
        IsValid = 1,

        /// <summary>
        /// The value has not been validated.
        /// </summary>
        IsNotValidated = 2,

        /// <summary>
        /// The value is invalid.
        /// </summary>
        IsInvalid = 4
    }
}
