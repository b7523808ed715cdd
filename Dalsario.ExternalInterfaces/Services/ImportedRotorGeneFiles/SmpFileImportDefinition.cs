namespace Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles
{
    using System.Collections.Generic;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Tells which pages of a sample file are imported for one acquisition point, and as which
    /// kind of target.
    /// </summary>
    public class SmpFileImportDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmpFileImportDefinition"/> class.
        /// </summary>
        public SmpFileImportDefinition()
        {
            this.SelectedPages = new List<string>();
        }

        /// <summary>
        /// Gets or sets the acquisition point the pages are imported for; <c>null</c> for the
        /// sample names and types only, without targets.
        /// </summary>
        public string AcquisitionPointId { get; set; }

        /// <summary>
        /// Gets or sets the name of the acquisition point.
        /// </summary>
        public string AcquisitionPointName { get; set; }

        /// <summary>
        /// Gets or sets the kind of the targets the concentrations are given for.
        /// </summary>
        public TargetType TargetType { get; set; }

        /// <summary>
        /// Gets or sets the names of the pages imported.
        /// </summary>
        public List<string> SelectedPages { get; set; }
    }
}
