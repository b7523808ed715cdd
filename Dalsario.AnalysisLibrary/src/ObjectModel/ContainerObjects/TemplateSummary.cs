using System.Collections.Generic;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects
{
	/// <summary>
	/// Contains the thermal profiles of a template.
	/// </summary>
	public class TemplateSummary : ObjectModelBase
	{
        /// <summary>
        /// The list is created once and has no setter, so callers fill it in place; adding or
        /// removing profiles raises no change notification.
        /// </summary>
        private IList<TemplateThermalProfile> thermalProfiles;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateSummary"/> class.
        /// </summary>
        public TemplateSummary()
        {
            this.thermalProfiles = new List<TemplateThermalProfile>();
        }

        /// <summary>
        /// Gets ThermalProfiles
        /// </summary>
        public IList<TemplateThermalProfile> ThermalProfiles
        {
            get
            {
                return this.thermalProfiles;
            }
        }
    }
}
