namespace Dalsario.Common.Crosstalk.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Writes a selection of tubes as position intervals, e.g. 1, 2, 3, 5, 7, 8 as "1-3, 5, 7-8".
    /// </summary>
    public class TubeIntervalSummaryService : ITubeIntervalSummaryService
    {
        /// <summary>
        /// Summarises tube positions; the order given does not matter and repeats count once.
        /// </summary>
        /// <param name="tubesPositions">The positions.</param>
        /// <returns>The intervals, separated by ", "; empty for no positions.</returns>
        public string GenerateTubeSelectionSummary(IList<int> tubesPositions)
        {
            var positions = tubesPositions.Distinct().OrderBy(position => position).ToList();
            var intervals = new List<string>();
            int index = 0;
            while (index < positions.Count)
            {
                int start = positions[index];
                int end = start;
                while (index + 1 < positions.Count && positions[index + 1] == end + 1)
                {
                    index++;
                    end = positions[index];
                }

                intervals.Add(start == end
                    ? start.ToString(CultureInfo.CurrentCulture)
                    : start.ToString(CultureInfo.CurrentCulture) + "-" + end.ToString(CultureInfo.CurrentCulture));
                index++;
            }

            return string.Join(", ", intervals);
        }

        /// <summary>
        /// Summarises the positions of tubes.
        /// </summary>
        /// <param name="tubes">The tubes.</param>
        /// <returns>The intervals.</returns>
        public string GenerateTubeSelectionSummary(IList<Tube> tubes)
        {
            return this.GenerateTubeSelectionSummary(tubes.Select(tube => tube.Position).ToList());
        }
    }
}
