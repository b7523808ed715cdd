/*
 * Declares image generators that return bytes: a pie from several colours, a rectangle from one
 * colour, and an assay result colour image.
 */
using System.Collections.ObjectModel;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Services
{
    public interface IMultipleColorControlService
    {
        byte[] GeneratePieImage(ObservableCollection<RgbColor> targetColors);
        byte[] GenerateRectangleImage(RgbColor rgbColor);
        byte[] GenerateAssayResultColorImage(RgbColor rgbColor);
    }
}
