/*
 * Uint-backed focus values run from None at 0 to Max at 18.
 */
namespace MouseOpeTool.PelroLin.FocusTool
{
	public enum EMouseFocus : uint
	{
		None,
		In,
		/// <summary>
		/// Left through Left_Bottom, values 2 to 9, go clockwise around the edges and corners.
		/// </summary>
		Left,
		Left_Top,
		Top,
		Right_Top,
		Right,
		Right_Bottom,
		Bottom,
		Left_Bottom,
		Line_Start,
		Line_End,
		Arc_Start,
		Arc_End,
		Poly_Point,
		Poly_Ver_Line,
		Poly_Hor_Line,
		Lock,
		Max
	}
}
