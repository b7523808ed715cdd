using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// A plate file (.qdef): the labware it describes, what each position holds, the process
    /// steps the plate went through upstream and the list of modifications of the file.
    /// </summary>
    [XmlRoot("PlateFile")]
    public class PlateFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlateFile"/> class with empty lists.
        /// </summary>
        public PlateFile()
        {
            this.Modifications = new List<Modification>();
            this.ProcessHistory = new List<ProcessLog>();
            this.PhysicalLayout = new PhysicalLayout();
            this.PlateContent = new PlateContent();
        }

        /// <summary>
        /// Gets or sets the modifications of the file, the latest first.
        /// </summary>
        [XmlArrayItem("Modification")]
        public List<Modification> Modifications { get; set; }

        /// <summary>
        /// Gets or sets the labware the plate file describes.
        /// </summary>
        public PhysicalLayout PhysicalLayout { get; set; }

        /// <summary>
        /// Gets or sets the content of the plate positions.
        /// </summary>
        public PlateContent PlateContent { get; set; }

        /// <summary>
        /// Gets or sets the process logs of the systems that handled the plate, in file order.
        /// </summary>
        [XmlArrayItem("ProcessLog")]
        public List<ProcessLog> ProcessHistory { get; set; }
    }
}
