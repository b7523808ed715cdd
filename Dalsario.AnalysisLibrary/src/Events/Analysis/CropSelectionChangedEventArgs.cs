/*
 * Payload for CropSelectionChangedEvent that carries the Target given to the constructor. The
 * Target is exposed through a getter only, and no member replaces it after construction.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "TK: Wanted EventArgs as suffix.")]
    public class CropSelectionChangedEventArgs
    {
        private Target _target;

        public CropSelectionChangedEventArgs(Target target)
        {
            _target = target;
        }

        public Target Target
        {
            get { return _target; }
        }
    }
}
