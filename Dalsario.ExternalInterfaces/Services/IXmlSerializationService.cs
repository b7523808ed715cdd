namespace Dalsario.ExternalInterfaces.Services
{
    using System.Xml.Linq;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Writes objects (experiments, templates and others) as XML files and reads them back. Every
    /// file carries an identification of the writing application and, on request, a signature.
    /// </summary>
    public interface IXmlSerializationService
    {
        /// <summary>
        /// Writes an object into an XML document (without signature).
        /// </summary>
        /// <param name="objectToSerialize">The object.</param>
        /// <returns>The document.</returns>
        XDocument Serialize(object objectToSerialize);

        /// <summary>
        /// Writes an object into an XML file.
        /// </summary>
        /// <param name="objectToSerialize">The object.</param>
        /// <param name="path">The path of the file; an existing file is overwritten.</param>
        /// <param name="sign">Whether the file gets a signature.</param>
        void Serialize(object objectToSerialize, string path, bool sign);

        /// <summary>
        /// Writes an experiment as a template: only the information marked as template
        /// information is kept (settings, run profile, layout), no run data.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <param name="path">The path of the template file.</param>
        /// <param name="sign">Whether the file gets a signature.</param>
        void SerializeExperimentAsTemplate(Experiment experiment, string path, bool sign);

        /// <summary>
        /// Reads an XML file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The document.</returns>
        XDocument GetXmlFromFile(string path);

        /// <summary>
        /// Checks the signature of a document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns><c>true</c> if the document is signed and unchanged since.</returns>
        bool IsSignatureValid(XDocument document);

        /// <summary>
        /// Reads an object from an XML document.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="document">The document.</param>
        /// <returns>The object, with what was learned while reading it.</returns>
        DeserializationResult<T> DeserializeFromXML<T>(XDocument document);

        /// <summary>
        /// Creates a new experiment from an existing one, as from its template: with the
        /// template information of the experiment and without its run data.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The new experiment.</returns>
        Experiment CreateExperimentFromExperiment(Experiment experiment);
    }
}
