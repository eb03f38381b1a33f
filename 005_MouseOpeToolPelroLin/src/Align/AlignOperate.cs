/*
 * Names alignment, same-size and even-spacing operations, numbered from None at 0 to Max last.
 */
namespace MouseOpeTool.PelroLin.Align
{
	public enum AlignOperate
	{
		None,
		Left,
		Top,
		Right,
		Bottom,
		Hor_Center,
		Ver_Center,
		Same_Width,
		Same_Height,
		Same_Size,
		Hor_Interval,
		Ver_Interval,
		Max
	}
}
