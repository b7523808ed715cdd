/*
 * Presents a pair of channels for crosstalk display: an origin channel and an affected channel.
 * The colors and channels are read straight from the two channel objects on each access. The
 * description is built by formatting both channel names. Nothing is cached, and no change
 * notification is raised here.
 */
using System.Globalization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.ContainerObject
{
    public class CrosstalkPairContainer : ObjectModelBase
    {
        #region Private Fields

        private readonly Channel _affectedChannel;
        private readonly Channel _originChannel;

        #endregion

        #region Constructors

        public CrosstalkPairContainer(Channel affectedChannel, Channel originChannel)
        {
            this._affectedChannel = affectedChannel;
            this._originChannel = originChannel;
        }

        #endregion

        #region Properties
        
        public RgbColor OriginColor
        {
            get
            {
                return this._originChannel.Color;
            }
        }
        
        public RgbColor AffectedColor
        {
            get
            {
                return this._affectedChannel.Color;
            }
        }

        /// <summary>
        /// Formats with the current UI culture, passing the origin name as the first argument and
        /// the affected name as the second. For example, channels named A and B are placed into the
        /// format in that order.
        /// </summary>
        public string Description
        {
            get
            {
                return StringFormatter.Format(CultureInfo.CurrentUICulture, Resources.Labels.CrosstalkChannel_Name_Format, this._originChannel.Name, this._affectedChannel.Name);
            }
        }

        
        public Channel Affected
        {
            get
            {
                return this._affectedChannel;
            }
        }

        public Channel Origin
        {
            get
            {
                return this._originChannel;
            }
        }

        #endregion
    }
}
