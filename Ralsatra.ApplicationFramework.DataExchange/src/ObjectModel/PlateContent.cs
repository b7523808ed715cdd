using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralsatra.ApplicationFramework.DataExchange.ObjectModel
{
    /// <summary>
    /// The positions of a plate that hold something.
    /// </summary>
    public class PlateContent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlateContent"/> class.
        /// </summary>
        public PlateContent()
        {
            this.Positions = new List<Position>();
        }

        /// <summary>
        /// Gets or sets the positions.
        /// </summary>
        [XmlArrayItem("Position")]
        public List<Position> Positions { get; set; }
    }
}
