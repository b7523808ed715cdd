/*
 * Wraps a crosstalk tubes pair for binding, copying its origin color, affected color and
 * description into properties that raise change notifications when set. The wrapped pair stays
 * reachable but is not re-read after construction. Reassigning its colors or description later
 * therefore does not update this container.
 */
using Ralsatra.ApplicationFramework.Foundation.Model;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    public class CrosstalkTubesPairContainer : ObjectModelBase
    {
        #region Private Fields

        private RgbColor _originColor;
        private RgbColor _affectedColor;
        private string _description;
        private string _tubes;
        private readonly CrosstalkTubesPair _crosstalkTubesPair;

        #endregion

        #region Constructors

        /// <summary>
        /// Assigns through the property setters rather than the fields, so the usual change check
        /// and notification run once per property. Tubes is not taken from the pair and stays null
        /// until assigned.
        /// </summary>
        public CrosstalkTubesPairContainer(CrosstalkTubesPair crosstalkTubesPair)
        {
            this._crosstalkTubesPair = crosstalkTubesPair;
            this.OriginColor = crosstalkTubesPair.ColorOrigin;
            this.AffectedColor = crosstalkTubesPair.ColorAffected;
            this.Description = crosstalkTubesPair.Description;
        }

        #endregion

        #region Properties

        public RgbColor OriginColor
        {
            get
            {
                return this._originColor;
            }

            set
            {
                // Each setter raises a notification only when the new value differs from the
                // stored one, using the type's inequality operator; assigning an equal value is
                // silent.
                if (this._originColor != value)
                {
                    this._originColor = value;
                    base.OnPropertyChanged("OriginColor");
                }
            }
        }

        public RgbColor AffectedColor
        {
            get
            {
                return this._affectedColor;
            }

            set
            {
                if (this._affectedColor != value)
                {
                    this._affectedColor = value;
                    base.OnPropertyChanged("AffectedColor");
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                // String inequality compares contents, so setting the same text again raises
                // nothing.
                if (this._description != value)
                {
                    this._description = value;
                    base.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// The only property here not filled from the pair; it is left for a caller to set.
        /// </summary>
        public string Tubes
        {
            get
            {
                return this._tubes;
            }

            set
            {
                if (this._tubes != value)
                {
                    this._tubes = value;
                    base.OnPropertyChanged("Tubes");
                }
            }
        }

        /// <summary>
        /// Returns the pair exactly as it was passed to the constructor.
        /// </summary>
        public CrosstalkTubesPair CrosstalkTubesPair
        {
            get
            {
                return this._crosstalkTubesPair;
            }
        }

        #endregion
    }
}
