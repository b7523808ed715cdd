/*
 * Describes one mutable point of a reference gene plot: its target, X label and coordinates,
 * marker shape, fill and border brushes, and tooltip text.
 */
using Dalsario.GeneExpressionPlugin.Common.UserControls;
using Dalsario.ObjectModel.Experiment;
using System.Windows.Media;

namespace Dalsario.GeneExpressionPlugin.ContainerObject
{
	public interface IReferenceGenePlotDataPointContainer
	{
		Target Target { get; set; }
		string AxisXLabel { get; set; }
		double Xvalue { get; set; }
		double Yvalue { get; set; }
		MarkerShapeType MarkerShapeType { get; set; }
		SolidColorBrush Color { get; set; }
		SolidColorBrush BorderColor { get; set; }
		string ToolTipText { get; set; }
	}
}
