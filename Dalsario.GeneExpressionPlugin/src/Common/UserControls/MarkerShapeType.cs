/*
 * Lists plot marker shapes; Undefined comes first, so it is the value an unset field holds.
 */
namespace Dalsario.GeneExpressionPlugin.Common.UserControls
{
	public enum MarkerShapeType
	{
		Undefined,
		Circle,
		Square,
		Triangle,
		Diamond,
		Cross
	}
}
