/*
 * Read-only payload for GraphCroppedEvent. It holds a Target and two nullable cycle counts, one
 * from the start and one to the end, and all three are fixed in the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "TK: Wanted EventArgs as suffix.")]
    public class GraphCroppedEventArgs
    {
        private Target _target;
        /// <summary>
        /// Null and 0 are distinct values here, and the class passes either one through unchanged.
        /// </summary>
        private int? _cropCyclesFromStart;
        private int? _cropCyclesToEnd;

        public GraphCroppedEventArgs(Target target, int? cropCyclesFromStart, int? cropCyclesToEnd)
        {
            _target = target;
            _cropCyclesFromStart = cropCyclesFromStart;
            _cropCyclesToEnd = cropCyclesToEnd;
        }

        public Target Target { get { return _target; } }

        public int? CropCyclesFromStart { get { return _cropCyclesFromStart; } }

        public int? CropCyclesToEnd { get { return _cropCyclesToEnd; } }
    }
}
