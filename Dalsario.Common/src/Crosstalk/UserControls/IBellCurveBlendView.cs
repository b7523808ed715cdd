/*
 * Declares a view that renders an image as bytes from an origin and an affected channel colour, at
 * a given width and height.
 */
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.Common.Crosstalk.UserControls {

	public interface IBellCurveBlendView : IView, INotifyPropertyChanged {
		byte[] Render(RgbColor originChannelColor, RgbColor affectedChannelColor, int width, int height);

	}
}
