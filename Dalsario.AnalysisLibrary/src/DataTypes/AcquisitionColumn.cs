namespace Dalsario.AnalysisLibrary.DataTypes
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    using Xceed.Wpf.DataGrid;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Contains information about the acquisition.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AcquisitionColumn : MergedColumn, INotifyPropertyChanged
    {
        /// <summary>
        /// Used as the backing field for the Acquisition property.
        /// </summary>
        private Acquisition acquisition;

        /// <summary>
        /// Gets or sets the acquisition.
        /// </summary>
        /// <value>
        /// Acquisition instance, containing acquisition name.
        /// </value>
        public virtual Acquisition Acquisition
        {
            // The property is virtual so derived columns can override how the acquisition is read
            // or stored.
            get
            {
                return this.acquisition;
            }

            // The setter only stores the value and runs no other logic.
            set
            {
                this.acquisition = value;
            }
        }
    }
}
