using System;
using System.Drawing;
using System.Windows.Forms;
using FlatFieldProjectCore;

namespace Main
{

		public partial class frmMain : Form
		{
					
			#region Variable Declarations


			// Flat Field Engine
			//______________________________________________________________________________
			private FlatFieldCore Project;

			//Globals
			//______________________________________________________________________________
			private string SourcePath = string.Empty;
			private string SourceFileName = string.Empty;
			private string DestinationPath = string.Empty;

			private string FilePrefix = string.Empty;

			private UInt32 uiCounter = 0;
			private string strCounter = "";

			//Debug
			//______________________________________________________________________________
			private const int DebugMode = 0;

			#endregion // Variable Declarations


			#region Constructors

			// Constructors
			public frmMain()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Init File Dilog settings
				//______________________________________________________________________________
				ofdFileOpen.DefaultExt = "bmp";				//Always Bitmap
				ofdFileOpen.Filter = "Bitmaps (*.bmp)|*.bmp";
				ofdFileOpen.FilterIndex = 1;
				ofdFileOpen.Multiselect = false;

				//Init Folder Browser Settings
				//______________________________________________________________________________
				fbdDestination.ShowNewFolderButton = true;
			
				// Init Display ImageBox
				//______________________________________________________________________________
				pbFlatField.SizeMode = PictureBoxSizeMode.StretchImage;
				pbDarkRef.SizeMode = PictureBoxSizeMode.StretchImage;
				pbOutput.SizeMode = PictureBoxSizeMode.StretchImage;

				// Init Process buttons
				//______________________________________________________________________________
				cmdProcess.Enabled = false;
				cmdCancel.Enabled = false;
				

				// Init FFC project on HT_Mode to processor count
				//______________________________________________________________________________
				InitFFC();

				// Init Mode
				//______________________________________________________________________________
				txtFiles.Text = Environment.ProcessorCount.ToString();

						
			} //End function New_FrmMain




			#endregion


			#region Functions_Generic


			///<summary>
			/// Inits the FFC with processor count
			///</summary>
			private void InitFFC()
			{
				//Init
				//______________________________________________________________________________
				Project = 				new FlatFieldCore(System.Environment.ProcessorCount);
				// Reads the designer defaults from the text boxes. float.Parse follows the current
				// culture, so "0.8" may fail where the comma is the decimal mark.
				Project.GainValue = 		float.Parse(txtGain.Text);
				Project.BrightnessValue = 	float.Parse(txtBright.Text);
				Project.ContrastValue = 	float.Parse(txtContrast.Text);
				// Clearing this fires cbManualCal_CheckedChanged, which also disables txtGain.
				// Project must already exist here, because the handler writes to it.
				cbManualCal.Checked =		false;
				cbManualCal.Update();
				// Checking Single fires rbSingle_CheckedChanged, which calls BatchMode(false) and
				// reads Project. Project must therefore be created first.
				rbSingle.Checked =		true;
				rbSingle.Update();
				



				
				lbl_NumCore.Text = string.Empty;			//Clears-Corei3
				lbl_BatchMode.Text = string.Empty;			// Clear-HT

				//Follow Around - ProgressPBar
				//______________________________________________________________________________
				Project.FFC_Progress_Event 
					+= new FlatFieldCore.FFC_Progress(Project_FFC_Progress);


			} //End function InitFFC


			///<summary>
			/// Event returns a step argument to advance the progress bar
			///</summary>
			void Project_FFC_Progress(int iSteps)
			{

				// The core raises this event from worker threads, so the step is marshalled onto
				// the UI thread before the bar is touched. Invoke blocks until the UI thread has
				// run it.
				this.Invoke(
				new FlatFieldCore.FFC_Progress(Process_Progress), iSteps );			
			} //End function Project_FFC_Progress



			///<summary>
			/// Updates Progress counter on the staus bar
			///</summary>
			public void Process_Progress(int iSteps)
			{
				PBar.PerformStep();
				// The label shows steps done against the total, for example "3 / 8". PerformStep
				// stops at Maximum and never goes past it.
				lblProgress.Text = PBar.Value.ToString() + " / " + PBar.Maximum.ToString();

			} //End function Process_Progress



