using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.Experiment;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// One tube offered for selection in a crosstalk tubes pair; checking it hands the selection
    /// to the crosstalk settings controller.
    /// </summary>
    public class TubeContainer : ObjectModelBase
    {
        private readonly ICrosstalkSettingsController controller;
        private readonly CrosstalkTubesPair crosstalkTubesPair;
        private readonly Tube tube;
        private bool isSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="TubeContainer"/> class.
        /// </summary>
        /// <param name="controller">The crosstalk settings controller.</param>
        /// <param name="crosstalkTubesPair">The tubes pair the tube is selected for.</param>
        /// <param name="tube">The tube.</param>
        /// <param name="state">The initial selection (sent to no one).</param>
        public TubeContainer(ICrosstalkSettingsController controller, CrosstalkTubesPair crosstalkTubesPair, Tube tube, bool state)
        {
            this.controller = controller;
            this.crosstalkTubesPair = crosstalkTubesPair;
            this.tube = tube;
            this.isSelected = state;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tube is selected; a change is passed to the controller.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                    this.controller.SetTubeSelection(this.crosstalkTubesPair, this.tube, value);
                }
            }
        }

        /// <summary>
        /// Gets the position of the tube.
        /// </summary>
        public int Position
        {
            get { return this.tube.Position; }
        }

        /// <summary>
        /// Gets the sample type of the tube.
        /// </summary>
        public SampleType SampleType
        {
            get { return this.tube.Sample.SampleType; }
        }

        /// <summary>
        /// Gets the sample name of the tube.
        /// </summary>
        public string SampleName
        {
            get { return this.tube.Sample.Name; }
        }
    }
}
