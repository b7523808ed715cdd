/*
 * Declares three image producers that return byte arrays: a pie built from a collection of target
 * colors, and two images each built from one color.
 */
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
	public interface IImageGenerationService
	{
		byte[] GeneratePieImage(ObservableCollection<RgbColor> targetColors);
		byte[] GenerateRectangleImage(RgbColor rgbColor);
		byte[] GenerateAssayResultColorImage(RgbColor rgbColor);
	}
}
