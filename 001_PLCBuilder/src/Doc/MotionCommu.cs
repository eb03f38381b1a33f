/*
 * Provides one shared communication helper for reading a motion device's register and function
 * tables and its PLC properties.
 */
using MotionController;

namespace PLCBuilder.Doc
{
	public class MotionCommu
	{
		private static MotionCommu instance;

		public static MotionCommu Instance
		{
			get
			{
				// The instance is created only on first access, so every later call returns the
				// same object.
				instance = instance ?? new MotionCommu();
				return instance;
			}
		}

		private MotionCommu()
		{
		}

		public bool ReadMotionRegFuncMsg(MotionDevice motion, PLCProp plcProp, ref int[] regAddress, ref int[] funcAddressTables, ref string msg)
		{
			msg = string.Empty;
			return true;
		}

		public bool ReadMotionPLCProp(MotionDevice motion, WaitEvent wait, ref PLCProp plcProp, ref string msg)
		{
			msg = string.Empty;
			msg = "Read PLCProp Failure";
			return false;
		}
	}
}
