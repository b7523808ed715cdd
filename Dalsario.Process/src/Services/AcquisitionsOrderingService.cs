namespace Dalsario.Process.Services
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Keeps the acquisitions of a step (and the acquisition informations of the tubes) in one
    /// order: by the channel's excitation source, then its detection filter, then the name of the
    /// channel and of the acquisition.
    /// </summary>
    public class AcquisitionsOrderingService : ServiceBase, IAcquisitionsOrderingService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcquisitionsOrderingService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public AcquisitionsOrderingService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Puts an acquisition at its place in a collection: inserted if it is not there, moved if
        /// it is there at another place.
        /// </summary>
        /// <param name="acquisitions">The ordered acquisitions.</param>
        /// <param name="acquisition">The acquisition.</param>
        public void CorrectAcquisitionOrder(ObservableCollection<Acquisition> acquisitions, Acquisition acquisition)
        {
            if (acquisitions == null || acquisition == null)
            {
                return;
            }

            var currentIndex = acquisitions.IndexOf(acquisition);
            var others = acquisitions.Where(a => !ReferenceEquals(a, acquisition)).ToList();
            var targetIndex = others.Count(a => Compare(a, acquisition) <= 0);
            if (currentIndex < 0)
            {
                acquisitions.Insert(targetIndex, acquisition);
            }
            else if (currentIndex != targetIndex)
            {
                acquisitions.Move(currentIndex, targetIndex);
            }
        }

        /// <summary>
        /// Collects the acquisitions the tubes of an experiment hold, each once, in order.
        /// </summary>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The ordered acquisitions.</returns>
        public ObservableCollection<Acquisition> CreateAcquisitionsCollectionFromTubes(Experiment experiment)
        {
            var acquisitions = new ObservableCollection<Acquisition>();
            if (experiment == null || experiment.Runs.Count == 0 || experiment.Runs[0].Tubes == null)
            {
                return acquisitions;
            }

            foreach (var acquisition in experiment.Runs[0].Tubes.SelectMany(t => t.AcquisitionInformations).Select(a => a.Acquisition))
            {
                if (acquisition != null && !acquisitions.Contains(acquisition))
                {
                    this.CorrectAcquisitionOrder(acquisitions, acquisition);
                }
            }

            return acquisitions;
        }

        private static int Compare(Acquisition left, Acquisition right)
        {
            var leftChannel = left.Channel;
            var rightChannel = right.Channel;
            if (leftChannel != null && rightChannel != null)
            {
                var comparison = Comparer<int>.Default.Compare(Convert.ToInt32(leftChannel.EmitterId), Convert.ToInt32(rightChannel.EmitterId));
                if (comparison == 0)
                {
                    comparison = Comparer<int>.Default.Compare(Convert.ToInt32(leftChannel.DetectorId), Convert.ToInt32(rightChannel.DetectorId));
                }

                if (comparison == 0)
                {
                    comparison = string.Compare(leftChannel.Name, rightChannel.Name, StringComparison.OrdinalIgnoreCase);
                }

                if (comparison != 0)
                {
                    return comparison;
                }
            }

            return string.Compare(left.Name, right.Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
