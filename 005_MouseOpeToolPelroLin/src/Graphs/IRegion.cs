/*
 * Requires a settable integer position and size: X, Y, Width and Height.
 */
namespace MouseOpeTool.PelroLin.Graphs
{
	public interface IRegion
	{
		int X { get; set; }

		int Y { get; set; }

		int Width { get; set; }

		int Height { get; set; }
	}
}
