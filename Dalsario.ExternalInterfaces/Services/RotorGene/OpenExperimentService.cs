namespace RALSATRA.Device.ApplicationServices.RotorGene
{
    /// <summary>
    /// Opening experiment files (the Rotor-Gene file family: experiments *.rex and templates *.ret).
    /// </summary>
    /// <remarks>
    /// Dalsario.Process's open-experiment command imports this namespace, which no assembly of the tree declares; it is held
    /// here beside the other Rotor-Gene file services.
    /// </remarks>
    public static class OpenExperimentService
    {
        /// <summary>
        /// The open-file dialog filter of experiment and template files.
        /// </summary>
        public const string ExperimentFilter = "rotorgene files (*.rex;*.ret)|*.rex;*.ret";
    }
}
