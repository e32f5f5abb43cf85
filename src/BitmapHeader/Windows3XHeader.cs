/*
 * Reads the 14-byte file header and the 40-byte info header of a Windows 3.x bitmap into two
 * structs, from either a file path or a MemoryStream. Both load paths read the fields in the same
 * order, least significant byte first, and overwrite Header3X and InfoHeader3X. The read-only
 * properties and IsBitmapValid then read those structs. IsMem records which path ran last, and
 * IsBitmapValid uses it to skip the extension test after a memory load. A missing file only
 * produces a message box and leaves the earlier values in place.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BitmapHeader
{
	/// <summary>
	/// Fields follow the file header in file order (2+4+2+2+4 = 14 bytes), and both loaders fill
	/// them in this sequence.
	/// </summary>
	public struct WIN3XHEAD
	{
		public UInt16 ImageFileType;
		public UInt32 FileSize;
		public UInt16 Reserved1;
		public UInt16 Reserved2;
		public UInt32 ImageDataOffset;

		/// <summary>
		/// Returns false at the first differing field. The != operator below checks the same fields
		/// in the same order with the results inverted.
		/// </summary>
		public static bool operator == ( WIN3XHEAD Left, WIN3XHEAD Right )
		{
			if ( Left.ImageFileType != Right.ImageFileType )	return false;
			if ( Left.FileSize != Right.FileSize )				return false;
			if ( Left.Reserved1 != Right.Reserved1 )			return false;
			if ( Left.Reserved2 != Right.Reserved2 )			return false;
			if ( Left.ImageDataOffset != Right.ImageDataOffset )return false;

			return true;
		}

		public static bool operator != ( WIN3XHEAD Left, WIN3XHEAD Right )
		{
			if ( Left.ImageFileType != Right.ImageFileType )	return true;
			if ( Left.FileSize != Right.FileSize )				return true;
			if ( Left.Reserved1 != Right.Reserved1 )			return true;
			if ( Left.Reserved2 != Right.Reserved2 )			return true;
			if ( Left.ImageDataOffset != Right.ImageDataOffset )return true;

			return false;
		}

		/// <summary>
		/// Equals and GetHashCode defer to the ValueType base and do not go through the operators
		/// above.
		/// </summary>
		public override bool Equals(object obj) 	=> base.Equals(obj);
		public override int GetHashCode() 			=> base.GetHashCode();
		public override string ToString() 			=> base.ToString();
	}

	/// <summary>
	/// Fields follow the info header in file order: three 4-byte values, two 2-byte values, then
	/// six 4-byte values, 40 bytes in all.
	/// </summary>
	public struct WIN3XINFOHEAD
	{
		public UInt32 HeaderSize;
		public UInt32 ImageWidth;
		public UInt32 ImageHeight;
		public UInt16 NumberOfImagePlanes;
		public UInt16 BitsPerPixel;
		public UInt32 CompressionMethod;
		public UInt32 SizeOfBitmap;
		public UInt32 HorzResolution;
		public UInt32 VertResolution;
		public UInt32 NumColorsUsed;
		public UInt32 NumSignificantColors;

		public static bool operator == ( WIN3XINFOHEAD Left, WIN3XINFOHEAD Right )
		{
			if ( Left.HeaderSize != Right.HeaderSize ) return false;
			if ( Left.ImageWidth != Right.ImageWidth ) return false;
			if ( Left.ImageHeight != Right.ImageHeight ) return false;

			if ( Left.NumberOfImagePlanes != Right.NumberOfImagePlanes ) return false;
			if ( Left.BitsPerPixel != Right.BitsPerPixel ) return false;

			if ( Left.CompressionMethod != Right.CompressionMethod ) return false;
			if ( Left.SizeOfBitmap != Right.SizeOfBitmap ) return false;
			if ( Left.HorzResolution != Right.HorzResolution ) return false;
			if ( Left.VertResolution != Right.VertResolution ) return false;
			if ( Left.NumColorsUsed != Right.NumColorsUsed ) return false;
			if ( Left.NumSignificantColors != Right.NumSignificantColors ) return false;
			return true;
		}

		public static bool operator != ( WIN3XINFOHEAD Left, WIN3XINFOHEAD Right )
		{
			if ( Left.HeaderSize != Right.HeaderSize ) return true;
			if ( Left.ImageWidth != Right.ImageWidth ) return true;
			if ( Left.ImageHeight != Right.ImageHeight ) return true;

			if ( Left.NumberOfImagePlanes != Right.NumberOfImagePlanes ) return true;
			if ( Left.BitsPerPixel != Right.BitsPerPixel ) return true;

			if ( Left.CompressionMethod != Right.CompressionMethod ) return true;
			if ( Left.SizeOfBitmap != Right.SizeOfBitmap ) return true;
			if ( Left.HorzResolution != Right.HorzResolution ) return true;
			if ( Left.VertResolution != Right.VertResolution ) return true;
			if ( Left.NumColorsUsed != Right.NumColorsUsed ) return true;
			if ( Left.NumSignificantColors != Right.NumSignificantColors ) return true;

			return false;
		}

		public override bool Equals(object obj) 	=> base.Equals(obj);
		public override int GetHashCode() 			=> base.GetHashCode();
		public override string ToString() 			=> base.ToString();
	}

	public class Windows3XHeader
	{
		protected WIN3XHEAD Header3X;
		protected WIN3XINFOHEAD InfoHeader3X;

		/// <summary>
		/// The stream and reader are opened and closed inside each file load, so after it returns
		/// these fields refer to closed objects.
		/// </summary>
		protected FileStream fsFile;
		protected BinaryReader brFile;
		protected string strFileName;
		/// <summary>
		/// Set true by a memory load and false by a file load. IsBitmapValid checks it to decide
		/// whether to test the name's extension.
		/// </summary>
		protected bool IsMem = false;

		public Windows3XHeader()													//Create the header with blank values
		{
			SetZero();																//Preset the header holders
		} // void Windows3XHeader(1)...

		/// <summary>
		/// SetZero is not called here. A new object's struct fields already start at zero and stay
		/// so if the file is missing.
		/// </summary>
		public Windows3XHeader( string Filename )									//Create the header loading the file
		{
			LoadBitmapHeader( Filename );											//Load the header
		} // void Windows3XHeader(2)...

		public Windows3XHeader( MemoryStream data )									//Create from a memory stream
		{
			SetZero();																//Preset the header holders
			LoadBitmapHeader( data );												//Load the header
		} // void Windows3XHeader(3)...

		/// <summary>
		/// BinaryReader reads little-endian, matching the byte order of the memory loader. A file
		/// shorter than 54 bytes makes a read throw, and the fields read before that point keep
		/// their new values.
		/// </summary>
		public void LoadBitmapHeader( string Filename )										//Reload the header on parameter change
		{	

			// Set before anything can fail, so IsBitmapValid tests this name even if the load
			// stops early.
			IsMem = false;
			strFileName = Filename;

			// Keeps only the part after the last directory separator. With none, LastIndexOf returns
			// -1 and Substring(0) keeps the whole name.
			int iPos = Filename.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

			strFileName = Filename.Substring(iPos+1);

			// Existence is checked with the full path, but the message below shows only the
			// trimmed name. On that branch both headers keep their previous values.
			if (File.Exists(Filename))
			{
				fsFile = File.OpenRead( Filename ); 
				brFile = new BinaryReader(fsFile);

				try
				{
					Header3X.ImageFileType		= brFile.ReadUInt16();
					Header3X.FileSize			= brFile.ReadUInt32();
					Header3X.Reserved1			= brFile.ReadUInt16();
					Header3X.Reserved2			= brFile.ReadUInt16();
					Header3X.ImageDataOffset	= brFile.ReadUInt32();

					InfoHeader3X.HeaderSize				= brFile.ReadUInt32();
					InfoHeader3X.ImageWidth				= brFile.ReadUInt32();
					InfoHeader3X.ImageHeight			= brFile.ReadUInt32();
					InfoHeader3X.NumberOfImagePlanes	= brFile.ReadUInt16();
					InfoHeader3X.BitsPerPixel			= brFile.ReadUInt16();
					InfoHeader3X.CompressionMethod		= brFile.ReadUInt32();
					InfoHeader3X.SizeOfBitmap			= brFile.ReadUInt32();
					InfoHeader3X.HorzResolution			= brFile.ReadUInt32();
					InfoHeader3X.VertResolution			= brFile.ReadUInt32();
					InfoHeader3X.NumColorsUsed			= brFile.ReadUInt32();
					InfoHeader3X.NumSignificantColors	= brFile.ReadUInt32();
				}
				finally
				{
					// Closes the reader before the stream because each load opens a new pair. Nothing
					// stays open after the read, even one that ends early.
					brFile.Close();
					fsFile.Close();
				}
			} // If File.Exists...
			else  System.Windows.Forms.MessageBox.Show( "File: " + strFileName + "\n DOES NOT EXIST", "IT DOES NOT EXIST" );
		}

		/// <summary>
		/// Rewinds to position 0 so both headers are read from the start wherever the caller left
		/// the stream. strFileName is not touched, so FileName still returns the name from any
		/// earlier file load.
		/// </summary>
		public void LoadBitmapHeader( MemoryStream data )
		{
			IsMem = true;
			data.Seek( 0, SeekOrigin.Begin );

			// Each field is read least significant byte first, in the same order as the file load.
			Header3X.ImageFileType		= ReadUInt16( data );
			Header3X.FileSize			= ReadUInt32( data );
			Header3X.Reserved1			= ReadUInt16( data );
			Header3X.Reserved2			= ReadUInt16( data );
			Header3X.ImageDataOffset	= ReadUInt32( data );

			InfoHeader3X.HeaderSize				= ReadUInt32( data );
			InfoHeader3X.ImageWidth				= ReadUInt32( data );
			InfoHeader3X.ImageHeight			= ReadUInt32( data );
			InfoHeader3X.NumberOfImagePlanes	= ReadUInt16( data );
			InfoHeader3X.BitsPerPixel			= ReadUInt16( data );
			InfoHeader3X.CompressionMethod		= ReadUInt32( data );
			InfoHeader3X.SizeOfBitmap			= ReadUInt32( data );
			InfoHeader3X.HorzResolution			= ReadUInt32( data );
			InfoHeader3X.VertResolution			= ReadUInt32( data );
			InfoHeader3X.NumColorsUsed			= ReadUInt32( data );
			InfoHeader3X.NumSignificantColors	= ReadUInt32( data );
		} // LoadBitmapHeader...

		/// <summary>
		/// Reads two bytes and places the first as the low byte. At end of stream the -1 from
		/// ReadByte becomes 0xFF rather than an exception.
		/// </summary>
		protected UInt16 ReadUInt16( MemoryStream Memstr )
		{
			UInt16 ui16LSByte = ( byte ) Memstr.ReadByte();
			UInt16 ui16MSByte = ( byte ) Memstr.ReadByte();

			ui16MSByte <<= 8;
			ui16LSByte |= ui16MSByte;

			return ui16LSByte;
		} // Read Int16...

		/// <summary>
		/// Each further byte is shifted 8 bits more and OR-ed in. For example, bytes 0x36, 0x00,
		/// 0x00, 0x00 give 0x36, which is 54.
		/// </summary>
		protected UInt32 ReadUInt32( MemoryStream Memstr )
		{
			UInt32 ui32Value = 0;
			UInt32 ui32ShiftValue = 0;

			ui32Value = ( byte ) Memstr.ReadByte();

			ui32ShiftValue = ( byte ) Memstr.ReadByte();
			ui32ShiftValue <<= 8;
			ui32Value |= ui32ShiftValue;

			ui32ShiftValue = ( byte ) Memstr.ReadByte();
			ui32ShiftValue <<= 16;
			ui32Value |= ui32ShiftValue;

			ui32ShiftValue = ( byte ) Memstr.ReadByte();
			ui32ShiftValue <<= 24;
			ui32Value |= ui32ShiftValue;

			return ui32Value;
		} // Read Int32...

		/// <summary>
		/// Zeroes every field of both structs. The memory constructor calls it before loading, and
		/// the loader then overwrites each field.
		/// </summary>
		protected void SetZero()
		{
			Header3X.ImageFileType = 0;
			Header3X.FileSize = 0;
			Header3X.Reserved1 = 0;
			Header3X.Reserved2 = 0;
			Header3X.ImageDataOffset = 0;

			InfoHeader3X.HeaderSize = 0;
			InfoHeader3X.ImageWidth = 0;
			InfoHeader3X.ImageHeight = 0;
			InfoHeader3X.NumberOfImagePlanes = 0;
			InfoHeader3X.BitsPerPixel = 0;
			InfoHeader3X.CompressionMethod = 0;
			InfoHeader3X.SizeOfBitmap = 0;
			InfoHeader3X.HorzResolution = 0;
			InfoHeader3X.VertResolution = 0;
			InfoHeader3X.NumColorsUsed = 0;
			InfoHeader3X.NumSignificantColors = 0;
		} // SetZero...

		public UInt32 FileSize => Header3X.FileSize;
		public UInt32 DataOffset => Header3X.ImageDataOffset;
		public UInt32 ImageWidth => InfoHeader3X.ImageWidth;
		public UInt32 ImageHeight => InfoHeader3X.ImageHeight;
		public UInt16 BitsPerPixel => InfoHeader3X.BitsPerPixel;
		public UInt32 SizeOfBitmap => InfoHeader3X.SizeOfBitmap;
		/// <summary>
		/// For width 10 at 24 bits: 10*24+31 = 271, 271/32 = 8, and 8*4 = 32 bytes. That is 30
		/// pixel bytes plus 2 bytes of padding.
		/// </summary>
		public UInt32 RowSize => ( InfoHeader3X.ImageWidth * InfoHeader3X.BitsPerPixel + 31 ) / 32 * 4;	//Pixel bytes of a row, padded to 4
		public WIN3XHEAD Header => Header3X;
		public WIN3XINFOHEAD InfoHeader => InfoHeader3X;
		public string FileName => strFileName;

		/// <summary>
		/// Returns true only when the signature equals 0x4D42, which is 'B' then 'M' read least
		/// significant byte first. After a file load, the name must also end in lowercase "bmp",
		/// since the test is case-sensitive. bQuiet suppresses the message box for both outcomes.
		/// </summary>
		public bool IsBitmapValid( bool bQuiet )
		{
			string strExt = string.Empty;

			// Takes the last three characters. A name shorter than three characters makes
			// Substring throw here.
			if ( !IsMem )
				strExt = strFileName.Substring( strFileName.Length - 3 );

			if ( Header3X.ImageFileType == 0x4D42 && ( strExt == "bmp" || IsMem ) )
			{	if ( !bQuiet ) System.Windows.Forms.MessageBox.Show( "File: " + strFileName + " OK", "Bitmap OK" );
				return ( true );
			}
			else
			{	if ( !bQuiet ) System.Windows.Forms.MessageBox.Show( "Invalid Bitmap File", "Invalid Bitmap File" );
				return ( false );
			}
		}

	} // Windows3XHeader Class...
}
