using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Contains basic behavior of an object model object.
    /// </summary>
    [Serializable]
    public abstract class ObjectModelBase : CloneBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectModelBase"/> class.
        /// </summary>
        protected ObjectModelBase()
        {
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), XmlIgnore]
        public virtual int Id { get; set; }
    }
}