			///<summary>
			/// Garbage
			///</summary>
			private void ExitApp()
			{
				// The core is shut down before the form closes.
				Project.Shutdown();	// Shutdown project Combase
				pbOutput = null;
				pbDarkRef = null;
				pbFlatField = null;

				Application.Exit();
				Close();

			} //End function ExitApp

			#endregion Functions



			#region EventHandlers


			#region Button Event Handlers


			///<summary>
			/// Exit Program
			///</summary>
			private void cmdExit_Click(object sender, System.EventArgs e)
			{
				ExitApp();

			} // End function cmdExit_Click 







			///<summary>
			/// Loads FLat File
			///</summary>
			private  void cmdFFOpen_Click(object sender, System.EventArgs e)
			{
				Bitmap tempmap;
				bool isRead = true;

				//Init
				isRead = true;			
			
				if (ofdFileOpen.ShowDialog() == DialogResult.OK)
				{
					//Raise Flag
					Application.DoEvents();

					//Read Image
					//__________________________________________________________________________________
					try
					{
						//Assign
						Project.FlatFile = ofdFileOpen.FileName;

						//Post to textbox
						lblFlatImage.Text = Project.FlatFile.Substring
							(Project.FlatFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
			
						//Load file
						tempmap = new Bitmap(Project.FlatFile);
			
						//display image
						if (pbFlatField.Image != null) pbFlatField.Image.Dispose();
						pbFlatField.Image = tempmap;

						//extract FF
						isRead = Project.FlatFieldExtact();

					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}


					// Detect Error and raise warning
					//__________________________________________________________________________________
					if (!isRead)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error");
					}

				} // End FileRead



				// Display File
				//______________________________________________________________________________
				if (rbFlatField.Checked && Project.FlatFile != string.Empty)
				{
					// Redisplay
					try
					{
						tempmap = new Bitmap(Project.FlatFile);
						if (pbOutput.Image != null) pbOutput.Image.Dispose();
						pbOutput.Image = tempmap;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}
				}




				// Check for true and update button process memeber
				//______________________________________________________________________________
				cmdProcess.Enabled = Project.ProcessCheck(false);

			} // End function cmdFFOpen_Click







			///<summary>
			/// Loads Dark Frame Image
			///</summary>
			private  void cmdDarkOpen_Click(object sender, System.EventArgs e)
			{
				Bitmap tempmap;
				bool isRead;

				//Init
				isRead = true;			
			
				if (ofdFileOpen.ShowDialog() == DialogResult.OK)
				{
					//Raise Flag
					Application.DoEvents();

					//Read Image
					//__________________________________________________________________________________
					try
					{
						//Assign
						Project.DarkFile = ofdFileOpen.FileName;

						//Post to textbox
						lblDarkImage.Text = Project.DarkFile.Substring
							(Project.DarkFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
			
						//Load file
						tempmap = new Bitmap(Project.DarkFile);
			
						//display image
						if (pbDarkRef.Image != null) pbDarkRef.Image.Dispose();
						pbDarkRef.Image = tempmap;

						//extract dark reference
						isRead = Project.DarkRefExtact();

					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}



					// Detect Error and raise warning
					//__________________________________________________________________________________
					if (!isRead)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error:");
					}

				} // End FileRead



				// Display File
				//______________________________________________________________________________
				if (rbDarkRef.Checked && Project.DarkFile != string.Empty)
				{
					// Redisplay
					try
					{
						tempmap = new Bitmap(Project.DarkFile);
						if (pbOutput.Image != null) pbOutput.Image.Dispose();
						pbOutput.Image = tempmap;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}
				}




				// Check for true and update button process memeber
				//______________________________________________________________________________
				cmdProcess.Enabled = Project.ProcessCheck(false);

			} // End function cmdDarkOpen_Click



			
			///<summary>
			/// Loads single raw
			///</summary>
			private  void cmdSingleRaw_Click(object sender, System.EventArgs e)
			{
				Bitmap tempmap;
			
				if (ofdFileOpen.ShowDialog() == DialogResult.OK)
				{
					//Raise Flag
					Application.DoEvents();

					//Read Image
					//__________________________________________________________________________________
					try
					{
						//Assign
						Project.RawFile = ofdFileOpen.FileName;

						//Post to textbox
						lblSingleImage.Text = Project.RawFile.Substring
							(Project.RawFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message );
					}

				} // End FileRead


				// Display File
				//______________________________________________________________________________
				if (rbOriginal.Checked)
				{
					// Redisplay

					if (Project.RawFile != string.Empty)
					{
						try
						{
							tempmap = new Bitmap(Project.RawFile);
							if (pbOutput.Image != null) pbOutput.Image.Dispose();
							pbOutput.Image = tempmap;
						}
						catch (Exception ex)
						{
							MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
						}
					}

				}

				// Check for true and update button process memeber
				//______________________________________________________________________________
				cmdProcess.Enabled = Project.ProcessCheck(false);

			} // End function cmdSingleRaw_Click


