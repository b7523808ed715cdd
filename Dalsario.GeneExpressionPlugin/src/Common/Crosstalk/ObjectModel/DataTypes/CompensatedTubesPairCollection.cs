/*
 * Holds compensated tube pairs in an observable collection, so adding, removing or replacing pairs
 * raises change notifications for anything bound to it.
 */
namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class CompensatedTubesPairCollection<TUsing> : ObservableCollection<CompensatedTubesPair<TUsing>>
    {
        public CompensatedTubesPairCollection()
        {
        }

        /// <summary>
        /// Copies the given pairs in enumeration order; later changes to the source sequence do not
        /// affect this collection.
        /// </summary>
        public CompensatedTubesPairCollection(IEnumerable<CompensatedTubesPair<TUsing>> collection)
            : base(collection)
        {
        }
    }
}
