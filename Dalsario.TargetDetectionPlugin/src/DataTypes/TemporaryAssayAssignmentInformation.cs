using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Datatypes;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.DataTypes
{
    /// <summary>
    /// Object stores temporary care of sample and assay assignment for a particular tube
    /// </summary>
    public class TemporaryAssayAssignmentInformation : ObjectModelBase
    {
        private AssayAssignment _assignment;
        private int _tubePosition;
        private string _sampleName;
        private SampleType _sampleType;
        private UpstreamStatus _upstreamStatus;


        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="tubePosition">tube position of the Quantification result for which Sample and AssayAssignment to be done.</param>
        public TemporaryAssayAssignmentInformation(int tubePosition)
        {
            // Position is fixed here and the setter is private, so an instance always stays tied
            // to one tube.
            TubePosition = tubePosition;
            // Starts with an empty name, no sample type and no upstream status rather than null,
            // so readers can skip null checks on these.
            SampleName = string.Empty;
            SampleType = SampleType.NotInUse;
            UpstreamStatus = UpstreamStatus.None;
        }
    
        /// <summary>
        /// Gets the index of the tube within the rotor (first = 0)
        /// </summary>
        public int TubePosition
        {
            get { return _tubePosition; }
            private set { _tubePosition = value; }
        }

        /// <summary>
        /// Gets or sets _sampleName for the TubePosition
        /// </summary>
        public string SampleName
        {
            get { return _sampleName; }
            set { _sampleName = value; }
        }

        /// <summary>
        /// Gets or sets _sampleType for the TubePosition
        /// </summary>
        public SampleType SampleType
        {
            get { return _sampleType; }
            set { _sampleType = value; }
        }

        /// <summary>
        /// Gets or set Upstream status for the Tube
        /// </summary>
        public UpstreamStatus UpstreamStatus
        {
            get { return _upstreamStatus; }
            set { _upstreamStatus = value; }
        }

        
        /// <summary>
        /// Gets or sets the sample assignment
        /// </summary>
        public AssayAssignment Assignment
        {
            get
            {
                return _assignment;
            }

            set
            {
                // Setting the same instance again does nothing, so the tube position is not
                // rewritten.
                if (_assignment != value)
                {
                    _assignment = value;

                    // A null assignment is stored as is and simply clears it.
                    if(value != null)
                    {
                        // Stamps this tube's position onto the incoming assignment, so an
                        // assignment moved here from another tube takes this tube's position.
                        _assignment.TubePosition = this.TubePosition;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the list of associated assays
        /// </summary>
        public ObservableCollection<Assay> AssociatedAssays 
        {
            // Returns null, not an empty collection, while no assignment is set; callers must
            // check before iterating.
            get
            {
                return Assignment != null 
                    ? Assignment.AssociatedAssays
                    : null;
            }
        }
    }
}
