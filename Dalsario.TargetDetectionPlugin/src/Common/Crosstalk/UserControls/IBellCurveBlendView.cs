/*
 * Declares a view that renders two channel colours at a given width and height into a byte array.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.UserControls
{
    public interface IBellCurveBlendView : IView
    {
        byte[] Render(RgbColor originChannelColor, RgbColor affectedChannelColor, int width, int height);
    }
}
