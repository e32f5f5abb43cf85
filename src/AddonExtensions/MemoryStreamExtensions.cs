/*
 * Decodes little-endian unsigned integers from a MemoryStream one byte at a time, with the first
 * byte read taken as least significant. Each call advances the stream by two or four bytes.
 */
using System;
using System.IO;

namespace AddonExtensions {
	public static class MemoryStreamExtensions {
		/// <summary>
		/// Bytes 0x42 then 0x4D give 0x4D42. A read past the end returns -1, which the byte cast
		/// keeps as 0xFF, so no exception is raised.
		/// </summary>
		public static UInt16 ReadUInt16( MemoryStream str ) {
			UInt16 ui16LSByte = ( byte ) str.ReadByte();
			UInt16 ui16MSByte = ( byte ) str.ReadByte();

			ui16MSByte <<= 8;
			ui16LSByte |= ui16MSByte;

			return ui16LSByte;
		} // Read Int16...

		public static UInt32 ReadUInt32( MemoryStream str ) {
			UInt32 ui32Value = 0;
			UInt32 ui32ShiftValue = 0;

			ui32Value = ( byte ) str.ReadByte();

			ui32ShiftValue = ( byte ) str.ReadByte();
			ui32ShiftValue <<= 8;
			ui32Value |= ui32ShiftValue;

			ui32ShiftValue = ( byte ) str.ReadByte();
			ui32ShiftValue <<= 16;
			ui32Value |= ui32ShiftValue;

			ui32ShiftValue = ( byte ) str.ReadByte();
			ui32ShiftValue <<= 24;
			ui32Value |= ui32ShiftValue;

			return ui32Value;
		} // Read Int32...
	}
}
