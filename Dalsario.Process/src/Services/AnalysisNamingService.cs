namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Analysis;
    using Dalsario.ObjectModel.Plugin;

    /// <summary>
    /// Naming service for analyses (assays)
    /// </summary>
    public class AnalysisNamingService : ServiceBase, IAnalysisNamingService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalysisNamingService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public AnalysisNamingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Retrieves the next analysis name that should be suggested.
        /// </summary>
        /// <param name="key"><see cref="PluginKey"/> with DisplayedName.</param>
        /// <param name="analyses">List of <see cref="Analysis"/></param>
        /// <returns>proposed analysis name.</returns>
        public string GetNextAnalysisNameFor(PluginKey key, ObservableCollection<Analysis> analyses)
        {
            // Here -1 means no analysis of this plugin uses its displayed name or a numbered
            // variant, so the bare displayed name is returned.
            int count = -1;
            foreach (var a in analyses)
            {
                if (a.PluginKey.Name != key.Name)
                {
                    continue;
                }

                // An exact match sets count to 0 only when nothing higher was found. A higher
                // postfix already seen is kept when a later exact match is met.
                if (a.Name.Equals(key.DisplayedName))
                {
                    count = Math.Max(count, 0);
                }
                else
                {
                    // Only the last bracket pair is read, so "X (2) (5)" counts as 5. Text between
                    // the brackets that is not a short integer is ignored.
                    int start = a.Name.LastIndexOf("(", StringComparison.Ordinal);
                    int end = a.Name.LastIndexOf(")", StringComparison.Ordinal);
                    if (start != -1 && end > start)
                    {
                        short postFix;
                        // The number is parsed as a short, so a postfix above 32767 fails to parse
                        // and is skipped.
                        if (short.TryParse(a.Name.Substring(start + 1, end - start - 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out postFix) && postFix > count)
                        {
                            count = postFix;
                        }
                    }
                }
            }

            // This suggests one more than the highest postfix; for example, with "Assay" and
            // "Assay (3)" present, the result is "Assay (4)".
            return count != -1 ? key.DisplayedName + Dalsario.Infrastructure.Constants.SpaceString + "(" + (count + 1) + ")" : key.DisplayedName;
        }
    }
}
