/*
 * Observable collection of CompensatedTubesPair items for one TUsing type; the second constructor
 * copies the given sequence's items, so later changes to that sequence are not reflected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    public class CompensatedTubesPairCollection<TUsing> : ObservableCollection<CompensatedTubesPair<TUsing>>
    {
        public CompensatedTubesPairCollection()
        {
        }

        public CompensatedTubesPairCollection(IEnumerable<CompensatedTubesPair<TUsing>> collection)
            : base(collection)
        {
        }
    }
}
