/*
 * Corrects a raw bitmap against a flat (lens) image and a dark image, then writes the result to a
 * destination file. Text commands of the form "PREFIX: detail" arrive through Process_Com, which
 * sets the source and destination names, loads the flat and dark images into memory streams and
 * changes brightness, contrast, gain, manual calibration, alerts and termination. HTProcess1L or
 * HTProcess1B waits until both file names are set, checks the inputs with ProcessCheck and reports
 * the result through FFT_Event. It then builds the output in msPro before copying it to disk. Both
 * processing methods clear the file names at the end, so each run needs a new source and
 * destination.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BitmapHeader;
using FlatFieldProjectComm;

namespace FlatFieldProjectCore
{
	/// <summary>
	/// Summary description for FlatFieldThread.
	/// </summary>
	public class FlatFieldThread
	{
		/// <summary>
		/// Identifies one processing instance; commands whose number differs from Process_Number
		/// are ignored. Null is the value before the constructor assigns a number.
		/// </summary>
		public enum FFT_NUM
		{
			Null = 0,
			Pro1,
			Pro2,
			Pro3,
			Pro4
		}

		// Delegate DECLERATION area
		public delegate void FFT_Mess(FFT_NUM process_Num, String Message);
		// Event Handlers
		public event FFT_Mess FFT_Event;

		// Ptivate Variables Area
		protected String SourceName = String.Empty;
		protected String DestName = String.Empty;

		/// <summary>
		/// In-memory copies of the dark image, the flat image and the output being built. The
		/// processing loops seek all three to the raw file's data offset and read them in step.
		/// </summary>
		protected MemoryStream msDark;
		protected MemoryStream msFlat;
		protected MemoryStream msPro;

		/// <summary>
		/// Held while the raw file is read during processing; Shutdown closes them if they are set.
		/// </summary>
		protected FileStream fsRaw;
		protected BinaryReader brRaw;

		protected FileStream  fsPro;
		protected BinaryWriter bwPro;

		/// <summary>
		/// Used inside CopyFlat(String) and CopyDark(String) to read an image file, and closed
		/// before those methods return.
		/// </summary>
		protected FileStream  fsFile;
		protected BinaryReader brFile;

		// Adjustment Values
		protected float Brightness;
		protected float Contrast;
		protected float Gain;

		/// <summary>
		/// When true, the calculation multiplies by Gain; when false, it scales by 128 over the
		/// flat-minus-dark span instead.
		/// </summary>
		protected bool ManualCal;

		protected bool ProChkRes;
		protected bool FinishedProcess;
		protected bool TerminateProcess;
		/// <summary>
		/// Passed to ProcessCheck to decide whether a failed check also shows a message box; set by
		/// the alert command or by AlertFlags.
		/// </summary>
		protected bool bAlertFlags = false;

		protected BitmapHeader.Windows3XHeader HeaderData;

		// PRIVATE VARIABLES!
		protected FlatFieldCore FFC = null;

		private FFT_NUM Process_Number = FFT_NUM.Null;
	
		/// <summary>
		/// Stores the number used to filter commands and resets the adjustment values through Init.
		/// </summary>
		public FlatFieldThread(FFT_NUM Pro_Num)
		{
			Process_Number = Pro_Num;
			Init();
		}

		/// <summary>
		/// The finalizer closes any streams still set, through Shutdown.
		/// </summary>
		~FlatFieldThread()
		{
			Shutdown();
		}

		/// <summary>
		/// Filters by process number and then does nothing more; commands are handled in
		/// Process_Com.
		/// </summary>
		public void Process_Command(FFT_NUM FFT_process_num, String Command)
		{
			if(FFT_process_num != Process_Number)
				return;
			// else <- Command was meant for this Thread
		}

		/// <summary>
		/// Splits the command at the first ": " and dispatches on the prefix, which keeps the
		/// separator so it matches the constants exactly. For "CMD_ADJ_Contrast: 1.5", Message is
		/// "CMD_ADJ_Contrast: " and Detail is "1.5". Without a separator IndexOf gives -1, so
		/// Message is only the first character, no case matches and nothing changes. An empty
		/// command makes Substring throw.
		/// </summary>
		public void Process_Com(FFT_NUM FFT_process_num, String Command)
		{
			if(FFT_process_num != Process_Number)
				return;

			// else <- Command was meant for this Thread
			String Message = Command.Substring(0,Command.IndexOf(": ")+2);
			String Detail  = Command.Substring(Command.IndexOf(": ")+2);

			switch(Message)
			{			
				// The name goes through the SourceFile setter, so a path that does not exist is
				// rejected with a message box and the old name stays.
				case Command_Messages.CMD_Load_Orig_File :
					{
						// Set Source Image
						SourceFile = Detail;
						break;
					}
		
				case Command_Messages.CMD_Set_Dest_File :
					{
						// Set Destation
						DestFile = Detail;
						break;
					}
				// The in-memory copy is replaced only when the file exists. Otherwise CopyFlat and
				// CopyDark return false and the previous stream stays.
				case Command_Messages.CMD_Load_Lens_File :
						{
							// Set Flat Image
							CopyFlat(Detail);
							break;
						}

				case Command_Messages.CMD_Load_Dark_File :
						{
							// Set Dark Image
							CopyDark(Detail);
							break;
						}

				// Only the exact strings TRUE and FALSE change the flag; any other detail leaves
				// it as it was.
				case Command_Messages.CMD_ADJ_Alerts :
					{
						if(Detail == Command_Messages.STR_TRUE)
							bAlertFlags = true;
						else if(Detail == Command_Messages.STR_FALSE)
							bAlertFlags = false;
						break;
					}
				case Command_Messages.CMD_ADJ_Brightness :
					{	
						BrightnessValue = (float)System.Convert.ToDouble(Detail);
						break;
					}

				case Command_Messages.CMD_ADJ_Contrast:
					{
						ContrastValue = (float)System.Convert.ToDouble(Detail);
						break;
					}

				case Command_Messages.CMD_ADJ_Calibration:
					{
						GainValue = (float)System.Convert.ToDouble(Detail);
						break;
					}
			
				case Command_Messages.CMD_ADJ_Man_Cal:
					if(Detail == Command_Messages.STR_TRUE)
						ManualCal = true;
					if(Detail == Command_Messages.STR_FALSE)
						ManualCal = false;
					break;
			
				// The command is echoed through FFT_Event before TerminateMe is set, so a handler
				// must be attached. Setting TerminateMe releases the waiting loop in HTProcess1L
				// or HTProcess1B.
				case Command_Messages.CMD_TERMINATE :
					{
						if(Detail == Command_Messages.STR_TRUE)
						{
							FFT_Event(Process_Number, Command_Messages.CMD_TERMINATE+Command_Messages.STR_TRUE);
							this.TerminateMe = true;
						}
						if(Detail == Command_Messages.STR_FALSE)
						{
							FFT_Event(Process_Number, Command_Messages.CMD_TERMINATE+Command_Messages.STR_FALSE);
							this.TerminateMe = false;
						}
						break;
					}

				default:
					break;
						
			}
				
		}

		/// <summary>
		/// Closes whichever stream fields are set and clears the file names, so a processing method
		/// waits for new ones.
		/// </summary>
		public void Shutdown()
		{
			if(msDark != null) msDark.Close();
			if(msFlat != null) msFlat.Close();
			if(msPro  != null) msPro.Close();

			if(brRaw  != null) brRaw.Close();
			if(fsRaw  != null) fsRaw.Close();

			if(bwPro  != null) bwPro.Close();
			if(fsPro  != null) fsPro.Close();

			SourceName        = String.Empty;
			DestName          = String.Empty;			
		}

		/// <summary>
		/// Restores the default adjustments and marks the instance idle; the alert flag and loaded
		/// streams are left alone. Brightness is added after contrast scaling, so the defaults 0
		/// and 1 leave the computed ratio unchanged.
		/// </summary>
		public bool Init()
		{
			Brightness = 0.0f;	// 0 - 255
			Contrast   = 1.0f;	//*0 - 2

			Gain       = 1.0f;	//*
			ManualCal  = false;	
		
			SourceName = String.Empty;
			DestName   = String.Empty;
			FinishedProcess= true;
			TerminateProcess = false;

			return true;
		}

		/// <summary>
		/// Copies the whole caller stream into a new msFlat so later reads do not touch the
		/// caller's stream; the caller's position is left at the start.
		/// </summary>
		public bool CopyFlat(MemoryStream FlatData)
		{
			FlatData.Seek(0,SeekOrigin.Begin);
			msFlat = new MemoryStream();

			FlatData.WriteTo(msFlat);
			return true;
		}

		public bool CopyDark(MemoryStream DarkData)
		{
			DarkData.Seek(0,SeekOrigin.Begin);
			msDark = new MemoryStream();
			
			DarkData.WriteTo(msDark);

			return true;
		}

		/// <summary>
		/// Copies the header and every padded pixel row of the file into msFlat. With RowSize 16,
		/// height 10 and DataOffset 54, that is 16*10+54 = 214 bytes.
		/// </summary>
		public bool CopyFlat(String FlatName)
		{
			if(File.Exists(FlatName))
			{
				BitmapHeader.Windows3XHeader BGF;
				BGF = new BitmapHeader.Windows3XHeader(FlatName);
						
				msFlat = new MemoryStream();
				
				fsFile = File.OpenRead(FlatName);
				brFile = new BinaryReader(fsFile);

				// Copies header plus the pixel rows, each padded to four bytes.
				for(uint i = 0; i < BGF.RowSize*BGF.ImageHeight+BGF.DataOffset; i++)
				{
					msFlat.WriteByte(brFile.ReadByte());
				}

				brFile.Close();
				fsFile.Close();

				return true;
			}	else	return false;
		}

		/// <summary>
		/// Same byte count and copy as CopyFlat(String), filling msDark instead.
		/// </summary>
		public bool CopyDark(String DarkName)
		{
			if(File.Exists(DarkName))
			{
				BitmapHeader.Windows3XHeader BGF;
				BGF = new BitmapHeader.Windows3XHeader(DarkName);
						
				msDark = new MemoryStream();
				
				fsFile = File.OpenRead(DarkName);
				brFile = new BinaryReader(fsFile);

				for(uint i = 0; i < BGF.RowSize*BGF.ImageHeight+BGF.DataOffset; i++)
				{
					msDark.WriteByte(brFile.ReadByte());
				}

				brFile.Close();
				fsFile.Close();

				return true;
			}	else	return false;
		}


		/// <summary>
		/// Checks in order that the source name is set and is a valid bitmap, the flat is loaded,
		/// the dark is loaded and the destination is set. The first failure returns false, with a
		/// message box only when bAlerts is true.
		/// </summary>
		protected bool ProcessCheck(bool bAlerts)
		{
			if(SourceName == String.Empty)
			{
				if(bAlerts)
					MessageBox.Show("RAW FILE: NOT CHOOSEN", "NO RAW FILE");
				return false;
			}
			else
			{
				Windows3XHeader HeaderRaw = new Windows3XHeader(SourceName);
				if(!HeaderRaw.IsBitmapValid(true))
				{	
					if(bAlerts)
						MessageBox.Show("RAW FILE: NOT VALID TYPE", "NOT VALID TYPE");
					return false;
				}
			}
			if(msFlat == null)
			{
				if(bAlerts)
					MessageBox.Show("FLAT FILE: NOT CHOOSEN", "NO FLAT FILE");
				return false;
			}

			if(msDark == null)
			{
				if(bAlerts)
					MessageBox.Show("DARK FILE: NOT CHOOSEN", "NO DARK FILE");
				return false;
			}
			
			if(DestName == String.Empty)
			{
				if(bAlerts)
					MessageBox.Show("DESTINATION FILE: NOT SELECT", "NO SELECTION");
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Subtracts the dark value from both raw and flat, floors each difference at zero, and
		/// scales the raw-to-flat ratio by 256 before contrast and brightness. With Raw 100, FF
		/// 200, Dark 20, Contrast 1 and Brightness 0: 80*256/180 ≈ 113.8. In automatic mode, times
		/// 128/180, that gives about 80.9 before bClamp.
		/// </summary>
		protected byte bDoCalc(byte Raw, byte FF, byte Dark)
		{
			byte COUT = 0;
			byte VRAW = 0;
			byte VFlat= 0;
			float V0 = 0.0f;
			float V1 = 0.0f;

			if (Dark > Raw)
				VRAW = 0;
			else
				VRAW = (byte)(Raw - Dark);

			if (Dark > FF)
				VFlat = 0;
			else
				VFlat = (byte)(FF - Dark);

			// A zero span gives infinity, or NaN with no signal, which bClamp saturates to 255 or 0.
			V0 = (VRAW*256f)/VFlat;

			V0 = (V0*Contrast) + Brightness;

			// Manual mode uses the fixed Gain. Automatic mode divides by the flat span a second
			// time, so a brighter flat pixel darkens the output more.
			if(ManualCal)
				COUT = FlatFieldCore.bClamp(V0*Gain);
			else
			{
				V1 = (1f/VFlat)*128;
				COUT = FlatFieldCore.bClamp(V0*V1);
			}

			return COUT;
		}

		/// <summary>
		/// Float form of the same formula. The differences are not truncated to whole bytes, so
		/// HTProcess1L can pass fractional luma values for flat and dark.
		/// </summary>
		protected byte bDoCalc(float Raw, float FF, float Dark)
		{
			byte COUT = 0;
			float V0 = 0.0f;
			float V1 = 0.0f;
			float VRAW = 0.0f;
			float VFlat = 0.0f;

			if (Dark > Raw)
				VRAW = 0;
			else
				VRAW = (Raw - Dark);

			if (Dark > FF)
				VFlat = 0;
			else
				VFlat = (FF - Dark);

			V0 = (VRAW*256)/VFlat;

			V0 = (V0*Contrast) + Brightness;

			if(ManualCal)
				COUT = FlatFieldCore.bClamp(V0*Gain);
			else
			{
				V1 = (1/VFlat)*128;
				COUT = FlatFieldCore.bClamp(V0*V1);
			}

			return COUT;
		}

		/// <summary>
		/// Returns the corrected value as an unclamped float. Unlike bDoCalc, the flat difference
		/// is not floored at zero, and the manual branch truncates through a byte cast.
		/// </summary>
		protected float fDoCalc(float Raw, float FF, float Dark)
		{
			float COUT = 0.0f;
			float V1 = 0.0f;
			float VRAW = 0.0f;
			float VFlat = 0.0f;

			if (Dark > Raw)
				VRAW = 0;
			else
				VRAW = (Raw - Dark);

			VFlat = (FF - Dark);

			COUT = (VRAW*256)/VFlat;

			COUT = (COUT*Contrast) + Brightness;

			if(ManualCal)
				COUT = (byte)(COUT*Gain);
			else
			{
				V1 = (1/(FF - Dark))*128;
				COUT = COUT*V1;
			}

			return COUT;
		}

		/// <summary>
		/// Weights red, green and blue with the Rec. 601 luma coefficients, which sum to 1, so
		/// white (255, 255, 255) gives 255.
		/// </summary>
		protected float LumExtract(byte Red, byte Grn, byte Blu)
		{
			float Lum = 0.0f;

			Lum = 0.299f*Red + 0.587f*Grn + 0.114f*Blu;

			return Lum;
		}

		/// <summary>
		/// Luma-based correction: each pixel's flat and dark values are reduced to one luma value,
		/// and all three raw channels are corrected against them.
		/// </summary>
		public void HTProcess1L()
		{
			// DO LUMA ADJUSTMENT NOT COLOR ADJUSTMENT!	
			BitmapHeader.WIN3XHEAD BFH;
			BitmapHeader.WIN3XINFOHEAD BIF;

			BitmapHeader.Windows3XHeader HeaderRaw;

			RGB RGBFLAT = new RGB();
			RGB RGBDARK = new RGB();

			RGB RGBPRO = new RGB(); // Processed RGB

			// Spins on DoEvents until both names are set or TerminateMe is raised. After
			// termination, ProcessCheck fails on the empty names and the FALSE check message is
			// sent.
			while((SourceFile == String.Empty ||  DestFile == String.Empty) && !TerminateMe)
			{
				System.Windows.Forms.Application.DoEvents();
			}

			FinishedProcessing = false;

			// Subscribers get the check result through FFT_Event before any pixel work starts.
			ProChkRes = ProcessCheck(bAlertFlags);

			if(ProChkRes)
				FFT_Event(Process_Number, Command_Messages.MESS_Pro_Check+Command_Messages.STR_TRUE);
			else
				FFT_Event(Process_Number, Command_Messages.MESS_Pro_Check+Command_Messages.STR_FALSE);

			if(ProChkRes)
			{		
				HeaderRaw = new BitmapHeader.Windows3XHeader(SourceName);

				BFH = HeaderRaw.Header;
				BIF = HeaderRaw.InfoHeader;

				msPro = new MemoryStream();

				fsRaw = File.OpenRead(SourceName);
				brRaw = new BinaryReader(fsRaw);
				
				brRaw.BaseStream.Seek(0,SeekOrigin.Begin);

				// Copies DataOffset+1 bytes. The seek that follows moves msPro back to DataOffset,
				// so the first pixel byte overwrites the extra byte.
				for (int i = 0; i <= HeaderRaw.DataOffset; i++)
				{
					msPro.WriteByte(brRaw.ReadByte());
				}
	
				// Flat and dark are read from the raw file's offset, so they need the same header
				// size and row layout as the raw image.
				brRaw.BaseStream.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msFlat.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msDark.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msPro.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);

				float Flat = 0; // Luma of Flat
				float Dark = 0; // Luma of Dark

				
				// Pixels are read as 3-byte BGR triples, one row after another.
				for(uint Num = 0; Num < BIF.ImageWidth*BIF.ImageHeight; Num++)
				{
					RGBFLAT.Blue  = (byte)msFlat.ReadByte();
					RGBFLAT.Green = (byte)msFlat.ReadByte();
					RGBFLAT.Red   = (byte)msFlat.ReadByte();
					RGBDARK.Blue  = (byte)msDark.ReadByte();
					RGBDARK.Green = (byte)msDark.ReadByte();
					RGBDARK.Red   = (byte)msDark.ReadByte();

					Flat = LumExtract(RGBFLAT.Red, RGBFLAT.Green, RGBFLAT.Blue);
					Dark = LumExtract(RGBDARK.Red, RGBDARK.Green, RGBDARK.Blue);

					// Raw bytes come in blue, green, red order and are written back in that order.
					RGBPRO.Blue  = bDoCalc(brRaw.ReadByte(), Flat, Dark);
					RGBPRO.Green = bDoCalc(brRaw.ReadByte(), Flat, Dark);
					RGBPRO.Red   = bDoCalc(brRaw.ReadByte(), Flat, Dark);
			
					msPro.WriteByte(RGBPRO.Blue);
					msPro.WriteByte(RGBPRO.Green);
					msPro.WriteByte(RGBPRO.Red);

					// A row ends on a four-byte boundary: its padding is copied from the raw file.
					if((Num+1) % BIF.ImageWidth == 0)
					{
						// For width 5, a row holds 15 pixel bytes. With RowSize 16, one padding
						// byte is skipped in flat and dark.
						for(uint Pad = BIF.ImageWidth*3; Pad < HeaderRaw.RowSize; Pad++)
						{
							msFlat.ReadByte();
							msDark.ReadByte();
							msPro.WriteByte(brRaw.ReadByte());
						}
					}
				}
		
				brRaw.Close();
				fsRaw.Close();
		
				// Write Destination;	
				System.Windows.Forms.Application.DoEvents();

				try
				{
					// File.Create overwrites an existing destination. A failure is shown in a
					// message box and processing still finishes.
					fsPro     = File.Create(DestFile);

					msPro.WriteTo(fsPro);
					fsPro.Close();
					msPro.Close();
				}
				catch(Exception e)
				{
					MessageBox.Show("Error: "+e.Message);
				}
			}

			// The names are cleared even when the check failed, so the next run waits again.
			SourceName        = String.Empty;
			DestName          = String.Empty;

			FinishedProcessing = true;
		}

		/// <summary>
		/// Byte-wise correction: each byte of the pixel area, row padding included, is corrected on
		/// its own against the matching flat and dark byte.
		/// </summary>
		public void HTProcess1B()
		{
			while((SourceFile == String.Empty ||  DestFile == String.Empty) && !TerminateMe)
			{
				System.Windows.Forms.Application.DoEvents();
			}

			FinishedProcessing = false;

			ProChkRes = ProcessCheck(bAlertFlags);

			if(ProChkRes)
				FFT_Event(Process_Number, Command_Messages.MESS_Pro_Check+Command_Messages.STR_TRUE);
			else
				FFT_Event(Process_Number, Command_Messages.MESS_Pro_Check+Command_Messages.STR_FALSE);

			if(ProChkRes)
			{		
		
				BitmapHeader.WIN3XHEAD BFH;
				BitmapHeader.WIN3XINFOHEAD BIF;
		
				BitmapHeader.Windows3XHeader HeaderRaw = new BitmapHeader.Windows3XHeader(SourceName);

				BFH = HeaderRaw.Header;
				BIF = HeaderRaw.InfoHeader;

				msPro = new MemoryStream();

				fsRaw = File.OpenRead(SourceName);
				brRaw = new BinaryReader(fsRaw);
				
				brRaw.BaseStream.Seek(0,SeekOrigin.Begin);

				byte PixelData;

				for (int i = 0; i <= HeaderRaw.DataOffset; i++)
				{
					msPro.WriteByte(brRaw.ReadByte());
				}
	
				brRaw.BaseStream.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msFlat.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msDark.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);
				msPro.Seek(HeaderRaw.DataOffset,SeekOrigin.Begin);

				// ReadByte on the memory streams returns int, so this call resolves to the float
				// overload of bDoCalc.
				for(uint Num = 0; Num < HeaderRaw.RowSize*BIF.ImageHeight; Num++)
				{
					// Calcualtion Needed
					PixelData = bDoCalc(brRaw.ReadByte(),msFlat.ReadByte(), msDark.ReadByte());
			
					msPro.WriteByte(PixelData);

				}
		
				brRaw.Close();
				fsRaw.Close();
		
				// Write Destination;	
				System.Windows.Forms.Application.DoEvents();

				try
				{
					fsPro     = File.Create(DestFile);

					msPro.WriteTo(fsPro);
					fsPro.Close();
					msPro.Close();
				}
				catch(Exception e)
				{
					MessageBox.Show("Error: "+e.Message);
				}
			}

			SourceName        = String.Empty;
			DestName          = String.Empty;
			
			FinishedProcessing = true;
		}

		public String SourceFile
		{
			get
			{
				return SourceName;
			}
			set
			{
				// A path that does not exist leaves the old name and shows a message box, whatever
				// AlertFlags says.
				if(File.Exists(value))
					SourceName = value;
				else
					MessageBox.Show("File: "+value+" DOES NOT EXIST","Source FILE DOES NOT EXIST");
			}
		}

		public String DestFile
		{
			get
			{
				return DestName;
			}
			set
			{
				// No existence check; the destination file is created when processing writes it.
				DestName = value;
			}
		}

		/// <summary>
		/// Used only when ManualCalibration is true.
		/// </summary>
		public float GainValue
		{
			get
			{
				return Gain;
			}
			set
			{
				Gain = value;
			}
		}

		public bool ManualCalibration
		{
			get
			{
				return ManualCal;
			}
			set
			{
				ManualCal = value;
			}
		}

		public float BrightnessValue
		{
			get
			{
				return Brightness;
			}
			set
			{
				Brightness = value;
			}
		}

		public float ContrastValue
		{
			get
			{
				return Contrast;
			}
			set
			{
				Contrast = value;
			}
		}

		/// <summary>
		/// False while a processing method is running, and true before and after; Init starts it at
		/// true.
		/// </summary>
		public bool FinishedProcessing
		{
			get
			{
				return FinishedProcess;
			}
			set
			{
			
				FinishedProcess = value;
			}
		}

		public bool AlertFlags
		{
			get
			{
				return bAlertFlags;
			}
			set
			{
			
				bAlertFlags = value;
			}
		}
		/// <summary>
		/// Checked by the waiting loops of both processing methods; set through the terminate
		/// command or directly.
		/// </summary>
		public bool TerminateMe
		{
			get
			{
				return TerminateProcess;
			}
			set
			{
			
				TerminateProcess = value;
			}
		}
	}
}
