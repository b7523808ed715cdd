using System.Collections.ObjectModel;
using Dalsario.Process.Dialogs.SampleEditor;

namespace Dalsario.Process.Utils
{
    public static class RemoveWellNumber
    {
        /// <summary>
        /// Every tube is cleared, whatever its position.
        /// </summary>
        public static void Apply(ObservableCollection<TubeDetails> tubeDetails)
		{
            // RC: No well number => equal to string.Empty, not null
            foreach (TubeDetails tube in tubeDetails)
            {
                tube.Well = string.Empty;
            }
		}
	}
}
