/*
 * Lists the two crosstalk reference modes, each tied to a localized display label through
 * EnumDisplayName and the Labels resource type.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Resources = Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.Common.Crosstalk.ObjectModel.Enums
{
    public enum CrosstalkReference
    {
        [EnumDisplayName("CrosstalkReference_DynamicCrosstalkReference", typeof (Resources.Labels))]
        DynamicCrosstalkReference,
        [EnumDisplayName("CrosstalkReference_ColorControlTubesference1", typeof (Resources.Labels))]
        UseColorControlTubes,
    }
}
