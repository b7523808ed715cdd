using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Dalsario.AnalysisLibrary.ObjectModel.ContainerObjects
{
    /// <summary>
    /// Contains Cycle in a Template.
    /// </summary>
    public class TemplateThermalProfile : ObjectModelBase
    {
        /// <summary>
        /// Cycle and CyclePoint are kept as text and never parsed here, so any string, including
        /// null or empty, is accepted.
        /// </summary>
        private string cycle;

        /// <summary>
        /// Gets or sets the Cycle value.
        /// </summary>
        /// <value>The Cycle value.</value>
        public string Cycle
        {
            get
            {
                return this.cycle;
            }

            set
            {
                // Ordinal string comparison: setting the same text again raises no
                // PropertyChanged, while a change of case does.
                if (this.cycle != value)
                {
                    this.cycle = value;
                    this.OnPropertyChanged("Cycle");
                }
            }
        }

        private string cyclePoint;

        /// <summary>
        /// Gets or sets the CyclePoint value.
        /// </summary>
        /// <value>The CyclePoint value.</value>
        public string CyclePoint
        {
            get
            {
                return this.cyclePoint;
            }

            set
            {
                if (this.cyclePoint != value)
                {
                    this.cyclePoint = value;
                    this.OnPropertyChanged("CyclePoint");
                }
            }
        }

    }
}
