using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Ralsatra.ApplicationFramework.DataExchange.Interfaces;
using Ralsatra.ApplicationFramework.DataExchange.ObjectModel;

namespace Ralsatra.ApplicationFramework.DataExchange.Services
{
    /// <summary>
    /// Reads plate files (.qdef): XML documents whose root element is PlateFile.
    /// </summary>
    public class RackFileService : IRackFileService
    {
        /// <summary>
        /// The serializer of plate files.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(PlateFile));

        /// <summary>
        /// Loads a plate file. A missing file, a file that is not XML or whose root is not a
        /// plate file gives null.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The plate file or null.</returns>
        public PlateFile LoadPlateFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }

            try
            {
                using (var reader = XmlReader.Create(path))
                {
                    if (!Serializer.CanDeserialize(reader))
                    {
                        return null;
                    }

                    return (PlateFile)Serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (XmlException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
