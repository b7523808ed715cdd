/*
 * Lists the scales used to show gene expression values, each with a localized display name from
 * Labels; None is the zero default, followed by a linear scale and logarithmic scales of base 2,
 * 10 and e.
 */
using Ralsatra.ApplicationFramework.Internationalization;
using Dalsario.GeneExpressionPlugin.Resources;

namespace Dalsario.GeneExpressionPlugin.Helpers
{
	public enum GeneExpressionScale
	{
		[EnumDisplayName("Enum_ScaleRepresentation_None", typeof(Labels))]
		None,
		[EnumDisplayName("Enum_ScaleRepresentation_Linear", typeof(Labels))]
		Linear,
		[EnumDisplayName("Enum_ScaleRepresentation_Logarithmic2", typeof(Labels))]
		Logarithmic2,
		[EnumDisplayName("Enum_ScaleRepresentation_Logarithmic10", typeof(Labels))]
		Logarithmic10,
		[EnumDisplayName("Enum_ScaleRepresentation_LogarithmicE", typeof(Labels))]
		LogarithmicE
	}
}
