/*
 * Flat-field corrects bitmaps: each output value is the raw value minus a dark reference, divided
 * by the flat reference minus the dark, then scaled by contrast, brightness and a manual or
 * automatic gain. Paths come in through existence-checked properties and ProcessCheck, which each
 * of the four Process routines calls first. Process0L and Process0B stream all three files from
 * disk into an ArrayList for WriteBitmap0. Process1L and Process1B read flat and dark from memory
 * copies made by FlatFieldExtact and DarkRefExtact, and build the output in msProFile for
 * WriteBitmap1. HT_ProcessCore spreads a numbered file series over two to four FlatFieldThread
 * workers, and Process_mess sets the flag that ends its waits.
 */
namespace FlatFieldProjectCore
{
	using System;
	using System.IO;

	public class FlatFieldCore
	{
		private const int DebugMode = 0;

		/// <summary>
		/// File streams and readers are fields rather than locals, so Shutdown can close whatever
		/// is still held. Each processing routine reopens them by path and closes them itself.
		/// </summary>
		protected FileStream fsRawFile;
		protected FileStream fsFlatFile;
		protected FileStream fsDarkFile;
		protected FileStream fsProFile;

		protected BinaryReader brRawFile;
		protected BinaryReader brFlatFile;
		protected BinaryReader brDarkFile;
		protected BinaryWriter bwProFile;

		/// <summary>
		/// msFlatFile and msDarkFile are filled by FlatFieldExtact and DarkRefExtact and re-read by
		/// every Process1L or Process1B call. Those calls seek the copies back to the data offset,
		/// so one extraction serves many images. msProFile holds one output image until
		/// WriteBitmap1 saves it.
		/// </summary>
		protected MemoryStream msFlatFile;
		protected MemoryStream msDarkFile;
		protected MemoryStream msProFile;

		/// <summary>
		/// The first three paths are assigned only through properties that check the file exists,
		/// or cleared by Init and Shutdown. ProName is taken as given and created when written.
		/// </summary>
		protected string RawName;
		protected string FlatName;
		protected string DarkName;
		protected string ProName;
	
		/// <summary>
		/// Init sets the neutral values contrast 1, brightness 0, gain 1 and automatic gain.
		/// HT_ProcessCore copies the current values to each worker before dispatching files.
		/// </summary>
		protected float Gain;
		protected bool ManualGain;
		protected float Brightness;
		protected float Contrast;

		/// <summary>
		/// Raised with 1 after each Process1L or Process1B image and after each file handed out by
		/// HT_ProcessCore. It is invoked without a null check, so a subscriber has to be attached
		/// before those calls or the invoke throws.
		/// </summary>
		public event FFC_Progress FFC_Progress_Event;  // progress event delegate

		/// <summary>
		/// iSteps is the number of progress units to add; every call in this class passes 1.
		/// </summary>
		public delegate void FFC_Progress(int iSteps);

/////////Handlers for Multi-Threaded Process
		////Thread Handler For  Process: 1
		private System.Threading.Thread HTProcess01 = null;
		//////Thread Start Handler For  Process: 1
		private System.Threading.ThreadStart HTProcess01Start = null;
		////Thread Handler For  Process: 2
		private System.Threading.Thread HTProcess02 = null;
		//////Thread Start Handler For  Process: 2
		private System.Threading.ThreadStart HTProcess02Start = null;
		////Thread Handler For  Process: 3
		private System.Threading.Thread HTProcess03 = null;
		//////Thread Start Handler For  Process: 3
		private System.Threading.ThreadStart HTProcess03Start = null;
		////Thread Handler For  Process: 4
		private System.Threading.Thread HTProcess04 = null;
		//////Thread Start Handler For  Process: 4
		private System.Threading.ThreadStart HTProcess04Start = null;
		////FlatField Thread Handler For  Process: 1
		private FlatFieldThread Process01 = null;
		////FlatField Thread Handler For  Process: 2
		private FlatFieldThread Process02 = null;
		////FlatField Thread Handler For  Process: 3
		private FlatFieldThread Process03 = null;
		////FlatField Thread Handler For  Process: 4
		private FlatFieldThread Process04 = null;
		//////True if any of the threaded process have returned a message
		protected bool HT_Message_Rx = false;
		//////Terminate core process thread
		protected bool HT_Terminate = false;
		//////Thread process that returned message
		protected FlatFieldThread.FFT_NUM HT_FFT_Pro_Num = FlatFieldThread.FFT_NUM.Null;

		/// <summary>
		/// Worker count for HT_ProcessCore. Only 2, 3 and 4 have cases; any other value shows an
		/// error box during setup, and the dispatch switch then has no matching case, so no file is
		/// processed.
		/// </summary>
		private int ProCores = 0;

		/// <summary>
		/// Init runs after the count is stored, so a new instance starts with neutral settings and
		/// empty paths.
		/// </summary>
		public FlatFieldCore(int Num_Cores)
		{
			ProCores = Num_Cores;
			this.Init();
		}

		/// <summary>
		/// When the object is collected, Shutdown closes any streams still held in the fields.
		/// </summary>
		~FlatFieldCore()
		{
			this.Shutdown();
		}

		/// <summary>
		/// Closes every stream or reader that was assigned. Closing an already closed stream has no
		/// effect for these types, so this is harmless after a routine has closed its own. The
		/// names are cleared too, so ProcessCheck fails until paths are set again.
		/// </summary>
		public void Shutdown()
		{
			if (msDarkFile != null)
				msDarkFile.Close();
			if (msFlatFile != null)
				msFlatFile.Close();
			if (msProFile != null)
				msProFile.Close();

			if (brRawFile != null)
				brRawFile.Close();
			if (fsRawFile != null)
				fsRawFile.Close();
			if (brFlatFile != null)
				brFlatFile.Close();
			if (fsFlatFile != null)
				fsFlatFile.Close();
			if (brDarkFile != null)
				brDarkFile.Close();
			if (fsDarkFile != null)
				fsDarkFile.Close();
			if (bwProFile != null)
				bwProFile.Close();
			if (fsProFile != null)
				fsProFile.Close();

			RawName = string.Empty;
			FlatName = string.Empty;
			DarkName = string.Empty;
			ProName = string.Empty;
		}

		/// <summary>
		/// Resets the settings and paths and clears the cancel flag, but leaves streams and the
		/// worker count alone. It returns true in every case.
		/// </summary>
		public bool Init()
		{
			Brightness = 0;
			Contrast = 1;
			Gain = 1;
			ManualGain = false;

			RawName = string.Empty;
			FlatName = string.Empty;
			DarkName = string.Empty;
			ProName = string.Empty;

			HT_Terminate = false;

			return true;
		}

