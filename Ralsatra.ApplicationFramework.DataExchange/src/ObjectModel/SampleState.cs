namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// The state the upstream process left a sample in.
    /// </summary>
    public enum SampleState
    {
        /// <summary>The sample is not valid.</summary>
        Invalid,

        /// <summary>The sample is valid.</summary>
        Valid,

        /// <summary>The sample is undiluted (valid).</summary>
        Neat
    }
}
