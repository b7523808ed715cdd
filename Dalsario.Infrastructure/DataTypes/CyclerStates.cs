namespace Dalsario.Infrastructure.DataTypes
{
    using System;

    /// <summary>
    /// State of the cycler, as the application sees it. <see cref="Error"/> is a flag that is added
    /// to the state while an error of the cycler is not confirmed.
    /// </summary>
    [Flags]
    public enum CyclerStates
    {
        /// <summary>No state.</summary>
        None = 0,

        /// <summary>No cycler is connected.</summary>
        Offline = 1,

        /// <summary>The cycler is connected and idle.</summary>
        Ready = 2,

        /// <summary>The cycler runs an experiment.</summary>
        Running = 4,

        /// <summary>The cycler reported an error that is not confirmed yet.</summary>
        Error = 8,

        /// <summary>The connected cycler is the virtual cycler (the bit that the start-run dialog tests).</summary>
        VirtualCyclerDetected = 16,

        /// <summary>The error of the cycler was confirmed.</summary>
        ErrorConfirmed = 32,

        /// <summary>The cycler moves its rotor.</summary>
        Moving = 64,

        /// <summary>The state of the cycler is not known.</summary>
        Unknown = 128,

        /// <summary>The cycler was disconnected: the same state as <see cref="Offline"/>.</summary>
        Disconnected = Offline,

        /// <summary>No cycler was detected: the same state as <see cref="Offline"/>.</summary>
        NoCyclerDetected = Offline,

        /// <summary>A cycler is available to start a run: the same state as <see cref="Ready"/>.</summary>
        AvailableToRun = Ready
    }
}
