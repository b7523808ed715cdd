namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// The editable sections of a temperature step, as the step contract
    /// (<c>ITemperatureStepViewModel</c>) names them.
    /// </summary>
    public abstract partial class TemperatureStepViewModelBase
    {
        /// <summary>
        /// See <see cref="IsAcquisitionSectionEditable"/>.
        /// </summary>
        private bool isAcquisitionSectionEditable = true;

        /// <summary>
        /// Gets or sets whether temperature and duration of the step may be edited; this is
        /// <see cref="IsEditable"/>.
        /// </summary>
        public bool IsRunPhaseSectionEditable
        {
            get
            {
                return this.IsEditable;
            }

            set
            {
                if (this.IsEditable != value)
                {
                    this.IsEditable = value;
                    this.OnPropertyChanged("IsRunPhaseSectionEditable");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the acquisitions of the step may be edited.
        /// </summary>
        public bool IsAcquisitionSectionEditable
        {
            get
            {
                return this.isAcquisitionSectionEditable;
            }

            set
            {
                if (this.isAcquisitionSectionEditable != value)
                {
                    this.isAcquisitionSectionEditable = value;
                    this.OnPropertyChanged("IsAcquisitionSectionEditable");
                }
            }
        }
    }
}
