using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;
using Microsoft.Practices.Composite.Events;

namespace Dalsario.TargetDetectionPlugin.Services
{
    /// <summary>
    /// Class providing the business logic to query information about assignments of assays to samples
    /// </summary>
    public class AssayAssignmentInformationService : ServiceBase, IAssayAssignmentInformationService
    {
        public AssayAssignmentInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Gets a list of all assays assigned to at least one sample
        /// </summary>
        /// <param name="settings">analysis settings holding the measurement</param>
        /// <param name="tubes">tubes with samples</param>
        /// <returns>list of assigned assays</returns>
        public IList<Assay> GetAssignedAssays(TargetDetectionSettings settings, ObservableCollection<Tube> tubes)
        {
            // Result keeps the order in which assays are first met across assignments; duplicates
            // are skipped, so an assay assigned to several tubes appears once.
            List<Assay> returnValue = new List<Assay>();
            foreach (AssayAssignment assayAssigment in settings.AssayAssignments)
            {
                // Assignments whose tube position matches no tube in the collection are ignored
                // rather than failing.
                Tube tube = tubes.FirstOrDefault(t => t.Position == assayAssigment.TubePosition);
                // Tubes whose sample type is None do not hold a real sample, so their assays are
                // not listed.
                if (tube != null && tube.Sample.SampleType != SampleType.NotInUse)
                {
                    foreach (Assay assay in assayAssigment.AssociatedAssays)
                    {
                        // Contains uses the assay's equality, so this dedup is linear per check
                        // and quadratic overall.
                        if (!returnValue.Contains(assay))
                        {
                            returnValue.Add(assay);
                        }
                    }
                }
            }
            return returnValue;
        }
    }
}
