using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// Represents a tube (with <see cref="CrosstalkTube"/>) pair for crosstalk settings.
    /// </summary>
    public class CrosstalkTubesPairContainer : ObjectModelBase
    {
        private RgbColor _colorOrigin;
        private RgbColor _colorAffected;

        private string _description;
        private string _tubes;

        /// <summary>
        /// This is the only field that is never reassigned. The colours and description are copied
        /// from it once and are not kept in sync afterwards.
        /// </summary>
        private readonly CrosstalkTubesPair _crosstalkTubesPair;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkTubesPairContainer"/> class.
        /// </summary>
        /// <param name="crosstalkTubesPair">The crosstalk tubes pair.</param>
        public CrosstalkTubesPairContainer(CrosstalkTubesPair crosstalkTubesPair)
        {
            this._crosstalkTubesPair = crosstalkTubesPair;

            // Setting the values through the properties raises change notifications during
            // construction, before any handler can be attached.
            this.OriginColor = crosstalkTubesPair.ColorOrigin;
            this.AffectedColor = crosstalkTubesPair.ColorAffected;
            // Tubes is not set from the pair, so it stays null until a caller assigns it.
            this.Description = crosstalkTubesPair.Description;
        }

        /// <summary>
        /// Gets or sets the color of the origin.
        /// </summary>
        /// <value>The color of the origin.</value>
        public RgbColor OriginColor
        {
            get 
            { 
                return this._colorOrigin; 
            }

            set
            {
                // A notification is raised only when the value actually changes, so assigning the
                // same colour again does not refresh bindings.
                if (this._colorOrigin != value)
                {
                    this._colorOrigin = value;
                    this.OnPropertyChanged("OriginColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the affected.
        /// </summary>
        /// <value>The color of the affected.</value>
        public RgbColor AffectedColor
        {
            get 
            { 
                return this._colorAffected; 
            }

            set
            {
                if (this._colorAffected != value)
                {
                    this._colorAffected = value;
                    this.OnPropertyChanged("AffectedColor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get 
            { 
                return this._description; 
            }

            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tubes.
        /// </summary>
        /// <value>The tubes.</value>
        public string Tubes
        {
            get 
            { 
                return this._tubes;
            }

            set
            {
                // Strings are compared by value, so assigning an equal string does not raise a
                // notification.
                if (this._tubes != value)
                {
                    this._tubes = value;
                    this.OnPropertyChanged("Tubes");
                }
            }
        }

        /// <summary>
        /// Gets the crosstalk tubes pair.
        /// </summary>
        /// <value>The crosstalk tubes pair.</value>
        public CrosstalkTubesPair CrosstalkTubesPair
        {
            get { return this._crosstalkTubesPair; }
        }
    }
}
