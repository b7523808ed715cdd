/*
 * Defines the template matching choices offered on the run profile page, each value's display text
 * being looked up by key in the Labels resources.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.TargetDetectionPlugin.Resources;

namespace Dalsario.TargetDetectionPlugin.Wizard.Pages
{
    public enum TemplateMatching
    {
        /// <summary>
        /// None is zero, the enum's default value.
        /// </summary>
        [EnumDisplayName("Wizard_RunProfile_TemplateMatching_None", typeof(Labels))]
        None = 0x00,

        [EnumDisplayName("Wizard_RunProfile_TemplateMatching_NoMatching", typeof(Labels))]
        NoMatching = 0x01,

        [EnumDisplayName("Wizard_RunProfile_TemplateMatching_SingleMatching", typeof(Labels))]
        SingleMatching = 0x02
    }
}
