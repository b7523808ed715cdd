/*
 * Declares a lookup that returns the assays assigned under given target detection settings for a
 * given set of tubes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.ObjectModel;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface IAssayAssignmentInformationService
    {
        IList<Assay> GetAssignedAssays(TargetDetectionSettings settings, ObservableCollection<Tube> tubes);
    }
}