			///<summary>
			/// Loads Source Images
			///</summary>
			private  void cmdSourceRaw_Click(object sender, System.EventArgs e)
			{
				string TempString;
				string CheckString;
				int intMarker;
				string TempPrefix;
				uint i,j;

				Bitmap tempmap;
			
				if (ofdFileOpen.ShowDialog() == DialogResult.OK)
				{
					TempString = string.Empty;

					//Raise Flag
					Application.DoEvents();


					//Read Image
					//__________________________________________________________________________________
					CheckString = string.Empty;
					

					try
					{
						//Find Source Path
						SourcePath = ofdFileOpen.FileName;
						SourceFileName = SourcePath;
						
						//Post to label
						lblSourceFold.Text = SourcePath.Substring(SourcePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
						
						//Find Prefix
						FilePrefix = SourcePath.Substring(SourcePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
						
						//delete filename from sourcepath
						SourcePath = SourcePath.Substring(0,(SourcePath.Length - FilePrefix.Length));
						
						//delete file extension from filename
						FilePrefix = FilePrefix.Substring(0,FilePrefix.LastIndexOf("."));

						//Find Marker <char>#####
						intMarker = FilePrefix.LastIndexOf(txtMarker.Text);
						
						//Extract counter
						TempPrefix = FilePrefix.Substring(intMarker + 1);
		
						//Create Check String
						for(i=0; i < TempPrefix.Length ; i++)
						{
							CheckString += "0"; 
						}
		
						//Set Counter
						uiCounter = UInt32.Parse(TempPrefix);
						strCounter = uiCounter.ToString();
						// Left-pads the counter with zeros to the width of the digits in the
						// picked file name. Example: "img_0042" gives TempPrefix "0042",
						// CheckString "0000", uiCounter 42, so strCounter is "00" + "42" = "0042".
						// A counter wider than the original digits makes Substring throw.
						strCounter = (CheckString.Substring((strCounter.Length))) + strCounter;
						
						//Reattach Prefix							
						FilePrefix = FilePrefix.Substring(0 , intMarker);
						


						//check for file to be greater than 1
						//______________________________________________________________________________
						uint Stop = UInt32.Parse(txtFiles.Text);

						// Runs from uiCounter to uiCounter + Stop inclusive, but strCounter is
						// never advanced inside the loop, so every pass tests the same first file
						// name.
						for(j = uiCounter; j <= (uiCounter + Stop); j++) // Check for first file
						{

							TempString = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";

							if(System.IO.File.Exists(TempString))
							{
								Project.RawFile = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";
							}

						}


						// Display File
						//______________________________________________________________________________
						if (rbOriginal.Checked)
						{
							// Redisplay
							if (Project.RawFile != string.Empty)
							{
								tempmap = new Bitmap(Project.RawFile);
								if (pbOutput.Image != null) pbOutput.Image.Dispose();
								pbOutput.Image = tempmap;
							}

						}

						// Check for true and update button process memeber
						//______________________________________________________________________________
						cmdProcess.Enabled = Project.ProcessCheck(false) && 
												DestinationPath != String.Empty && 
												SourcePath != String.Empty;

					}
					catch(Exception ex)
					{
						MessageBox.Show("Error: " + ex.Message);
					}
				}//End of OpenFile?
			}//End of CMD_Source_BROWSE





			///<summary>
			/// Destination Raw
			///</summary>
			private  void cmdDestRaw_Click(object sender, System.EventArgs e)

			{
				//Find Destination Info							
				if(fbdDestination.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{					
					DestinationPath = fbdDestination.SelectedPath;
					// Throws if the selected path has no directory separator.
					lblDestFold.Text = DestinationPath.Substring(DestinationPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
				}

				// Check for true and update button process memeber
				//______________________________________________________________________________
				cmdProcess.Enabled = Project.ProcessCheck(false) && DestinationPath != string.Empty && SourcePath != string.Empty;
																
			} // End function cmdDestRaw_Click



			///<summary>
			/// Lock System
			///</summary>
			private void SystemLock(bool LockSystem)
			{
				//Flip latch
				LockSystem = !LockSystem;

				// Turn off buttons & menu - switch system to processing mode.
				//______________________________________________________________________________
				rbDarkRef.Enabled = LockSystem;
				rbFlatField.Enabled = LockSystem;
				rbOriginal.Enabled = LockSystem;
				rbResult.Enabled = LockSystem;
				rbSingle.Enabled = LockSystem;
				rbBatch.Enabled = LockSystem;
				cbManualCal.Enabled = LockSystem;
				// The gain box is toggled only while manual calibration is on, so it stays
				// disabled in automatic mode after unlocking.
				if(cbManualCal.Checked == true)
				{
					txtGain.Enabled = LockSystem;
				}
				txtFiles.Enabled = LockSystem;
				txtBright.Enabled = LockSystem;
				txtContrast.Enabled = LockSystem;
				txtMarker.Enabled = LockSystem;
				cmdDarkOpen.Enabled = LockSystem;
				cmdDestRaw.Enabled = LockSystem;
				cmdExit.Enabled = LockSystem;
				cmdFFOpen.Enabled = LockSystem;
				cmdProcess.Enabled = LockSystem;
				cmdSingleRaw.Enabled = LockSystem;
				cmdSourceRaw.Enabled = LockSystem;

				// Switch Cancel button
				//______________________________________________________________________________
				cmdCancel.Enabled = !LockSystem;

				//Lock menu strip functions
				//______________________________________________________________________________
				menuFile.Enabled = LockSystem;
				menuHelp.Enabled = LockSystem;

			} // End function SystemLock



			///<summary>
			/// Reset Calculation (Cancel)
			///</summary>
			private void cmdCancel_Click(object sender, System.EventArgs e)
			{
				Project.Cancel = true;
			} // End function cmdCancel_Click



			///<summary>
			/// Run Process
			///</summary>
			private  void cmdProcess_Click(object sender, System.EventArgs e)
			{
				// Temporary Images
				string ParseTemp;
				string DestParseTemp;
				bool DONE;

				//Reset - Default
				DONE = false;
				rbResult.Checked = false;
				rbOriginal.Checked = true;
				// Called directly because setting Checked to true does not fire CheckedChanged
				// when the button is already checked, and the raw image should show before work
				// starts.
				rbOriginal_CheckedChanged(sender,e);
				Application.DoEvents();
							
				// BatchMode(!single) at the end puts the mode controls back to match the current
				// mode.
				bool single = rbSingle.Checked;

				// Locks the controls before the run. SystemLock inverts its argument, so true
				// disables the inputs and enables Cancel.
				SystemLock(true);
				PBar.Value = 0;
				

				// Single Image
				//______________________________________________________________________________
				if(rbSingle.Checked)
				{
					ParseTemp = string.Empty;
					DestParseTemp = string.Empty;
					PBar.Maximum = 1;
					

					//Extract destination path
					DestParseTemp = Project.RawFile.Substring(0,Project.RawFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
			
					//Extract filename
					ParseTemp = Project.RawFile.Substring(Project.RawFile.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

					//Update files Path onto the Raw Path
					ParseTemp = DestParseTemp + System.IO.Path.DirectorySeparatorChar + "FFC" + System.IO.Path.DirectorySeparatorChar + ParseTemp;

					//Test for Directory
					if(System.IO.Directory.Exists(DestParseTemp + System.IO.Path.DirectorySeparatorChar + "FFC" + System.IO.Path.DirectorySeparatorChar) == false)
					{
						//path does not exsist, create path
						System.IO.Directory.CreateDirectory(DestParseTemp + System.IO.Path.DirectorySeparatorChar + "FFC" + System.IO.Path.DirectorySeparatorChar);
					}							
				
					//Process image
					Project.ProFile = ParseTemp;
				
					// Test for Grey mode & delegate
					if(cbGreyMode.Checked)
					{
						//Greymode - 8-bit gray image 
						DONE = Project.Process1L();
					}
					else
					{
						//Color Mode
						DONE = Project.Process1B();
					}
							
					//Test for completion
					if (DONE == false)
					{
						MessageBox.Show("Process Result: " + DONE, "Processing: FAILED");
					}

					// Update Progress Bar - Single
					Process_Progress(1);

				} // End Single Image Processing
				else
				{
					//Number of images to be processed
					uint Stop;
					if (!UInt32.TryParse(txtFiles.Text, out Stop))
						MessageBox.Show("Error: # of Files to Process is not a number", "Processing: FAILED");
					// The bar is sized to the requested file count, even though missing files are
					// skipped.
					PBar.Maximum = (int)Stop;
					

					// Batch Mode
					#region // Batch Mode
					//______________________________________________________________________________
					// Test for singular core
					if(System.Environment.ProcessorCount == 1)
					{
						{
							//Get info from browed file & parse filename
							//__________________________________________________________________________________
							ParseTemp = string.Empty;

							//Raise Flag
							Application.DoEvents();


							//Read Image
							//__________________________________________________________________________________
							DestParseTemp = string.Empty;
			
							try
							{
								//Find Source Path
								SourcePath = SourceFileName;
								
								//Find Prefix
								FilePrefix = SourcePath.Substring(SourcePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
								
								//delete filename from sourcepath
								SourcePath = SourcePath.Substring(0,(SourcePath.Length - FilePrefix.Length));
								
								//delete file extension from filename
								FilePrefix = FilePrefix.Substring(0,FilePrefix.LastIndexOf("."));

								//Find Marker <char>#####
								int intMarker = FilePrefix.LastIndexOf(txtMarker.Text);
								
								//Extract counter
								string TempPrefix = FilePrefix.Substring(intMarker + 1);
				
								//Create Check String
								for(uint i=0; i < TempPrefix.Length ; i++)
								{
		
									DestParseTemp += "0"; 
								}
				
								//Set Counter
								uiCounter = UInt32.Parse(TempPrefix);
								strCounter = uiCounter.ToString();
								// Same zero padding as in the browse handler: the width comes from
								// the digits of the selected file. With "img_099" the width is 3,
								// so counters up to 999 fit.
								strCounter = (DestParseTemp.Substring((strCounter.Length))) + strCounter;
								
								//Reattach Prefix							
								FilePrefix = FilePrefix.Substring(0 , intMarker);
								

								//Process sequence
								//__________________________________________________________________________________
								if(cbGreyMode.Checked == false)
								{
									// Counts Stop files starting at the selected number. Names
									// that do not exist are skipped, yet each still uses up one of
									// the Stop slots.
									for(uint i = uiCounter; i < uiCounter + Stop ; i++)
									{
										try
										{
											// When i has more digits than the padding width,
											// Substring throws. strCounter then keeps i without
											// padding, which is the next name.
											strCounter = i.ToString();
											strCounter = (DestParseTemp.Substring((strCounter.Length))) + strCounter;
										}
										catch
										{
										}

										ParseTemp = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";								
							
										//check for file to be greater than 1
										if(System.IO.File.Exists(ParseTemp))
										{
											//Not the Core running this event?
											Project.RawFile = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";
											Project.ProFile = DestinationPath + System.IO.Path.DirectorySeparatorChar + FilePrefix + txtMarker.Text + strCounter + ".bmp";

											//Allocate difinition for batch mode
											DONE = Project.Process1B();				
										}
									}
								}
								else
								{
									for(uint i = uiCounter; i < uiCounter + Stop ; i++)
									{
										// This branch has no try around the padding. An
										// overflowing counter throws here and ends the whole batch
										// through the outer catch.
										strCounter = i.ToString();
										strCounter = (DestParseTemp.Substring((strCounter.Length))) + strCounter;

										ParseTemp = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";								
							
										//check for file to be greater than 1
										if(System.IO.File.Exists(ParseTemp))
										{
											//Not the Core running this event?
											Project.RawFile = SourcePath + FilePrefix + txtMarker.Text + strCounter + ".bmp";
											Project.ProFile = DestinationPath + System.IO.Path.DirectorySeparatorChar + FilePrefix + txtMarker.Text + strCounter + ".bmp";
								
											//Allocate difinition for batch mode
											DONE = Project.Process1L();				
										}
									}
								}

								// Process1B and Process1L have stepped the bar for each file;
								// this one more step stops at the maximum.
								PBar.PerformStep();

							}
							catch(Exception ex)
							{
								MessageBox.Show("Error: " + ex.Message);

							}

						}



					}
					else //HT
					{
								
							{
						
								//Init Important Things
								//__________________________________________________________________________________								
								string files = SourceFileName;		//Source Files
								char separator; //Separator Character

								bool mode = cbGreyMode.Checked;

								try
								{
									// char.Parse throws when the marker box is empty or holds more
									// than one character. txtMarker_TextChanged cuts it to one
									// character, but it can still be empty; the catch reports it.
									separator = char.Parse(txtMarker.Text);
									// The multi core batch is handed over as a whole. Progress
									// comes back through FFC_Progress_Event and cancellation
									// through Project.Cancel.
									Project.HT_ProcessCore(files, DestinationPath, separator, Stop, mode);
								}
								catch(Exception ex)
								{
									MessageBox.Show("Error: " + ex.Message + "\n frmMain.cmdProcess","Error HT_Error");
								}
								
		
							} // End Do For
					
					} // End HT_Mode
				
					#endregion // End Batchmode
				} // End Batched Images

				SystemLock(false);
				BatchMode(!single);

				rbOriginal.Checked = false;
				rbResult.Checked = true;
				// Called directly for the same reason, so the result image is loaded even when the
				// button state did not change.
				rbResult_CheckedChanged(sender, e);
				
			} // End function cmdProcess_Click




			#endregion //End Button handler



			#region DisplayEventHandler

			///<summary>
			/// Response to displays
			///</summary>
			private void rbOriginal_CheckedChanged(object sender, EventArgs e)
			{
				// Display Original Image
				if (Project.RawFile != string.Empty)
					{
						try
						{
							Bitmap tempmap = new Bitmap(Project.RawFile);
							if (pbOutput.Image != null) pbOutput.Image.Dispose();
							pbOutput.Image = tempmap;
						}
						catch (Exception ex)
						{
							MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
						}
					}
			} // End function rbOriginal_CheckedChanged



			///<summary>
			/// Response to Display FlatField File
			///</summary>
			private void rbFlatField_CheckedChanged(object sender, EventArgs e)
			{
				// Disiplay Flat Field Image
				if (Project.FlatFile != string.Empty)
				{
					try
					{
						Bitmap tempmap = new Bitmap(Project.FlatFile);
						if (pbOutput.Image != null) pbOutput.Image.Dispose();
						pbOutput.Image = tempmap;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}
				}
			} // End function rbFlatField_CheckedChanged



			///<summary>
			/// Response to Display DarkFrameRef File
			///</summary>
			private void rbDarkRef_CheckedChanged(object sender, EventArgs e)
			{
				// Display Dark Reference Image
				if (Project.DarkFile != string.Empty)
				{
					try
					{
						Bitmap tempmap = new Bitmap(Project.DarkFile);
						if (pbOutput.Image != null) pbOutput.Image.Dispose();
						pbOutput.Image = tempmap;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}
				}
			} // End function rbDarkRef_CheckedChanged



			///<summary>
			/// Response to display result file
			///</summary>
			private void rbResult_CheckedChanged(object sender, EventArgs e)
			{
				// Disiplay Result Image
				if (Project.ProFile != string.Empty)
				{
					try
					{
						Bitmap tempmap = new Bitmap(Project.ProFile);
						if (pbOutput.Image != null) pbOutput.Image.Dispose();
						pbOutput.Image = tempmap;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
					}
				}
			} // End function rbResult_CheckedChanged



			#endregion DisplayEventHandler




			#region Settings EventHandler

			///<summary>
			/// Response to auto/manual calc
			///</summary>
			private void cbManualCal_CheckedChanged(object sender, EventArgs e)
			{
				Project.ManualCalibration = cbManualCal.Checked;
				txtGain.Enabled = cbManualCal.Checked;
			} // End function manual calc



			///<summary>
			/// Gain eventhandler
			///</summary>
			private void txtGain_TextChanged(object sender, EventArgs e)
			{
				float tempel = 0;
				
				if(txtGain.Text != string.Empty)
				{
					bool isNumber = float.TryParse(txtGain.Text, out tempel);

					//Top & Bottom Limit
					//__________________________________________________________________________________
					if(isNumber && tempel <= 1.5f && tempel >= 0.0f)

					{
						Project.GainValue = tempel;
					}
					else
					{
						tempel = Project.GainValue;
						txtGain.Text = tempel.ToString(); //Update textbox
					}
				}
				

			} // End function txtGain_TextChanged



			///<summary>
			/// Brightness limit eventhandler
			///</summary>
			private void txtBright_TextChanged(object sender, EventArgs e)
			{
				float tempel = 0;
				
				if(txtBright.Text != string.Empty)
				{
					// TryParse leaves 0 on bad input, so non numeric text sets brightness to 0
					// instead of being rejected.
					float.TryParse(txtBright.Text, out tempel);

					//Top & Bottom Limit
					//__________________________________________________________________________________
					if(tempel <= 128 && tempel >= -128)
					{
						Project.BrightnessValue = tempel;
					}
					else
					{
						tempel = Project.BrightnessValue;
						txtBright.Text = tempel.ToString(); //Update textbox
					}
				}
				
			} // End function txtBright_TextChanged


			///<summary>
			/// Contrast limit eventhandler
			///</summary>
			private void txtContrast_TextChanged(object sender, EventArgs e)
			{
				float tempel = 0;
				
				if(txtContrast.Text != string.Empty)
				{
					bool isNumber = float.TryParse(txtContrast.Text, out tempel);

					//Top & Bottom Limit
					//__________________________________________________________________________________
					if(isNumber && tempel <= 10 && tempel >= 0.0f)
					{
						Project.ContrastValue = tempel;
					}
					else
					{
						tempel = Project.ContrastValue;
						txtContrast.Text = tempel.ToString(); //Update textbox
					}
				}
				
			} // End function txtContrast_TextChanged

			#endregion // Settings Event


		

			#region BatchMode EventHandler


			///<summary>
			/// Response to Single selection
			///</summary>
			private void rbSingle_CheckedChanged(object sender, EventArgs e)
			{
				// Test settings
				BatchMode(false);
				
				// Process Handler
				cmdProcess.Enabled = Project.ProcessCheck(false);
										
			} // End function rbSingle_CheckedChanged



			///<summary>
			/// Response to checked event on free/batch
			///</summary>
			private void rbBatch_CheckedChanged(object sender, EventArgs e)
			{
				// Test settings
				BatchMode(true);
				
				// Process Handler
				cmdProcess.Enabled = Project.ProcessCheck(false) && DestinationPath != string.Empty && SourcePath != string.Empty;
			} // End function free/batch



			///<summary>
			/// Lays ground for controls
			///</summary>
			private void BatchMode(bool Batch_Mode)
			{
				//single mode
				lblSingleImage.Enabled = !Batch_Mode;
				cmdSingleRaw.Enabled = !Batch_Mode;

				//batch mode
				lblSourceFold.Enabled = Batch_Mode;
				cmdSourceRaw.Enabled = Batch_Mode;
				lblDestFold.Enabled = Batch_Mode;
				cmdDestRaw.Enabled = Batch_Mode;

				//miscellaneous
				txtFiles.Enabled = Batch_Mode;
				txtMarker.Enabled = Batch_Mode;

			} // End function BatchMode





			#endregion // End EventHandler




			#region Parse File EventHandlers



			///<summary>
			/// Response to fix marker taggin issue
			///</summary>
			private void txtMarker_TextChanged(object sender, EventArgs e)
			{
				// Test for input, cut anything past 1 space!
				if(txtMarker.Text.Length >= 2)
				{	
					// Strip if more than 1
					txtMarker.Text = txtMarker.Text.Substring(0,1);
					txtMarker.Update();
				}						
			} // End function txtMarker_TextChanged



			///<summary>
			/// File counter changed
			///</summary>
			private void txtFiles_TextChanged(object sender, EventArgs e)
			{
			} // End function txtFiles_TextChanged


			#endregion // End Parse File Event Handlers




			///<summary>
			/// About
			///</summary>
			private void mAbout_Click(object sender, System.EventArgs e)
			{
				Aboutbox.AboutBox1 frmAbout = new Aboutbox.AboutBox1();
				frmAbout.Show();

			} // End function mAbout_Click



			///<summary>
			/// Exit Program
			///</summary>
			private void mExit_Click(object sender, System.EventArgs e)
			{
				ExitApp();

			} // End Event Exit



			#endregion // End eventhander



		} // End FlatFieldCorrectTool
	} // End File
