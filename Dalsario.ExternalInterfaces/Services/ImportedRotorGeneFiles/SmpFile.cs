namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System.Xml.Serialization;

    /// <summary>
    /// A file of the cycler's own software read for its sample pages only (the sample values of
    /// a run file, or a sample file): names, types and concentrations of the samples per tube.
    /// </summary>
    [XmlRoot("Experiment")]
    public class SmpFile : RotorGeneImportedFile
    {
    }
}
