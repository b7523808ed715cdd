/*
 * Read-only payload for GraphSelectedDataChangedEvent. It bundles the Target, the selected
 * CurveType, the analysis object and an analysis controller id, and all four are assigned once in
 * the constructor.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    public class GraphSelectedDataChangedEventArguments
    {
        private Target _target;
        private CurveType _selectedCurveType;
        private BasicQuantificationAnalysisBase _analysis;
        /// <summary>
        /// Gives subscribers the id of the publishing controller, in the same way
        /// AnalysisControllerId does in AnalysisControllerArgs, so that they can react only to
        /// their own controller.
        /// </summary>
        private int _uniqueAnalysisControllerId;

        public GraphSelectedDataChangedEventArguments(Target target, CurveType selectedCurveType, BasicQuantificationAnalysisBase analysis, int uniqueAnalysisControllerId)
        {
            _target = target;
            _selectedCurveType = selectedCurveType;
            _analysis = analysis;
            _uniqueAnalysisControllerId = uniqueAnalysisControllerId;
        }

        public Target Target
        {
            get { return _target; }
        }
        public CurveType SelectedCurveType
        {
            get { return _selectedCurveType; }
        }
        public BasicQuantificationAnalysisBase Analysis
        {
            get { return _analysis; }
        }
        public int UniqueAnalysisControllerId
        {
            get { return _uniqueAnalysisControllerId; }
        }
    }
}
