using System.Linq;

using Dalsario.TargetDetectionPlugin.Common.CustomAttributes;

namespace Dalsario.TargetDetectionPlugin.ObjectModel.DataSources
{
    /// <summary>
    /// Assay results per tube
    /// </summary>
    public class AssayResultsData
    {
        /// <summary>
        /// Fixed grid width used to turn a record number into a row and column; changing it reflows
        /// every record's position.
        /// </summary>
        private const int _NumberOfColumns = 3;

        private int _RecordNumberWithinGroup;
        private int _RowNumber;
        private int _ColumnNumber;
        private int _TubeNumber;
        /// <summary>
        /// Holds the assay name despite its field name; AssayName reads and writes it.
        /// </summary>
        private string _AssayNumber;
        private string _SampleName;
        private string _AssayResult;
        private string _AcquisitionPointId;
        private string _TargetName;
        private string _TargetFlag;
        private byte[] _ResultColorImage;

        /// <summary>
        /// Gets or sets RecordNumberWithinGroup
        /// </summary>
        public int RecordNumberWithinGroup
        {
            get
            {
                return _RecordNumberWithinGroup;
            }
            set
            {
                // Row and column are derived here and have no public setters, so this setter is
                // the only way they change and they always match the record number.
                _RecordNumberWithinGroup = value;

                // Calculate row and column from record number
                this.RowNumber = value / _NumberOfColumns;
                // A negative record number gives a negative row and column, because C# division
                // and remainder keep the sign of the dividend.
                this.ColumnNumber = value % _NumberOfColumns;
            }
        }

        /// <summary>
        /// Gets RowNumber
        /// </summary>
        public int RowNumber
        {
            get
            {
                return _RowNumber;
            }
            private set
            {
                _RowNumber = value;
            }
        }

        /// <summary>
        /// Gets ColumnNumber
        /// </summary>
        public int ColumnNumber
        {
            get
            {
                return _ColumnNumber;
            }
            private set
            {
                _ColumnNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets TubeNumber
        /// </summary>
        public int TubeNumber
        {
            get
            {
                return _TubeNumber;
            }
            set
            {
                _TubeNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets AssayName
        /// </summary>
        public string AssayName
        {
            get
            {
                return _AssayNumber;
            }
            set
            {
                _AssayNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets SampleName
        /// </summary>
        public string SampleName
        {
            get
            {
                return _SampleName;
            }
            set
            {
                _SampleName = value;
            }
        }

        /// <summary>
        /// Gets or sets AssayResult
        /// </summary>
        public string AssayResult
        {
            get
            {
                return _AssayResult;
            }
            set
            {
                _AssayResult = value;
            }
        }

        /// <summary>
        /// Gets or sets AcquisititionPointId
        /// </summary>
        public string AcquisitionPointId
        {
            get
            {
                return _AcquisitionPointId;
            }
            set
            {
                _AcquisitionPointId = value;
            }
        }

        /// <summary>
        /// Gets or sets TargetName
        /// </summary>
        public string TargetName
        {
            get
            {
                return _TargetName;
            }
            set
            {
                _TargetName = value;
            }
        }

        /// <summary>
        /// Gets or sets TargetFlag
        /// </summary>
        public string TargetFlag
        {
            get
            {
                return _TargetFlag;
            }
            set
            {
                _TargetFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets the ResultColorImage for the DataGridTemplateColumn in xaml
        /// </summary>
        public byte [] ResultColorImage
        {
            get
            {
                return _ResultColorImage;
            }
            set
            {
                _ResultColorImage = value;
            }
        }
    }
}
