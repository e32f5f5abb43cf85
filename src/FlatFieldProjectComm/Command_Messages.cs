using System;

namespace FlatFieldProjectComm
{
	/// <summary>
	/// Summary description for Commands.
	/// </summary>
	public struct Command_Messages
	{
		// Commands List
		public const String CMD_Load_Orig_File = "CMD_Load_Orig_File: ";		//	file name
		public const String CMD_Set_Dest_File  = "CMD_Set_Dest_File: ";			//  file name
		public const String CMD_Load_Dark_File = "CMD_Load_Dark_File: ";		//	file name
		public const String CMD_Load_Lens_File = "CMD_Load_Lens_File: ";		//  file name
		public const String CMD_TERMINATE      = "CMD_TERMINATE: ";

		// Value changes
		public const String CMD_ADJ_Brightness  = "CMD_ADJ_Brightness: ";		//	int
		public const String CMD_ADJ_Contrast    = "CMD_ADJ_Contrast: ";			//  float
		public const String CMD_ADJ_Calibration = "CMD_ADJ_Calibration: ";		//	float
		/// <summary>
		/// The command name differs from the constant name; senders must use the string value.
		/// </summary>
		public const String CMD_ADJ_Man_Cal     = "CMD_ADJ_Manual_Calibration: ";
		public const String CMD_ADJ_Alerts      = "CMD_ADJ_Alert: ";

		// Messages List
		public const String MESS_File_Complete = "MESS_File_Complete: ";
		public const String MESS_Pro_Check     = "MESS_Process_Check: ";

		// String Constants
		public const String STR_TRUE  = "TRUE";
		public const String STR_FALSE = "FALSE";
	}
}
