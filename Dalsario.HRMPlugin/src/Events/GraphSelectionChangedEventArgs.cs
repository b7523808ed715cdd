/*
 * Payload for GraphSelectionChangedEvent that hands receivers the HRMPluginGraphSelectorViewModel
 * reference itself. Receivers read the selector's current state through it rather than a snapshot
 * taken at publish time.
 */
using Dalsario.HRMPlugin.Dialogs;

namespace Dalsario.HRMPlugin.Events
{
    public class GraphSelectionChangedEventArgs
    {
        private readonly HRMPluginGraphSelectorViewModel graphSelectorViewModel;

        public GraphSelectionChangedEventArgs(HRMPluginGraphSelectorViewModel graphSelectorViewModel)
        {
            this.graphSelectorViewModel = graphSelectorViewModel;
        }

        public HRMPluginGraphSelectorViewModel GraphSelectorViewModel
        {
            get { return graphSelectorViewModel; }
        }
    }
}
