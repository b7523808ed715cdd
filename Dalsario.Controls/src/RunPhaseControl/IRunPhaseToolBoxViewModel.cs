/*
 * Contract for a toolbox view model holding a replaceable collection of run phase previews,
 * together with an editable flag and an any-phases-defined flag.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    using System.Collections.ObjectModel;

    using Infrastructure.Interfaces.RunProfile;
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    public interface IRunPhaseToolBoxViewModel : IViewModel
    {
        /// <summary>
        /// The setter lets the whole collection be replaced, and handlers attached to the old
        /// instance's CollectionChanged event do not see the new one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "DT This list can be changed from outside, therefore it should not be readonly")]
        ObservableCollection<IRunPhaseViewModel> RunPhasePreviews 
        {
            get;
            set;
        }

        bool IsEditable 
        {
            get;
            set;
        }

        /// <summary>
        /// Settable on its own, since nothing in the interface ties it to the contents of
        /// RunPhasePreviews.
        /// </summary>
        bool AreAnyRunPhasesDefined 
        {
            get;
            set;
        }
    }
}