		/// <summary>
		/// Checks raw, flat and dark in that order and stops at the first failure, so at most one
		/// message appears. Flat and dark must be valid bitmaps whose headers equal raw's, which
		/// lets the routines read all three with raw's offset and row size. bAlerts only switches
		/// the message boxes; the result is the same either way.
		/// </summary>
		public bool ProcessCheck(bool bAlerts)
		{
			BitmapHeader.Windows3XHeader bhHeader;
			BitmapHeader.WIN3XHEAD wHead;
			BitmapHeader.WIN3XINFOHEAD wInfoHead;

			if (RawFile == string.Empty)
			{
                if(bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("RAW FILE: NOT CHOOSEN", "NO RAW FILE");
				return false;
			}

			// Raw's headers are saved in wHead and wInfoHead before bhHeader is reused for flat
			// and dark, so both comparisons are against raw.
			bhHeader = new BitmapHeader.Windows3XHeader(RawFile);
			wHead = bhHeader.Header;
			wInfoHead = bhHeader.InfoHeader;

			if (!bhHeader.IsBitmapValid(true))
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("RAW FILE: NOT VALID TYPE", "NOT VALID TYPE");
				return false;
			}

			if (FlatFile == string.Empty)
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("FLAT FILE: NOT CHOOSEN", "NO FLAT FILE");
				return false;
			}

			bhHeader = new BitmapHeader.Windows3XHeader(FlatFile);
			if (!bhHeader.IsBitmapValid(true))
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("FLAT FILE: NOT VALID TYPE", "NOT VALID TYPE");
				return false;
			}

