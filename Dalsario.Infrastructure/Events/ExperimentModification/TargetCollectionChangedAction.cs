namespace Dalsario.Infrastructure.Events.ExperimentModification
{
    /// <summary>
    /// How the targets of an experiment changed.
    /// </summary>
    public enum TargetCollectionChangedAction
    {
        /// <summary>Targets were added.</summary>
        Add,

        /// <summary>Targets were removed.</summary>
        Remove,

        /// <summary>Targets were replaced by others.</summary>
        Replace,

        /// <summary>All targets were removed.</summary>
        Clear,

        /// <summary>The targets were set anew.</summary>
        Reset,

        /// <summary>The type of targets changed.</summary>
        TypeChanged
    }
}
