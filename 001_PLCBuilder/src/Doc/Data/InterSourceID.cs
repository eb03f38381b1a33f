/*
 * Converts an interrupt source to its integer value.
 */
namespace PLCBuilder.Doc.Data
{
	public class InterSourceID
	{
        private InterSourceID()
		{
		}

		public static int GetID(InterSource interSrc)
		{
			return (int)interSrc;
		}
	}
}
