namespace FlatFieldProjectCore
{
	/// <summary>
	/// One 24-bit pixel, held channel by channel as the Process methods read and write it.
	/// </summary>
	public struct RGB
	{
		public byte Red;
		public byte Green;
		public byte Blue;
	}
}
