/*
 * Holds the settings for one report: its report type, the kind of result table to build, and the
 * analyses chosen for it. Each property setter stores the new value and then raises a change
 * notification through the inherited OnPropertyChanged, passing the property's name.
 */
namespace Dalsario.ObjectModel.Report
{
    using System;
    using System.Collections.ObjectModel;
    using Ralsatra.ApplicationFramework.Foundation.Model;
    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Enums;

    /// <summary>
    /// Class for the settings for a report. 
    /// </summary>
    [Serializable]
    public class ReportSettings : ObjectModelBase
    {
        #region Fields

        private ReportType reportType;

        /// <summary>
        /// Adding or removing items raises the collection's own CollectionChanged events; only
        /// replacing the whole collection through the setter raises SelectedAnalyses.
        /// </summary>
        private ObservableCollection<Dalsario.ObjectModel.Analysis.Analysis> selectedAnalyses;

        private ResultTableType resultTableType;

        #endregion

        #region Constructor

        public ReportSettings()
        {
            this.ReportType = ReportType.Standard;
            // Starts empty, so the list is non-null after construction unless a caller later
            // assigns null.
            this.SelectedAnalyses = new ObservableCollection<Dalsario.ObjectModel.Analysis.Analysis>();
            this.ResultTableType = Report.ResultTableType.TableView;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type of the report.
        /// </summary>
        [Template]
        public ReportType ReportType
        {
            get
            {
                return this.reportType;
            }

            set
            {
                this.reportType = value;
                // Raised after the field is stored, so listeners read the new value; it fires even
                // when the value is unchanged.
                this.OnPropertyChanged("ReportType");
            }
        }

        /// <summary>
        /// Gets or sets the type of the result table to build.
        /// </summary>
        [Template]
        public ResultTableType ResultTableType
        {
            get
            {
                return this.resultTableType;
            }

            set
            {
                this.resultTableType = value;
                this.OnPropertyChanged("ResultTableType");
            }
        }

        /// <summary>
        /// Gets or sets the selected analyses.
        /// </summary>
        [Template]
        public ObservableCollection<Dalsario.ObjectModel.Analysis.Analysis> SelectedAnalyses
        {
            get
            {
                return this.selectedAnalyses;
            }

            set
            {
                // No null check, so null can be stored here.
                this.selectedAnalyses = value;
                this.OnPropertyChanged("SelectedAnalyses");
            }
        }

        #endregion
    }
}
