/*
 * Declares a role check that returns a bool, and an update that applies read-only state to an
 * analysis and its targets.
 */
using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface IRoleService
    {
        bool IsAdminOrService();
        void UpdateReadOnlyProperties(BasicQuantificationAnalysisBase analysis, IList<Target> targets);
    }
}
