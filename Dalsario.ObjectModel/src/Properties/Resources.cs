namespace Dalsario.ObjectModel.Properties
{
    /// <summary>
    /// Names of run properties passed to the property changed notification.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Name of the TemperaturePoints property.</summary>
        internal const string PropertyName_TemperaturePoints = "TemperaturePoints";

        /// <summary>Name of the AutogainPoints property.</summary>
        internal const string PropertyName_AutogainPoints = "AutogainPoints";
    }
}
