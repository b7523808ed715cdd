/*
 * Declares one update that brings CrosstalkSettings in line with a changed list of tubes.
 */
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.ObjectModel.Experiment;
using System.Collections.Generic;

namespace Dalsario.Common.Crosstalk.Services
{
    public interface ICrosstalkSettingUpdateService
    {
        void UpdateCrosstalkSettingForTubesDataChange(IList<Tube> tubes, CrosstalkSettings crosstalkSettings);
    }
}