			if (wHead != bhHeader.Header || wInfoHead != bhHeader.InfoHeader)
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("FLAT FILE: MISMATCHED", "MISMATCHED FILE");
				return false;
			}

			if (DarkFile == string.Empty)
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("DARK FILE: NOT CHOOSEN", "NO DARK FILE");
				return false;
			}

			bhHeader = new BitmapHeader.Windows3XHeader(DarkFile);
			if (!bhHeader.IsBitmapValid(true))
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("DARK FILE: NOT VALID TYPE", "NOT VALID TYPE");
				return false;
			}

			if (wHead != bhHeader.Header || wInfoHead != bhHeader.InfoHeader)
			{
                if (bAlerts == true)
                    System.Windows.Forms.MessageBox.Show("DARK FILE: MISMATCHED", "MISMATCHED FILE");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the whole flat reference, header plus its padded pixel rows, into msFlatFile.
		/// Process1L and Process1B read from this copy, so it must be called before them. Returns
		/// false and leaves msFlatFile unchanged when the file is missing.
		/// </summary>
		public bool FlatFieldExtact()
		{
			BitmapHeader.Windows3XHeader bhHeader;
			uint i;
	
			if (File.Exists(FlatName))
			{
				// The byte count comes from the flat file's own header rather than raw's. A file
				// shorter than its header claims makes ReadByte throw EndOfStreamException.
				bhHeader = new BitmapHeader.Windows3XHeader(FlatName);

				// Each call starts a fresh copy, so calling it again after FlatFile changes picks
				// up the new reference.
				msFlatFile = new MemoryStream();
				fsFlatFile = File.OpenRead(FlatName);
				brFlatFile = new BinaryReader(fsFlatFile);
		
				// The count is header bytes plus each row padded to four bytes. For example, a
				// 100x50 image with a 54-byte offset copies 15054 bytes, and a 5x50 one 854.
				for(i = 0;i<(bhHeader.RowSize * bhHeader.ImageHeight) + bhHeader.DataOffset;i++)
				{
					msFlatFile.WriteByte(brFlatFile.ReadByte());
				}

				brFlatFile.Close();
				fsFlatFile.Close();
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Does the same as FlatFieldExtact for the dark reference. It copies header and padded
		/// rows of DarkName into msDarkFile for Process1L and Process1B, and returns false without
		/// touching msDarkFile when the file is missing.
		/// </summary>
		public bool DarkRefExtact()
		{
			BitmapHeader.Windows3XHeader bhHeader;
			uint i;
	
			if (File.Exists(DarkName))
			{
				bhHeader = new BitmapHeader.Windows3XHeader(DarkName);

				msDarkFile = new MemoryStream();
				fsDarkFile = File.OpenRead(DarkName);
				brDarkFile = new BinaryReader(fsDarkFile);
		
				for(i = 0;i<(bhHeader.RowSize * bhHeader.ImageHeight) + bhHeader.DataOffset;i++)
				{
					msDarkFile.WriteByte(brDarkFile.ReadByte());
				}

				brDarkFile.Close();
				fsDarkFile.Close();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Per-channel correction on byte inputs. Dark above Raw or FF clamps the signal or the span
		/// to 0 instead of wrapping, and a zero span saturates any signal. For example, Raw 120,
		/// FF 220, Dark 20 gives Data 100 and FlatData 200. The multiplier is 100*256/200 = 128,
		/// and with contrast 1 and brightness 0 that stays 128.
		/// Manual gain 1 then returns 128. Automatic gain multiplies by 128/200 = 0.64, giving
		/// 81.92, which truncates to 81.
		/// </summary>
		protected byte bDoCalc(byte Raw, byte FF, byte Dark)
		{
			byte retVal = 0;

			byte Data = 0;
			byte FlatData = 0;
			float ccData = 0;
			float fMultiplier = 0;

			if (Dark > Raw)
				Data = 0;
			else
				Data = (byte)(Raw - Dark);

			if (Dark > FF)
				FlatData = 0;
			else
				FlatData = (byte)(FF - Dark);
	
			// With FlatData 0 this is float division. A positive Data gives infinity, which bClamp
			// turns into 255. Data 0 gives NaN, which bClamp turns into 0.
			fMultiplier = Data * 256F / FlatData;
			fMultiplier = (fMultiplier) * Contrast + Brightness;

			if (ManualGain == true)
			{
				retVal = bClamp(fMultiplier * Gain);
			}
			else
			{
				// Automatic gain scales by 128/span, so the result is 32768·Data·Contrast/span²
				// plus 128·Brightness/span. A brighter flat therefore darkens the output faster
				// than a plain division would, and it also shrinks the brightness offset.
				ccData = (1 / (float)FlatData) * 128;
				retVal = bClamp(fMultiplier * ccData);
			}

			return retVal;
		}

		/// <summary>
		/// Runs the same correction as the byte overload. The L routines use it with luminance for
		/// flat and dark, and Process1B reaches it too. Inputs are not rounded, so a span below 1
		/// still divides. For example, Raw 50, FF 20.5, Dark 20 gives Data 30 and span 0.5, so the
		/// multiplier is 15360. Automatic gain multiplies that by 256, and either gain mode clamps
		/// to 255.
		/// </summary>
		protected byte bDoCalc(float Raw, float FF, float Dark)
		{
			byte retVal = 0;

			float Data = 0;
			float FlatData = 0;
			float ccData = 0;
			float fMultiplier = 0;

			// In float there is no wrap to guard against; the two clamps only keep the signal and
			// the span from going negative.
			if (Dark > Raw)
				Data = 0;
			else
				Data = Raw - Dark;

			if (Dark > FF)
				FlatData = 0;
			else
				FlatData = FF - Dark;
	
			fMultiplier = Data * 256 / FlatData;
			fMultiplier = (fMultiplier) * Contrast + Brightness;

			if (ManualGain == true)
			{
				retVal = bClamp(fMultiplier * Gain);
			}
			else
			{
				ccData = (1 / FlatData) * 128;
				retVal = bClamp(fMultiplier * ccData);
			}

			return retVal;
		}

		/// <summary>
		/// Saturates a corrected value at 0 and 255 before the cast drops the fraction, so a bright
		/// pixel stays white instead of wrapping. NaN, from no signal over no flat span, gives 0.
		/// </summary>
		internal static byte bClamp(float Value)
		{
			return (byte)(Value > 255 ? 255 : (Value > 0 ? Value : 0));
		}

		/// <summary>
		/// Float-returning variant with no saturation and no clamp on the span. Dark above FF gives
		/// a negative span and so a result that can be negative. Manual gain passes the value
		/// through a byte cast, dropping the fraction; automatic gain keeps the fraction.
		/// </summary>
		protected float fDoCalc(float Raw, float FF, float Dark)
		{
			float retVal = 0;

			float Data = 0;
			float FlatData = 0;
			float ccData = 0;

			if (Dark > Raw)
				Data = 0F;
			else
				Data = Raw - Dark;

			FlatData = FF - Dark;
	
			retVal = Data * 256 / FlatData;
			retVal = (retVal) * Contrast + Brightness;

			if (ManualGain == true)
			{
				retVal = (byte)(retVal * Gain);
			}
			else
			{
				ccData = (1 / (FF - Dark)) * 128;
				retVal = retVal * ccData;
			}

			return retVal;
		}

		/// <summary>
		/// Weighted sum using the common luma weights, which add up to 1. A grey pixel of 200, 200,
		/// 200 gives about 200, and white gives about 255.
		/// </summary>
		protected float LumExtract(byte Red, byte Grn, byte Blu)
		{
			float retVal = 0;
			retVal = 0.299F * Red + 0.587F * Grn + 0.114F * Blu;
			return retVal;
		}

		/// <summary>
		/// Colour correction from disk. Each raw channel is corrected against the luminance of the
		/// flat and dark pixels at the same place, so all three channels share one span. The flat's
		/// brightness pattern is divided out, but its per-channel differences are not. The files
		/// are opened by path, so no extraction step is needed first.
		/// </summary>
		public bool Process0L()
		{
			System.Collections.ArrayList Data = new System.Collections.ArrayList();
			if (ProcessCheck(true) == true)
			{
				BitmapHeader.Windows3XHeader bhHeader;
				BitmapHeader.WIN3XHEAD wHead;
				BitmapHeader.WIN3XINFOHEAD wInfoHead;
			
				// Raw's header supplies the offset, the pixel count and the row size for all three
				// files; ProcessCheck has just required the headers to match.
				bhHeader = new BitmapHeader.Windows3XHeader(RawName);
				wHead = bhHeader.Header;
				wInfoHead = bhHeader.InfoHeader;

				//// Set RGB Structure
				RGB Raw = new RGB();
				RGB Flat = new RGB();
				RGB Dark = new RGB();
				RGB Out = new RGB();

				//// Set DISK access
				fsRawFile = File.OpenRead(RawName);
				fsFlatFile = File.OpenRead(FlatName);
				fsDarkFile = File.OpenRead(DarkFile);
				brRawFile = new BinaryReader(fsRawFile);
				brFlatFile = new BinaryReader(fsFlatFile);
				brDarkFile = new BinaryReader(fsDarkFile);

				// Reading starts at the pixel data. The header bytes are not copied, because
				// WriteBitmap0 writes them again from the structures.
				brRawFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				brFlatFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				brDarkFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);

				float FlatLum = 0;
				float DarkLum = 0;

				// Reads the pixel data as three-byte pixels, one row after another.
				for(uint x=0;x<wInfoHead.ImageWidth * wInfoHead.ImageHeight;x++)
				{
					// Bitmap pixels are stored blue, green, red, so the three reads fill the
					// structure in that order for each file.
					Raw.Blue = brRawFile.ReadByte();
					Raw.Green = brRawFile.ReadByte();
					Raw.Red = brRawFile.ReadByte();

					Flat.Blue = brFlatFile.ReadByte();
					Flat.Green = brFlatFile.ReadByte();
					Flat.Red = brFlatFile.ReadByte();

					Dark.Blue = brDarkFile.ReadByte();
					Dark.Green = brDarkFile.ReadByte();
					Dark.Red = brDarkFile.ReadByte();

					FlatLum = LumExtract(Flat.Red, Flat.Green, Flat.Blue);
					DarkLum = LumExtract(Dark.Red, Dark.Green, Dark.Blue);

					Out.Blue = bDoCalc(Raw.Blue, FlatLum, DarkLum);
					Out.Green = bDoCalc(Raw.Green, FlatLum, DarkLum);
					Out.Red = bDoCalc(Raw.Red, FlatLum, DarkLum);

					Data.Add(Out.Blue);
					Data.Add(Out.Green);
					Data.Add(Out.Red);

					// A row ends on a four-byte boundary: its padding is copied from the raw file.
					if ((x + 1) % wInfoHead.ImageWidth == 0)
					{
						// For width 5 the pixels use 15 bytes and RowSize is 16, so p runs once.
						// One padding byte is skipped in flat and dark and one copied from raw,
						// which keeps all three readers aligned at the next row.
						for (uint p = wInfoHead.ImageWidth * 3; p < bhHeader.RowSize; p++)
						{
							brFlatFile.ReadByte();
							brDarkFile.ReadByte();
							Data.Add(brRawFile.ReadByte());
						}
					}
				}

				brRawFile.Close();
				brFlatFile.Close();
				brDarkFile.Close();
				fsRawFile.Close();
				fsFlatFile.Close();
				fsDarkFile.Close();

				// The ArrayList holds the whole image, one boxed byte per entry, until
				// WriteBitmap0 writes it after the header.
				WriteBitmap0(wHead, wInfoHead, Data);

				Data.Clear();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Byte-wise correction from disk. Each byte is corrected against the flat and dark byte at
		/// the same offset, so every colour channel gets its own span and tint in the flat is
		/// divided out as well.
		/// </summary>
		public bool Process0B()
		{
			System.Collections.ArrayList Data = new System.Collections.ArrayList();
			if (ProcessCheck(true) == true)
			{
				BitmapHeader.Windows3XHeader bhHeader;
				BitmapHeader.WIN3XHEAD wHead;
				BitmapHeader.WIN3XINFOHEAD wInfoHead;
			
				bhHeader = new BitmapHeader.Windows3XHeader(RawName);
				wHead = bhHeader.Header;
				wInfoHead = bhHeader.InfoHeader;

				//// Set DISK access
				fsRawFile = File.OpenRead(RawName);
				fsFlatFile = File.OpenRead(FlatName);
				fsDarkFile = File.OpenRead(DarkFile);
				brRawFile = new BinaryReader(fsRawFile);
				brFlatFile = new BinaryReader(fsFlatFile);
				brDarkFile = new BinaryReader(fsDarkFile);

				brRawFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				brFlatFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				brDarkFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);

				byte Raw,Flat,Dark,Out;

				// Every byte of the padded rows goes through the calculation, so zero padding
				// stays zero.
				for(uint x=0;x<bhHeader.RowSize * wInfoHead.ImageHeight;x++)
				{
					Raw = brRawFile.ReadByte();
					Flat = brFlatFile.ReadByte();
					Dark = brDarkFile.ReadByte();

					// Raw 30, flat 200, dark 40 gives Data 0, so the byte is 0 whenever brightness
					// is 0, whatever the gain mode.
					Out = bDoCalc(Raw, Flat, Dark);
					Data.Add(Out);
				}

				brRawFile.Close();
				brFlatFile.Close();
				brDarkFile.Close();
				fsRawFile.Close();
				fsFlatFile.Close();
				fsDarkFile.Close();

				WriteBitmap0(wHead, wInfoHead, Data);

				Data.Clear();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Does the same per-pixel luminance correction as Process0L, but flat and dark come from
		/// msFlatFile and msDarkFile. FlatFieldExtact and DarkRefExtact must therefore have run;
		/// while those fields are null, the Seek calls below throw. The output is built in memory,
		/// written by WriteBitmap1, and then the progress event fires.
		/// </summary>
		public bool Process1L()
		{
			if (ProcessCheck(true) == true)
			{
				BitmapHeader.Windows3XHeader bhHeader;
				BitmapHeader.WIN3XHEAD wHead;
				BitmapHeader.WIN3XINFOHEAD wInfoHead;
			
				bhHeader = new BitmapHeader.Windows3XHeader(RawName);
				wHead = bhHeader.Header;
				wInfoHead = bhHeader.InfoHeader;

				//// Set RGB Structure
				RGB Flat = new RGB();
				RGB Dark = new RGB();
				RGB Out = new RGB();

				msProFile = new MemoryStream();

				//// Set DISK access
				fsRawFile = File.OpenRead(RawName);
				brRawFile = new BinaryReader(fsRawFile);
				brRawFile.BaseStream.Seek(0, SeekOrigin.Begin);

				// DataOffset+1 bytes are copied, header plus one pixel byte. The Seek of msProFile
				// below moves back to the data offset, so the first output byte overwrites that
				// extra byte.
				for (long x=0;x<bhHeader.DataOffset+1;x++)
				{
					msProFile.WriteByte(brRawFile.ReadByte());
				}

				brRawFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				// The memory copies are re-read from the data offset on every call, which is why
				// the same extraction can serve a series of images.
				msFlatFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				msDarkFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				msProFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);

				float FlatLum = 0;
				float DarkLum = 0;

				for(uint x=0;x<wInfoHead.ImageWidth * wInfoHead.ImageHeight;x++)
				{
					// Flat and dark bytes come from memory and raw bytes straight from disk, all
					// in blue, green, red order.
					Flat.Blue = (byte)msFlatFile.ReadByte();
					Flat.Green = (byte)msFlatFile.ReadByte();
					Flat.Red = (byte)msFlatFile.ReadByte();

					Dark.Blue = (byte)msDarkFile.ReadByte();
					Dark.Green = (byte)msDarkFile.ReadByte();
					Dark.Red = (byte)msDarkFile.ReadByte();

					FlatLum = LumExtract(Flat.Red, Flat.Green, Flat.Blue);
					DarkLum = LumExtract(Dark.Red, Dark.Green, Dark.Blue);

					// The three statements run in order, so Blue, Green and Red each take the next
					// raw byte.
					Out.Blue = bDoCalc(brRawFile.ReadByte(), FlatLum, DarkLum);
					Out.Green = bDoCalc(brRawFile.ReadByte(), FlatLum, DarkLum);
					Out.Red = bDoCalc(brRawFile.ReadByte(), FlatLum, DarkLum);

					msProFile.WriteByte(Out.Blue);
					msProFile.WriteByte(Out.Green);
					msProFile.WriteByte(Out.Red);

					// A row ends on a four-byte boundary: its padding is copied from the raw file.
					if ((x + 1) % wInfoHead.ImageWidth == 0)
					{
						for (uint p = wInfoHead.ImageWidth * 3; p < bhHeader.RowSize; p++)
						{
							msFlatFile.ReadByte();
							msDarkFile.ReadByte();
							msProFile.WriteByte(brRawFile.ReadByte());
						}
					}
				}

				//// Cloase DISK
				brRawFile.Close();
				fsRawFile.Close();

				// MemoryStream.WriteTo writes the entire buffer regardless of position, so the
				// header copied first is part of the saved file.
				WriteBitmap1();
	
				msProFile.Close();
				FFC_Progress_Event(1);
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Byte-wise counterpart of Process1L. Each raw byte, padding included, is corrected
		/// against the flat and dark byte at the same offset of the memory copies and written to
		/// msProFile. It needs the same prior extraction calls.
		/// </summary>
		public bool Process1B()
		{
			if (ProcessCheck(true) == true)
			{
				BitmapHeader.Windows3XHeader bhHeader;
				BitmapHeader.WIN3XHEAD wHead;
				BitmapHeader.WIN3XINFOHEAD wInfoHead;
			
				bhHeader = new BitmapHeader.Windows3XHeader(RawName);
				wHead = bhHeader.Header;
				wInfoHead = bhHeader.InfoHeader;
		
				msProFile = new MemoryStream();

				//// Set DISK access
				fsRawFile = File.OpenRead(RawName);
				brRawFile = new BinaryReader(fsRawFile);
				brRawFile.BaseStream.Seek(0, SeekOrigin.Begin);

				// Copies the header plus one byte; the seek below makes the first output byte
				// overwrite that extra byte.
				for (int y=0;y<bhHeader.DataOffset+1;y++)
				{
					msProFile.WriteByte(brRawFile.ReadByte());
				}

				brRawFile.BaseStream.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				msFlatFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				msDarkFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);
				msProFile.Seek(bhHeader.DataOffset, SeekOrigin.Begin);

				byte Out = 0;
				for(uint x=0;x<bhHeader.RowSize * wInfoHead.ImageHeight;x++)
				{
					// MemoryStream.ReadByte returns int, which has no implicit conversion to byte,
					// so this call binds to the float overload of bDoCalc. For byte-range inputs
					// it gives the same results as the byte overload.
					Out = bDoCalc(brRawFile.ReadByte(), msFlatFile.ReadByte(), msDarkFile.ReadByte());
					msProFile.WriteByte(Out);
				}

				//// Cloase DISK
				brRawFile.Close();
				fsRawFile.Close();

				WriteBitmap1();
	
				msProFile.Close();
				FFC_Progress_Event(1);
				return true;
			}
			else
			{
				return false;
			}
		}

		/////Multithreaded core function
		///Sourcefilename:  The bitmap source location
		///Destinationpath: Target directory
		///marker:		 Targetfile file marker
		///Nfiles:		 Number of files to process
		public void HT_ProcessCore(string Sourcefilename, string Destinationpath , char marker, uint Nfiles, bool GreyMode)
		{
			// Both flags are cleared before anything else, so a Cancel set before the call has no
			// effect on this run.
			HT_Message_Rx = false;
			HT_Terminate = false;

			//////Files Filenames
			string strbitmapstart = string.Empty;
			string strbitmapsource = Sourcefilename;
			string strbitmapfilename = string.Empty;

			int    bitmapnameposition = 0;
			uint   Bmpfilenumber = 0;
			string strBmpfilenumber = string.Empty;
			string strFileNum = string.Empty;

			try
			{
				// For a source dir\scan_0042.bmp with marker '_', this gives folder dir\ with its
				// separator kept, name scan_0042, number text 0042, template 0000 and base name
				// scan. A name with no dot or no marker throws, either in Parse or in a Substring,
				// and the catch below ends the call.
				strbitmapfilename = strbitmapsource.Substring(strbitmapsource.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				strbitmapsource	= strbitmapsource.Substring(0, strbitmapsource.Length - strbitmapfilename.Length);
				strbitmapfilename = strbitmapfilename.Substring(0, strbitmapfilename.LastIndexOf("."));
	
				bitmapnameposition = strbitmapfilename.LastIndexOf(marker.ToString());
				strFileNum = strbitmapfilename.Substring(bitmapnameposition + 1);

				// One zero per digit; this template pads later numbers to the width of the first
				// file's number.
				for (uint x=0;x < strFileNum.Length;x++)
				{
					strbitmapstart += "0";
				}

				// The text after the last marker must parse as an unsigned number. Otherwise the
				// error is shown and nothing is processed.
				Bmpfilenumber = uint.Parse(strFileNum);
				strBmpfilenumber = Bmpfilenumber.ToString();
				// For example, 0042 parses to 42, and the last 2 characters of 0000 are dropped,
				// giving 00 + 42 = 0042 again.
				strBmpfilenumber = strbitmapstart.Substring(strBmpfilenumber.Length) + strBmpfilenumber;

				strbitmapfilename = strbitmapfilename.Substring(0,bitmapnameposition);
			}
			catch (Exception exdx)
			{
				System.Windows.Forms.MessageBox.Show("Error: " + exdx.Message + "\n FFC.HT_ProcessCore_File_Init","Error HT_Error");
				return;
			}

			//////Start processing threads == Multi Threaded
			try
			{
				////Set the process parameters

				switch (ProCores)
				{
					// Four workers are created, each reporting through Process_Mess and given the
					// current settings and the dark and flat paths. The threads made here are
					// never started, so their IsAlive is false and the first files of the loop
					// find all workers free.
					case 4:

						Process04 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro4);
						Process04.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process03 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro3);
						Process03.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process02 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro2);
						Process02.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						////Init: Process Handler
						Process01 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro1);
						Process01.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process04.BrightnessValue = Process03.BrightnessValue = Process02.BrightnessValue = Process01.BrightnessValue = BrightnessValue;
						Process04.GainValue = Process03.GainValue = Process02.GainValue = Process01.GainValue = GainValue;
						Process04.ContrastValue = Process03.ContrastValue = Process02.ContrastValue = Process01.ContrastValue = ContrastValue;
						Process04.ManualCalibration = Process03.ManualCalibration = Process02.ManualCalibration = Process01.ManualCalibration = ManualCalibration;

						Process01.CopyDark(DarkFile);
						Process02.CopyDark(DarkFile);
						Process03.CopyDark(DarkFile);
						Process04.CopyDark(DarkFile);

						Process01.CopyFlat(FlatFile);
						Process02.CopyFlat(FlatFile);
						Process03.CopyFlat(FlatFile);
						Process04.CopyFlat(FlatFile);

						////Setting up thread

						//////Init: Handler
						HTProcess01Start = new System.Threading.ThreadStart(Process01.HTProcess1L);
						HTProcess01 = new System.Threading.Thread(HTProcess01Start);

						//////Init: Handler
						HTProcess02Start = new System.Threading.ThreadStart(Process02.HTProcess1L);
						HTProcess02 = new System.Threading.Thread(HTProcess02Start);

						//////Init: Handler
						HTProcess03Start = new System.Threading.ThreadStart(Process03.HTProcess1L);
						HTProcess03 = new System.Threading.Thread(HTProcess03Start);

						//////Init: Handler
						HTProcess04Start = new System.Threading.ThreadStart(Process04.HTProcess1L);
						HTProcess04 = new System.Threading.Thread(HTProcess04Start);

						break;

					// Same setup as the four-worker case, with three workers.
					case 3:

						Process03 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro3);
						Process03.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process02 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro2);
						Process02.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						////Init: Process Handler
						Process01 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro1);
						Process01.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process03.BrightnessValue = Process02.BrightnessValue = Process01.BrightnessValue = BrightnessValue;
						Process03.GainValue = Process02.GainValue = Process01.GainValue = GainValue;
						Process03.ContrastValue = Process02.ContrastValue = Process01.ContrastValue = ContrastValue;
						Process03.ManualCalibration = Process02.ManualCalibration = Process01.ManualCalibration = ManualCalibration;
						
						Process01.CopyDark(DarkFile);
						Process02.CopyDark(DarkFile);
						Process03.CopyDark(DarkFile);

						Process01.CopyFlat(FlatFile);
						Process02.CopyFlat(FlatFile);
						Process03.CopyFlat(FlatFile);		

						////Setting up thread

						//////Init: Handler
						HTProcess01Start = new System.Threading.ThreadStart(Process01.HTProcess1L);
						HTProcess01 = new System.Threading.Thread(HTProcess01Start);

						//////Init: Handler
						HTProcess02Start = new System.Threading.ThreadStart(Process02.HTProcess1L);
						HTProcess02 = new System.Threading.Thread(HTProcess02Start);

						//////Init: Handler
						HTProcess03Start = new System.Threading.ThreadStart(Process03.HTProcess1L);
						HTProcess03 = new System.Threading.Thread(HTProcess03Start);
						break;

					// Same setup with two workers.
					case 2:

						Process02 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro2);
						Process02.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						////Init: Process Handler
						Process01 = new FlatFieldThread(FlatFieldThread.FFT_NUM.Pro1);
						Process01.FFT_Event += new FlatFieldThread.FFT_Mess(Process_Mess);

						Process02.BrightnessValue = Process01.BrightnessValue = BrightnessValue;
						Process02.GainValue = Process01.GainValue = GainValue;
						Process02.ContrastValue = Process01.ContrastValue = ContrastValue;
						Process02.ManualCalibration = Process01.ManualCalibration = ManualCalibration;
						
						Process01.CopyDark(DarkFile);
						Process02.CopyDark(DarkFile);

						Process01.CopyFlat(FlatFile);
						Process02.CopyFlat(FlatFile);		

						////Setting up thread

						//////Init: Handler
						HTProcess01Start = new System.Threading.ThreadStart(Process01.HTProcess1L);
						HTProcess01 = new System.Threading.Thread(HTProcess01Start);

						//////Init: Handler
						HTProcess02Start = new System.Threading.ThreadStart(Process02.HTProcess1L);
						HTProcess02 = new System.Threading.Thread(HTProcess02Start);

						break;
					// No workers are created for this count, and the dispatch switch below has no
					// matching case, so the call ends without processing.
					default:
						System.Windows.Forms.MessageBox.Show("MULTI-THREAD ERROR","MULTI-THREAD ERROR");
						break;
				}
			}
			catch (Exception exin)
			{
				System.Windows.Forms.MessageBox.Show("Error: " + exin.Message + "\n FFC.HT_ProcessCore.Init_Cores","Error HT_Error");
			}

			//////Start processing threads == Multi Threaded
			string SourceFileStr,DestFileStr;

			//////Init File determiners
			SourceFileStr = string.Empty;
			DestFileStr = string.Empty;

			//////Init Process Core
			int TotalHTPro_01 = 0;
			int TotalHTPro_02 = 0;
			int TotalHTPro_03 = 0;
			int TotalHTPro_04 = 0;

			//////Barrel Roll routine
			try
			{
				switch (ProCores)
				{
					case 4:

						// Files run from the first file's number through Nfiles-1 further numbers,
						// so Nfiles 0 processes nothing. For each file the loop waits, then gives
						// the file to the first worker in order 1 to 4 whose thread is not alive.
						for (uint filenum = Bmpfilenumber;filenum < Bmpfilenumber + Nfiles;filenum++)
						{
						
							try
							{
								//////Setting Src file and Dest file
								strBmpfilenumber = filenum.ToString();
								strBmpfilenumber = strbitmapstart.Substring(strBmpfilenumber.Length) + strBmpfilenumber;

								SourceFileStr = strbitmapsource + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";
								DestFileStr = Destinationpath + System.IO.Path.DirectorySeparatorChar + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";
							}
							catch
							{
							}

						
							// The names are built again outside the try. If padding throws above,
							// they still get set, using the number without padding.
							SourceFileStr = strbitmapsource + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							DestFileStr = Destinationpath + System.IO.Path.DirectorySeparatorChar + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							//////Wait for process thread to end

							while ((HT_Message_Rx == false) && (HTProcess01.IsAlive ) && (HTProcess02.IsAlive ) && (HTProcess03.IsAlive ) && (HTProcess04.IsAlive ))
							{
								System.Windows.Forms.Application.DoEvents();
							}

							////Terminate Process, if singnal has been sent
							if (HT_Terminate == true)
							{
								break;
							}

							// The flag is cleared before dispatch, so the next wait needs a new
							// completion message or a free worker.
							HT_Message_Rx = false;
							////Sleep for 10 milliseconds
							System.Threading.Thread.Sleep(10);

							// A worker is reused: its paths are replaced and a new Thread is made,
							// because a finished Thread cannot be started again. GreyMode true
							// selects HTProcess1L, false selects HTProcess1B.
							if (!HTProcess01.IsAlive)
							{
								Process01.SourceFile = SourceFileStr;
								Process01.DestFile = DestFileStr;
								
								//////Init: Handler
								HTProcess01Start = GreyMode ? new System.Threading.ThreadStart(Process01.HTProcess1L) : new System.Threading.ThreadStart(Process01.HTProcess1B);
								HTProcess01 = new System.Threading.Thread(HTProcess01Start);

								//////Start: Process Thread
								HTProcess01.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_01++;
							}
							else if (!HTProcess02.IsAlive)
							{
								Process02.SourceFile = SourceFileStr;
								Process02.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess02Start = GreyMode ? new System.Threading.ThreadStart(Process02.HTProcess1L) : new System.Threading.ThreadStart(Process02.HTProcess1B);
								HTProcess02 = new System.Threading.Thread(HTProcess02Start);

								//////Start: Process Thread
								HTProcess02.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_02++;
							}
							else if (!HTProcess03.IsAlive)
							{
								Process03.SourceFile = SourceFileStr;
								Process03.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess03Start = GreyMode ? new System.Threading.ThreadStart(Process03.HTProcess1L) : new System.Threading.ThreadStart(Process03.HTProcess1B);
								HTProcess03 = new System.Threading.Thread(HTProcess03Start);

								//////Start: Process Thread
								HTProcess03.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_03++;
							}
							else if (!HTProcess04.IsAlive)
							{
								Process04.SourceFile = SourceFileStr;
								Process04.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess04Start = GreyMode ? new System.Threading.ThreadStart(Process04.HTProcess1L) : new System.Threading.ThreadStart(Process04.HTProcess1B);
								HTProcess04 = new System.Threading.Thread(HTProcess04Start);

								//////Start: Process Thread
								HTProcess04.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_04++;
							}

///////////Display Progress

							FFC_Progress_Event(1);

						}

						break;
					case 3:

						// Same dispatch over three workers. Here the padding step has no inner
						// catch, so a failure goes to the outer handler and ends the remaining
						// files.
						for (uint filenum = Bmpfilenumber;filenum < Bmpfilenumber + Nfiles;filenum++)
						{
							//////Setting Src file and Dest file
							strBmpfilenumber = filenum.ToString();
							strBmpfilenumber = strbitmapstart.Substring(strBmpfilenumber.Length) + strBmpfilenumber;

							SourceFileStr = strbitmapsource + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							DestFileStr = Destinationpath + System.IO.Path.DirectorySeparatorChar + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							//////Wait for process thread to end

							while ((HT_Message_Rx == false) && (HTProcess01.IsAlive ) && (HTProcess02.IsAlive ) && (HTProcess03.IsAlive ))
							{
								System.Windows.Forms.Application.DoEvents();
							}

							////Terminate Process, if singnal has been sent
							if (HT_Terminate == true)
							{
								break;
							}

							HT_Message_Rx = false;
							////Sleep for 10 milliseconds
							System.Threading.Thread.Sleep(10);

							if (!HTProcess01.IsAlive)
							{
								Process01.SourceFile = SourceFileStr;
								Process01.DestFile = DestFileStr;
								
								//////Init: Handler
								HTProcess01Start = GreyMode ? new System.Threading.ThreadStart(Process01.HTProcess1L) : new System.Threading.ThreadStart(Process01.HTProcess1B);
								HTProcess01 = new System.Threading.Thread(HTProcess01Start);

								//////Start: Process Thread
								HTProcess01.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_01++;
							}
							else if (!HTProcess02.IsAlive)
							{
								Process02.SourceFile = SourceFileStr;
								Process02.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess02Start = GreyMode ? new System.Threading.ThreadStart(Process02.HTProcess1L) : new System.Threading.ThreadStart(Process02.HTProcess1B);
								HTProcess02 = new System.Threading.Thread(HTProcess02Start);

								//////Start: Process Thread
								HTProcess02.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_02++;
							}
							else if (!HTProcess03.IsAlive )
							{
								Process03.SourceFile = SourceFileStr;
								Process03.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess03Start = GreyMode ? new System.Threading.ThreadStart(Process03.HTProcess1L) : new System.Threading.ThreadStart(Process03.HTProcess1B);
								HTProcess03 = new System.Threading.Thread(HTProcess03Start);

								//////Start: Process Thread
								HTProcess03.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_03++;
							}

///////////Display Progress

							FFC_Progress_Event(1);

						}

						break;
					case 2:

						// Same dispatch over two workers, again without the per-file catch.
						for (uint filenum = Bmpfilenumber;filenum < Bmpfilenumber + Nfiles;filenum++)
						{
							//////Setting Src file and Dest file
							strBmpfilenumber = filenum.ToString();
							strBmpfilenumber = strbitmapstart.Substring(strBmpfilenumber.Length) + strBmpfilenumber;

							SourceFileStr = strbitmapsource + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							DestFileStr = Destinationpath + System.IO.Path.DirectorySeparatorChar + strbitmapfilename + marker.ToString() + strBmpfilenumber + ".bmp";

							//////Wait for process thread to end

							while ((HT_Message_Rx == false) && (HTProcess01.IsAlive ) && (HTProcess02.IsAlive ))
							{
								System.Windows.Forms.Application.DoEvents();
							}

							////Terminate Process, if singnal has been sent
							if (HT_Terminate == true)
							{
								break;
							}

							HT_Message_Rx = false;
							////Sleep for 10 milliseconds
							System.Threading.Thread.Sleep(10);

							if (!HTProcess01.IsAlive)
							{
								Process01.SourceFile = SourceFileStr;
								Process01.DestFile = DestFileStr;
								
								//////Init: Handler
								HTProcess01Start = GreyMode ? new System.Threading.ThreadStart(Process01.HTProcess1L) : new System.Threading.ThreadStart(Process01.HTProcess1B);
								HTProcess01 = new System.Threading.Thread(HTProcess01Start);

								//////Start: Process Thread
								HTProcess01.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_01++;
							}
							else if (!HTProcess02.IsAlive)
							{
								Process02.SourceFile = SourceFileStr;
								Process02.DestFile = DestFileStr;

								//////Init: Handler
								HTProcess02Start = GreyMode ? new System.Threading.ThreadStart(Process02.HTProcess1L) : new System.Threading.ThreadStart(Process02.HTProcess1B);
								HTProcess02 = new System.Threading.Thread(HTProcess02Start);

								//////Start: Process Thread
								HTProcess02.Start();

								//////Sleep for 10 milliseconds
								System.Threading.Thread.Sleep(10);
								TotalHTPro_02++;
							}

///////////Display Progress

							FFC_Progress_Event(1);

						}

						break;
				}
			}
			catch (Exception exc)
			{
				// The message is shown once, the remaining files are not dispatched, and threads
				// already started are left running.
				System.Windows.Forms.MessageBox.Show("Error: " + exc.Message + "\n FFC.HT_ProcessCore_Core","Error HT_Error");
			}
		}

		/// <summary>
		/// Attached to every worker's FFT_Event; it only forwards to Process_mess.
		/// </summary>
		public void Process_Mess(FlatFieldThread.FFT_NUM process_num, string mess)
		{
			Process_mess(process_num, mess);
		}	

		/// <summary>
		/// Messages are a type ending in a colon and space, then a value, as in MESS_File_Complete:
		/// TRUE. A completion with TRUE, or a failed check with FALSE, sets HT_Message_Rx, which
		/// ends HT_ProcessCore's current wait. Text without a colon and space yields a
		/// one-character type and falls to the error box.
		/// </summary>
		public void Process_mess(FlatFieldThread.FFT_NUM FFT_process_num, string mess)
		{
			string mess_type;
			string mess_val;

			////FlatField Thread Handler For  Process:
			HT_FFT_Pro_Num = FFT_process_num;

			mess_type = mess.Substring(0,mess.IndexOf(": ") +2);
			mess_val = mess.Substring(mess.IndexOf(": ") +2);

			switch (mess_type)
			{
				case "MESS_File_Complete: ":
					if (mess_val == "TRUE")
					{
						HT_Message_Rx = true;
					}
					break;
				case "MESS_Process_Check: ":
					if (mess_val == "FALSE")
					{
						System.Windows.Forms.MessageBox.Show("ERROR!! \nCAN NOT PROCESS FILE \nSKIPPING FILE" , "PROCESSING ERROR");
						HT_Message_Rx = true;
					}
					break;
				default:
					System.Windows.Forms.MessageBox.Show("MESSAGE SYSTEM ERROR!!", "Message sent: \n" + mess);
					break;
			}
		}

		/// <summary>
		/// Writes the header fields one by one in file order with BinaryWriter, which writes
		/// little-endian as bitmap headers require. The data offset field is written as read, so
		/// the pixel bytes must follow the header with no gap. All of ProData, padded rows
		/// included, follows the header.
		/// </summary>
		protected void WriteBitmap0(BitmapHeader.WIN3XHEAD ProHead, BitmapHeader.WIN3XINFOHEAD ProInfoHead, System.Collections.ArrayList ProData)
		{
			// File.Create overwrites an existing output file of the same name.
			fsProFile = File.Create(ProName);
			bwProFile = new BinaryWriter(fsProFile);

			// BinaryWriter emits as many bytes as each field's declared type holds, so these field
			// types decide the header layout on disk.
			bwProFile.Write(ProHead.ImageFileType);
			bwProFile.Write(ProHead.FileSize);
			bwProFile.Write(ProHead.Reserved1);
			bwProFile.Write(ProHead.Reserved2);
			bwProFile.Write(ProHead.ImageDataOffset);

			bwProFile.Write(ProInfoHead.HeaderSize);
			bwProFile.Write(ProInfoHead.ImageWidth);
			bwProFile.Write(ProInfoHead.ImageHeight);
			bwProFile.Write(ProInfoHead.NumberOfImagePlanes);
			bwProFile.Write(ProInfoHead.BitsPerPixel);
			bwProFile.Write(ProInfoHead.CompressionMethod);
			bwProFile.Write(ProInfoHead.SizeOfBitmap);
			bwProFile.Write(ProInfoHead.HorzResolution);
			bwProFile.Write(ProInfoHead.VertResolution);
			bwProFile.Write(ProInfoHead.NumColorsUsed);
			bwProFile.Write(ProInfoHead.NumSignificantColors);

			// The entries are the bytes added by Process0L or Process0B, unboxed one at a time.
			for(int i =0;i<ProData.Count;i++)
			{
				bwProFile.Write((byte) ProData[i]);
			}

			bwProFile.Close();
			fsProFile.Close();
		}

		/// <summary>
		/// Saves msProFile to ProName after letting pending window messages run. Errors are shown
		/// in a message box instead of being thrown, so Process1L and Process1B still return true
		/// and raise progress.
		/// </summary>
		protected void WriteBitmap1()
		{
			System.Windows.Forms.Application.DoEvents();
			try
			{
				fsProFile = File.Create(ProName);
				msProFile.WriteTo(fsProFile);
				fsProFile.Close();
			}
			catch (Exception exc)
			{
				System.Windows.Forms.MessageBox.Show("Error: " + exc.Message);
			}
		}
