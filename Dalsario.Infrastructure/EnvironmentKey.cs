namespace Dalsario.Infrastructure
{
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.Infrastructure.Resources;

    /// <summary>
    /// Keys of the application environments (workspaces). The name of a member is the key the
    /// environment is registered under.
    /// </summary>
    public enum EnvironmentKey
    {
        /// <summary>No environment is chosen.</summary>
        None,

        /// <summary>No environment matches.</summary>
        Undefined,

        /// <summary>The start screen.</summary>
        Start,

        /// <summary>The screen to select an experiment.</summary>
        Select,

        /// <summary>The screen of the running experiment.</summary>
        Run,

        /// <summary>The screen of the results.</summary>
        Results,

        /// <summary>The home environment.</summary>
        HomeEnvironment,

        /// <summary>The environment of the open experiments.</summary>
        Experiments,

        /// <summary>The process environment.</summary>
        [EnumDisplayName("EnvironmentKey_Process", typeof(Labels))]
        Process,

        /// <summary>The approval environment.</summary>
        [EnumDisplayName("EnvironmentKey_Approval", typeof(Labels))]
        Approval,

        /// <summary>The runs (service) environment.</summary>
        [EnumDisplayName("EnvironmentKey_Runs", typeof(Labels))]
        Runs,

        /// <summary>The configuration environment.</summary>
        [EnumDisplayName("EnvironmentKey_Configuration", typeof(Labels))]
        Configuration
    }
}
