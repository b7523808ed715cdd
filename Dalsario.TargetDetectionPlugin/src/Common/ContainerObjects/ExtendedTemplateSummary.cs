/*
 * Wraps an existing template summary by copying its thermal profile entries into this object, and
 * adds reaction volume and rotor type as free-form strings.
 */
namespace Dalsario.TargetDetectionPlugin.Common.ContainerObjects
{
    using Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects;
    using Microsoft.Practices.ObjectBuilder2;

    public class ExtendedTemplateSummary : Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects.TemplateSummary
    {
        public ExtendedTemplateSummary(Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects.TemplateSummary summary)
        {
            // The same profile objects are added one by one to this instance's own list; other
            // summary members are not copied.
            summary.ThermalProfiles.ForEach(delegate (TemplateThermalProfile x)
            {
                base.ThermalProfiles.Add(x);
            });
        }

        public string ReactionVolume { get; set; }
        public string SelectedRotorType { get; set; }
    }
}
