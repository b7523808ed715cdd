using System.Collections.ObjectModel;
using Dalsario.Process.Dialogs.SampleEditor;

namespace Dalsario.Process.Utils
{
    public static class ApplyNumbersToWell
    {
        public static void Apply(ObservableCollection<TubeDetails> tubeDetails, Dalsario.ObjectModel.Datatypes.WellArrangement wellArrangement)
        {
            // Numbering applies only to exactly 72 or 100 tubes with an explicit arrangement. Any
            // other count, or Auto, clears the well labels of all tubes.
            if (tubeDetails.Count == 72 && wellArrangement != Dalsario.ObjectModel.Datatypes.WellArrangement.None)
            {
                Number72Wells.Apply(tubeDetails, wellArrangement);
            }
            else if (tubeDetails.Count == 100 && wellArrangement != Dalsario.ObjectModel.Datatypes.WellArrangement.None)
            {
                Number100Wells.Apply(tubeDetails, wellArrangement);
            }
            else
            {
                RemoveWellNumber.Apply(tubeDetails);
            }
        }
    }
}
