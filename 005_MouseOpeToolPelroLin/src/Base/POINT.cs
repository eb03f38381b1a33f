/*
 * Holds an integer x and y pair as public fields; the default is (0, 0).
 */
namespace MouseOpeTool.PelroLin.Base
{
	public struct POINT
	{
		public int x;

		public int y;
	}
}
