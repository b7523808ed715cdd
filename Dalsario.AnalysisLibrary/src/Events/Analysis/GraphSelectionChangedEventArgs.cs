/*
 * Payload for GraphSelectionChangedEvent that hands subscribers the GraphSelectorViewModel passed
 * to the constructor. It is exposed through a getter only, with no setter to replace it
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsario.AnalysisLibrary.Dialogs;

namespace Dalsario.AnalysisLibrary.Events.Analysis
{
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "TK: Wanted EventArgs as suffix.")]
    public class GraphSelectionChangedEventArgs
    {
        private GraphSelectorViewModel _graphSelectorViewModel;

        public GraphSelectionChangedEventArgs(GraphSelectorViewModel graphSelectorViewModel)
        {
            _graphSelectorViewModel = graphSelectorViewModel;
        }

        public GraphSelectorViewModel GraphSelectorViewModel
        {
            get { return _graphSelectorViewModel; }
        }
    }
}
