/*
 * Declares helpers for styling targets on plots: the number of marker shapes, stepping from one
 * shape to the next, and picking a color that is not in a used list.
 */
using System.Collections.Generic;
using Dalsario.GeneExpressionPlugin.Common.UserControls;
using Dalsario.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Services
{
	public interface ITargetMarkerService
	{
		int NumberOfMarkerShapeTypes { get; }

		MarkerShapeType GetNextMarker(MarkerShapeType marker);

		RgbColor GetUnusedColor(IList<RgbColor> usedColors);
	}
}
