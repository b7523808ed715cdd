/*
 * Declares a view that raises property-change notifications and renders two channel colors, at a
 * given width and height, into a byte array.
 */
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.UserControls
{
    public interface IBellCurveBlendView : IView, INotifyPropertyChanged
    {
        byte[] Render(RgbColor originChannelColor, RgbColor affectedChannelColor, int width, int height);
    }
}
