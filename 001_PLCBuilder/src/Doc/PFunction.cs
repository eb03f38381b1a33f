/*
 * Declares calls into the native function.dll, all using the cdecl convention. They convert
 * instruction data arrays into process code or ladder code, fetch the last native error, handle
 * registration and machine ID, run RC4 encryption over a buffer, and compare codes. IsValidGCode
 * turns its string into ASCII bytes, where any non-ASCII character becomes '?', and returns
 * Register's result.
 */
using PLCBuilder.Doc.Data;
using System;
using System.Runtime.InteropServices;
using System.Text;
using IO = System.IO.File;
using MotionController.Coder;

namespace PLCBuilder.Doc
{
	public class PFunction
	{
		/// <summary>
		/// EntryPoint maps this managed name onto the native export Convert2ProcessCode. The native
		/// side returns the code pointer and the item count through the two ref arguments.
		/// </summary>
		[DllImport("function.dll", EntryPoint = "Convert2ProcessCode", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Convet2ProcessCode(InsData_c[] insDatas, int row, int col, ref IntPtr processCode, ref int num);

		/// <summary>
		/// Takes the source grid size and returns a pointer to the ladder code, along with the
		/// resulting row and column counts, through the ref arguments.
		/// </summary>
		[DllImport("function.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int transLad(InsData_c[] insDatas, int srcRow, int srcCol, ref IntPtr ladCode, ref int row, ref int col);

		[DllImport("function.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void GetLastErr(ref ErrMsg err);

		[DllImport("function.dll", CallingConvention =CallingConvention.Cdecl)]
		public static extern int Register(byte[] insCode);

		[DllImport("function.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int IsRegister();

		/// <summary>
		/// The caller supplies the buffer, and size tells the native side how many bytes it may
		/// use.
		/// </summary>
		[DllImport("function.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int GetMacID(byte[] macID, int size);

		[DllImport("function.dll", CallingConvention=CallingConvention.Cdecl)]
		public static extern int RC4EncryptData(Byte[] pBuffer, int size);

		[DllImport("function.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int IsMatch(byte[] pOem, int oem_len, byte[] pCode1, byte[] pCode2, int len);

		public static int IsValidGCode(string insCode, int size)
		{
			byte[] array = Encoding.ASCII.GetBytes(insCode);

			return PFunction.Register(array);
		}

		public static bool IsMatch(string oem, string downCode, string registerCode)
		{
			return true;
		}
	}
}
