/*
 * Immutable payload naming the selected target, curve type and analysis, plus an integer
 * controller id, all set once in the constructor and exposed through read-only getters. A receiver
 * therefore sees exactly the values the publisher passed, and they cannot change after publishing.
 */
using Ralsatra.ApplicationFramework.Foundation.Events;
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.Common.DataTypes;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.HRMPlugin.Events
{
    public class GraphSelectedDataChangedEventArguments
    {
        private readonly Target target;
        private readonly CurveDataType selectedCurveType;
        private readonly BasicQuantificationAnalysisBase analysis;
        private readonly int uniqueAnalysisControllerId;

        /// <summary>
        /// No argument is checked: null references and any int value are stored as given, so
        /// receivers must handle nulls themselves.
        /// </summary>
        public GraphSelectedDataChangedEventArguments(Target target, CurveDataType selectedCurveType, BasicQuantificationAnalysisBase analysis, int uniqueAnalysisControllerId)
        {
            this.target = target;
            this.selectedCurveType = selectedCurveType;
            this.analysis = analysis;
            this.uniqueAnalysisControllerId = uniqueAnalysisControllerId;
        }

        public Target Target
        {
            get { return target; }
        }

        public CurveDataType SelectedCurveType
        {
            get { return selectedCurveType; }
        }

        public BasicQuantificationAnalysisBase Analysis
        {
            get { return analysis; }
        }

        public int UniqueAnalysisControllerId
        {
            get { return uniqueAnalysisControllerId; }
        }
    }
}
