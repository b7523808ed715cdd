/*
 * Declares a void update of crosstalk settings after tube data changes, taking the affected tubes
 * as a list.
 */
using System.Collections.Generic;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
using Dalsario.TargetDetectionPlugin.Common.Events;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services
{
    public interface ICrosstalkSettingUpdateService
    {
        void UpdateCrosstalkSettingForTubesDataChange(IList<Tube> tubes, CrosstalkSettings crosstalkSettings);
    }
}