/////////////Properties
		public string RawFile
		{
			// Init sets it to empty, so it is never null after construction.
			get{return RawName;}
			// A path that does not exist keeps the previous value and only shows a message; the
			// caller gets no exception.
			set{
					if (File.Exists(value))
						RawName = value;
					else
                    {
                        System.Windows.Forms.MessageBox.Show("File: " + value + " DOES NOT EXIST","FILE DOES NOT EXIST");
                    }
			}
		}

		/// <summary>
		/// Same existence check as RawFile.
		/// </summary>
		public string FlatFile
		{
			get{return FlatName;}
			
			set{
					if (File.Exists(value))
						FlatName = value;
					else
                        System.Windows.Forms.MessageBox.Show("File: " + value + " DOES NOT EXIST", "FILE DOES NOT EXIST");
			}
		}

		/// <summary>
		/// Same existence check as RawFile.
		/// </summary>
		public string DarkFile
		{
			get{return DarkName;}
			
			set{
					if (File.Exists(value))
						DarkName = value;
					else
                        System.Windows.Forms.MessageBox.Show("File: " + value + " DOES NOT EXIST", "FILE DOES NOT EXIST");
			}
		}

		/// <summary>
		/// Not checked, because the output file is created, or overwritten, when written.
		/// </summary>
		public string ProFile
		{
			get{return ProName;}
			set{ProName = value;}
		}

		/// <summary>
		/// Used only when ManualCalibration is true; otherwise the gain factor is 128 over the flat
		/// span.
		/// </summary>
		public float GainValue
		{
			get{return Gain;}
			set{Gain = value;}
		}

		/// <summary>
		/// True multiplies by GainValue; false uses the automatic 128/span factor in bDoCalc.
		/// </summary>
		public bool ManualCalibration
		{
			get{return ManualGain;}
			set{ManualGain = value;}
		}

		/// <summary>
		/// Added after the contrast multiply and before the gain, so the gain scales it as well.
		/// </summary>
		public float BrightnessValue
		{
			get{return Brightness;}
			set{Brightness = value;}
		}

		/// <summary>
		/// Multiplies the 256·Data/span value before brightness is added.
		/// </summary>
		public float ContrastValue
		{
			get{return Contrast;}
			set{Contrast = value;}
		}


////////////MULTI-THREADED
		public bool Cancel
		{
			// HT_ProcessCore reads it after each wait and clears it at its start, so it only stops
			// a run when set while that run is going.
			get{return HT_Terminate;}
			set{HT_Terminate = value;}
		}

		//////Number of threads to process multi-thread
		public int N_Cores
		{
			// HT_ProcessCore reads it in both of its switches. Values other than 2, 3 or 4 show
			// the error box and process no files.
			get{return ProCores;}
			set{ProCores = value;}
		}
	}
}
