namespace Dalsario.Infrastructure.Enums
{
    /// <summary>
    /// Levels of an experiment that audit trail entries name as the place of a change.
    /// </summary>
    public enum HierarchyLevel
    {
        /// <summary>The acquisition protocol (targets, channels and acquisitions).</summary>
        AcquisitionProtocol
    }
}
