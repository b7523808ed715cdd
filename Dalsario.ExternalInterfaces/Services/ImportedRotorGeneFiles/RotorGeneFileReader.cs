namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Dalsario.ExternalInterfaces.Exceptions;
    using Dalsario.ExternalInterfaces.Resources;

    /// <summary>
    /// Reads the XML files of the cycler's own software into their node classes. The root
    /// element may have any name (run files and sample files differ there).
    /// </summary>
    internal static class RotorGeneFileReader
    {
        /// <summary>
        /// Reads a file.
        /// </summary>
        /// <typeparam name="T">The class of the file's first level.</typeparam>
        /// <param name="path">The path of the file.</param>
        /// <returns>The file's content.</returns>
        /// <exception cref="RotorGeneImportServiceException">The file is missing or is no file of the cycler's software.</exception>
        public static T Read<T>(string path) where T : RotorGeneImportedFile
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new RotorGeneImportServiceException(new RalsatraMessage(Errors.MessageKeys.RotorGeneImportService_FileNotFound, path));
            }

            try
            {
                var document = XDocument.Load(path);
                var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(document.Root.Name.LocalName));
                using (var reader = document.CreateReader())
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (XmlException exception)
            {
                throw new RotorGeneImportServiceException(new RalsatraMessage(Errors.MessageKeys.RotorGeneImportService_InvalidRotorGeneFile), exception);
            }
            catch (InvalidOperationException exception)
            {
                throw new RotorGeneImportServiceException(new RalsatraMessage(Errors.MessageKeys.RotorGeneImportService_InvalidRotorGeneFile), exception);
            }
            catch (IOException exception)
            {
                throw new RotorGeneImportServiceException(new RalsatraMessage(Errors.MessageKeys.RotorGeneImportService_InvalidRotorGeneFile), exception);
            }
        }
    }
}
