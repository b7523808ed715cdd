using System.Globalization;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.DataTypes;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Resources;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.ContainerObject
{
    /// <summary>
    /// Defines a pair of channel. One representing the origin, the affected channel being the crosstalk origin
    /// and another one representing the affected channel i.e. the one in which we subtract.
    /// </summary>
    public class CrosstalkPairContainer : ObjectModelBase
    {
        /// <summary>
        /// Both channels are fixed at construction, so the display values derived from them cannot
        /// change and raise no change notifications.
        /// </summary>
        private readonly Channel _affected;
        private readonly Channel _origin;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrosstalkPairContainer"/> class.
        /// </summary>
        /// <param name="affectedChannel">The affected channel.</param>
        /// <param name="originChannel">The origin channel.</param>
        public CrosstalkPairContainer(Channel affectedChannel, Channel originChannel)
        {
            this._affected = affectedChannel;
            this._origin = originChannel;
        }

        /// <summary>
        /// Gets the color of the origin.
        /// </summary>
        /// <value>The color of the origin.</value>
        public RgbColor OriginColor
        {
            get { return this._origin.Color; }
        }

        /// <summary>
        /// Gets the color of the affected.
        /// </summary>
        /// <value>The color of the affected.</value>
        public RgbColor AffectedColor
        {
            get { return this._affected.Color; }
        }

        /// <summary>
        /// Gets the <see cref="CrosstalkPairContainer"/> description.
        /// </summary>
        /// <value>The <see cref="CrosstalkPairContainer"/> description.</value>
        public string Description
        {
            // The localized format receives the origin name first and the affected name second, so
            // translations must keep that argument order.
            get { return StringFormatter.Format(CultureInfo.CurrentUICulture, Labels.CrosstalkChannel_Name_Format, new object[] { this._origin.Name, this._affected.Name }); }
        }

        /// <summary>
        /// Gets the affected channel.
        /// </summary>
        /// <value>The affected channel.</value>
        public Channel Affected
        {
            get { return this._affected; }
        }

        /// <summary>
        /// Gets the origin channel.
        /// </summary>
        /// <value>The origin channel.</value>
        public Channel Origin
        {
            get { return this._origin; }
        }
    }
}
