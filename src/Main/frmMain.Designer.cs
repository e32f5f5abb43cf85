using System.ComponentModel;

namespace Main
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MenuOne = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.gbSetup = new System.Windows.Forms.GroupBox();
            this.cmdDarkOpen = new System.Windows.Forms.Button();
            this.lblDarkImage = new System.Windows.Forms.Label();
            this.lblDarkref = new System.Windows.Forms.Label();
            this.cmdFFOpen = new System.Windows.Forms.Button();
            this.lblFlatImage = new System.Windows.Forms.Label();
            this.lblFlatField = new System.Windows.Forms.Label();
            this.gbMode = new System.Windows.Forms.GroupBox();
            this.gbBatch = new System.Windows.Forms.GroupBox();
            this.txtMarker = new System.Windows.Forms.TextBox();
            this.lblMarker = new System.Windows.Forms.Label();
            this.txtFiles = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdDestRaw = new System.Windows.Forms.Button();
            this.cmdSourceRaw = new System.Windows.Forms.Button();
            this.lblDestFold = new System.Windows.Forms.Label();
            this.lblDest = new System.Windows.Forms.Label();
            this.lblSourceFold = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.gbSingle = new System.Windows.Forms.GroupBox();
            this.cmdSingleRaw = new System.Windows.Forms.Button();
            this.lblSingleImage = new System.Windows.Forms.Label();
            this.lblSingleRaw = new System.Windows.Forms.Label();
            this.rbBatch = new System.Windows.Forms.RadioButton();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.pbOutput = new System.Windows.Forms.PictureBox();
            this.pbFlatField = new System.Windows.Forms.PictureBox();
            this.pbDarkRef = new System.Windows.Forms.PictureBox();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.rbOriginal = new System.Windows.Forms.RadioButton();
            this.rbResult = new System.Windows.Forms.RadioButton();
            this.rbDarkRef = new System.Windows.Forms.RadioButton();
            this.rbFlatField = new System.Windows.Forms.RadioButton();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.ofdFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.cbManualCal = new System.Windows.Forms.CheckBox();
            this.txtGain = new System.Windows.Forms.TextBox();
            this.gbProCon = new System.Windows.Forms.GroupBox();
            this.lblCalirate = new System.Windows.Forms.Label();
            this.cbGreyMode = new System.Windows.Forms.CheckBox();
            this.txtContrast = new System.Windows.Forms.TextBox();
            this.txtBright = new System.Windows.Forms.TextBox();
            this.lblContrast = new System.Windows.Forms.Label();
            this.lblBright = new System.Windows.Forms.Label();
            this.fbdDestination = new System.Windows.Forms.FolderBrowserDialog();
            this.lbl_NumCore = new System.Windows.Forms.Label();
            this.lbl_BatchMode = new System.Windows.Forms.Label();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.MenuOne.SuspendLayout();
            this.gbSetup.SuspendLayout();
            this.gbMode.SuspendLayout();
            this.gbBatch.SuspendLayout();
            this.gbSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlatField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDarkRef)).BeginInit();
            this.gbDisplay.SuspendLayout();
            this.gbProCon.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuOne
            // 
            this.MenuOne.BackColor = System.Drawing.SystemColors.Menu;
            this.MenuOne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuHelp});
            this.MenuOne.Location = new System.Drawing.Point(0, 0);
            this.MenuOne.Name = "MenuOne";
            this.MenuOne.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MenuOne.Size = new System.Drawing.Size(868, 24);
            this.MenuOne.TabIndex = 0;
            this.MenuOne.Text = "MenuOne";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // mExit
            // 
            this.mExit.Name = "mExit";
            this.mExit.Size = new System.Drawing.Size(152, 22);
            this.mExit.Text = "&Exit";
            this.mExit.Click += new System.EventHandler(this.mExit_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(44, 20);
            this.menuHelp.Text = "&Help";
            // 
            // mAbout
            // 
            this.mAbout.Name = "mAbout";
            this.mAbout.Size = new System.Drawing.Size(152, 22);
            this.mAbout.Text = "About";
            this.mAbout.Click += new System.EventHandler(this.mAbout_Click);
            // 
            // gbSetup
            // 
            this.gbSetup.BackColor = System.Drawing.SystemColors.Control;
            this.gbSetup.Controls.Add(this.cmdDarkOpen);
            this.gbSetup.Controls.Add(this.lblDarkImage);
            this.gbSetup.Controls.Add(this.lblDarkref);
            this.gbSetup.Controls.Add(this.cmdFFOpen);
            this.gbSetup.Controls.Add(this.lblFlatImage);
            this.gbSetup.Controls.Add(this.lblFlatField);
            this.gbSetup.Location = new System.Drawing.Point(13, 28);
            this.gbSetup.Name = "gbSetup";
            this.gbSetup.Size = new System.Drawing.Size(221, 115);
            this.gbSetup.TabIndex = 1;
            this.gbSetup.TabStop = false;
            this.gbSetup.Text = "Setup";
            // 
            // cmdDarkOpen
            // 
            this.cmdDarkOpen.Location = new System.Drawing.Point(187, 78);
            this.cmdDarkOpen.Name = "cmdDarkOpen";
            this.cmdDarkOpen.Size = new System.Drawing.Size(24, 23);
            this.cmdDarkOpen.TabIndex = 5;
            this.cmdDarkOpen.Text = "...";
            this.cmdDarkOpen.UseVisualStyleBackColor = true;
            this.cmdDarkOpen.Click += new System.EventHandler(this.cmdDarkOpen_Click);
            // 
            // lblDarkImage
            // 
            this.lblDarkImage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblDarkImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDarkImage.Location = new System.Drawing.Point(9, 78);
            this.lblDarkImage.Name = "lblDarkImage";
            this.lblDarkImage.Size = new System.Drawing.Size(172, 23);
            this.lblDarkImage.TabIndex = 4;
            // 
            // lblDarkref
            // 
            this.lblDarkref.Location = new System.Drawing.Point(6, 63);
            this.lblDarkref.Name = "lblDarkref";
            this.lblDarkref.Size = new System.Drawing.Size(125, 15);
            this.lblDarkref.TabIndex = 3;
            this.lblDarkref.Text = "Dark Reference Image";
            // 
            // cmdFFOpen
            // 
            this.cmdFFOpen.Location = new System.Drawing.Point(187, 31);
            this.cmdFFOpen.Name = "cmdFFOpen";
            this.cmdFFOpen.Size = new System.Drawing.Size(24, 23);
            this.cmdFFOpen.TabIndex = 2;
            this.cmdFFOpen.Text = "...";
            this.cmdFFOpen.UseVisualStyleBackColor = true;
            this.cmdFFOpen.Click += new System.EventHandler(this.cmdFFOpen_Click);
            // 
            // lblFlatImage
            // 
            this.lblFlatImage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblFlatImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFlatImage.Location = new System.Drawing.Point(9, 31);
            this.lblFlatImage.Name = "lblFlatImage";
            this.lblFlatImage.Size = new System.Drawing.Size(172, 23);
            this.lblFlatImage.TabIndex = 1;
            // 
            // lblFlatField
            // 
            this.lblFlatField.Location = new System.Drawing.Point(6, 16);
            this.lblFlatField.Name = "lblFlatField";
            this.lblFlatField.Size = new System.Drawing.Size(83, 15);
            this.lblFlatField.TabIndex = 0;
            this.lblFlatField.Text = "Flat Field Image";
            // 
            // gbMode
            // 
            this.gbMode.Controls.Add(this.gbBatch);
            this.gbMode.Controls.Add(this.gbSingle);
            this.gbMode.Controls.Add(this.rbBatch);
            this.gbMode.Controls.Add(this.rbSingle);
            this.gbMode.Location = new System.Drawing.Point(12, 151);
            this.gbMode.Name = "gbMode";
            this.gbMode.Size = new System.Drawing.Size(221, 296);
            this.gbMode.TabIndex = 2;
            this.gbMode.TabStop = false;
            this.gbMode.Text = "Mode";
            // 
            // gbBatch
            // 
            this.gbBatch.Controls.Add(this.txtMarker);
            this.gbBatch.Controls.Add(this.lblMarker);
            this.gbBatch.Controls.Add(this.txtFiles);
            this.gbBatch.Controls.Add(this.label1);
            this.gbBatch.Controls.Add(this.cmdDestRaw);
            this.gbBatch.Controls.Add(this.cmdSourceRaw);
            this.gbBatch.Controls.Add(this.lblDestFold);
            this.gbBatch.Controls.Add(this.lblDest);
            this.gbBatch.Controls.Add(this.lblSourceFold);
            this.gbBatch.Controls.Add(this.lblSource);
            this.gbBatch.Location = new System.Drawing.Point(6, 113);
            this.gbBatch.Name = "gbBatch";
            this.gbBatch.Size = new System.Drawing.Size(209, 177);
            this.gbBatch.TabIndex = 3;
            this.gbBatch.TabStop = false;
            this.gbBatch.Text = "Batch";
            // 
            // txtMarker
            // 
            this.txtMarker.Location = new System.Drawing.Point(140, 134);
            this.txtMarker.Name = "txtMarker";
            this.txtMarker.ShortcutsEnabled = false;
            this.txtMarker.Size = new System.Drawing.Size(62, 20);
            this.txtMarker.TabIndex = 11;
            this.txtMarker.Text = "_";
            this.txtMarker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMarker.TextChanged += new System.EventHandler(this.txtMarker_TextChanged);
            // 
            // lblMarker
            // 
            this.lblMarker.AutoSize = true;
            this.lblMarker.Location = new System.Drawing.Point(6, 137);
            this.lblMarker.Name = "lblMarker";
            this.lblMarker.Size = new System.Drawing.Size(107, 13);
            this.lblMarker.TabIndex = 10;
            this.lblMarker.Text = "Separating Character";
            // 
            // txtFiles
            // 
            this.txtFiles.Location = new System.Drawing.Point(114, 108);
            this.txtFiles.Name = "txtFiles";
            this.txtFiles.Size = new System.Drawing.Size(88, 20);
            this.txtFiles.TabIndex = 9;
            this.txtFiles.Text = "1";
            this.txtFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFiles.TextChanged += new System.EventHandler(this.txtFiles_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 19);
            this.label1.TabIndex = 8;
            this.label1.Text = "# of Files to Process";
            // 
            // cmdDestRaw
            // 
            this.cmdDestRaw.Location = new System.Drawing.Point(179, 79);
            this.cmdDestRaw.Name = "cmdDestRaw";
            this.cmdDestRaw.Size = new System.Drawing.Size(24, 23);
            this.cmdDestRaw.TabIndex = 5;
            this.cmdDestRaw.Text = "...";
            this.cmdDestRaw.UseVisualStyleBackColor = true;
            this.cmdDestRaw.Click += new System.EventHandler(this.cmdDestRaw_Click);
            // 
            // cmdSourceRaw
            // 
            this.cmdSourceRaw.Location = new System.Drawing.Point(179, 31);
            this.cmdSourceRaw.Name = "cmdSourceRaw";
            this.cmdSourceRaw.Size = new System.Drawing.Size(24, 23);
            this.cmdSourceRaw.TabIndex = 5;
            this.cmdSourceRaw.Text = "...";
            this.cmdSourceRaw.UseVisualStyleBackColor = true;
            this.cmdSourceRaw.Click += new System.EventHandler(this.cmdSourceRaw_Click);
            // 
            // lblDestFold
            // 
            this.lblDestFold.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblDestFold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDestFold.Location = new System.Drawing.Point(9, 79);
            this.lblDestFold.Name = "lblDestFold";
            this.lblDestFold.Size = new System.Drawing.Size(166, 23);
            this.lblDestFold.TabIndex = 4;
            // 
            // lblDest
            // 
            this.lblDest.Location = new System.Drawing.Point(6, 64);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(100, 15);
            this.lblDest.TabIndex = 3;
            this.lblDest.Text = "Destination Folder";
            // 
            // lblSourceFold
            // 
            this.lblSourceFold.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSourceFold.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSourceFold.Location = new System.Drawing.Point(9, 31);
            this.lblSourceFold.Name = "lblSourceFold";
            this.lblSourceFold.Size = new System.Drawing.Size(166, 23);
            this.lblSourceFold.TabIndex = 4;
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(6, 16);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(83, 15);
            this.lblSource.TabIndex = 3;
            this.lblSource.Text = "Source Folder";
            // 
            // gbSingle
            // 
            this.gbSingle.Controls.Add(this.cmdSingleRaw);
            this.gbSingle.Controls.Add(this.lblSingleImage);
            this.gbSingle.Controls.Add(this.lblSingleRaw);
            this.gbSingle.Location = new System.Drawing.Point(6, 44);
            this.gbSingle.Name = "gbSingle";
            this.gbSingle.Size = new System.Drawing.Size(208, 63);
            this.gbSingle.TabIndex = 2;
            this.gbSingle.TabStop = false;
            this.gbSingle.Text = "Single";
            // 
            // cmdSingleRaw
            // 
            this.cmdSingleRaw.Location = new System.Drawing.Point(178, 31);
            this.cmdSingleRaw.Name = "cmdSingleRaw";
            this.cmdSingleRaw.Size = new System.Drawing.Size(24, 23);
            this.cmdSingleRaw.TabIndex = 5;
            this.cmdSingleRaw.Text = "...";
            this.cmdSingleRaw.UseVisualStyleBackColor = true;
            this.cmdSingleRaw.Click += new System.EventHandler(this.cmdSingleRaw_Click);
            // 
            // lblSingleImage
            // 
            this.lblSingleImage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSingleImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSingleImage.Location = new System.Drawing.Point(9, 31);
            this.lblSingleImage.Name = "lblSingleImage";
            this.lblSingleImage.Size = new System.Drawing.Size(165, 23);
            this.lblSingleImage.TabIndex = 4;
            // 
            // lblSingleRaw
            // 
            this.lblSingleRaw.Location = new System.Drawing.Point(6, 16);
            this.lblSingleRaw.Name = "lblSingleRaw";
            this.lblSingleRaw.Size = new System.Drawing.Size(83, 15);
            this.lblSingleRaw.TabIndex = 3;
            this.lblSingleRaw.Text = "Raw Image";
            // 
            // rbBatch
            // 
            this.rbBatch.AutoSize = true;
            this.rbBatch.Checked = true;
            this.rbBatch.Location = new System.Drawing.Point(146, 19);
            this.rbBatch.Name = "rbBatch";
            this.rbBatch.Size = new System.Drawing.Size(53, 17);
            this.rbBatch.TabIndex = 1;
            this.rbBatch.TabStop = true;
            this.rbBatch.Text = "Batch";
            this.rbBatch.UseVisualStyleBackColor = true;
            this.rbBatch.CheckedChanged += new System.EventHandler(this.rbBatch_CheckedChanged);
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Location = new System.Drawing.Point(35, 19);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(54, 17);
            this.rbSingle.TabIndex = 0;
            this.rbSingle.Text = "Single";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.rbSingle_CheckedChanged);
            // 
            // pbOutput
            // 
            this.pbOutput.BackColor = System.Drawing.SystemColors.ControlText;
            this.pbOutput.Location = new System.Drawing.Point(240, 33);
            this.pbOutput.Name = "pbOutput";
            this.pbOutput.Size = new System.Drawing.Size(408, 306);
            this.pbOutput.TabIndex = 3;
            this.pbOutput.TabStop = false;
            // 
            // pbFlatField
            // 
            this.pbFlatField.BackColor = System.Drawing.SystemColors.ControlText;
            this.pbFlatField.Location = new System.Drawing.Point(654, 33);
            this.pbFlatField.Name = "pbFlatField";
            this.pbFlatField.Size = new System.Drawing.Size(200, 150);
            this.pbFlatField.TabIndex = 4;
            this.pbFlatField.TabStop = false;
            // 
            // pbDarkRef
            // 
            this.pbDarkRef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.pbDarkRef.Location = new System.Drawing.Point(654, 189);
            this.pbDarkRef.Name = "pbDarkRef";
            this.pbDarkRef.Size = new System.Drawing.Size(200, 150);
            this.pbDarkRef.TabIndex = 4;
            this.pbDarkRef.TabStop = false;
            // 
            // gbDisplay
            // 
            this.gbDisplay.Controls.Add(this.rbOriginal);
            this.gbDisplay.Controls.Add(this.rbResult);
            this.gbDisplay.Controls.Add(this.rbDarkRef);
            this.gbDisplay.Controls.Add(this.rbFlatField);
            this.gbDisplay.Location = new System.Drawing.Point(240, 347);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(152, 100);
            this.gbDisplay.TabIndex = 5;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";
            // 
            // rbOriginal
            // 
            this.rbOriginal.AutoSize = true;
            this.rbOriginal.Checked = true;
            this.rbOriginal.Location = new System.Drawing.Point(90, 20);
            this.rbOriginal.Name = "rbOriginal";
            this.rbOriginal.Size = new System.Drawing.Size(47, 17);
            this.rbOriginal.TabIndex = 3;
            this.rbOriginal.TabStop = true;
            this.rbOriginal.Text = "Raw";
            this.rbOriginal.UseVisualStyleBackColor = true;
            this.rbOriginal.CheckedChanged += new System.EventHandler(this.rbOriginal_CheckedChanged);
            // 
            // rbResult
            // 
            this.rbResult.AutoSize = true;
            this.rbResult.Location = new System.Drawing.Point(90, 44);
            this.rbResult.Name = "rbResult";
            this.rbResult.Size = new System.Drawing.Size(55, 17);
            this.rbResult.TabIndex = 2;
            this.rbResult.Text = "Result";
            this.rbResult.UseVisualStyleBackColor = true;
            this.rbResult.CheckedChanged += new System.EventHandler(this.rbResult_CheckedChanged);
            // 
            // rbDarkRef
            // 
            this.rbDarkRef.AutoSize = true;
            this.rbDarkRef.Location = new System.Drawing.Point(7, 44);
            this.rbDarkRef.Name = "rbDarkRef";
            this.rbDarkRef.Size = new System.Drawing.Size(77, 17);
            this.rbDarkRef.TabIndex = 1;
            this.rbDarkRef.Text = "DarkFrame";
            this.rbDarkRef.UseVisualStyleBackColor = true;
            this.rbDarkRef.CheckedChanged += new System.EventHandler(this.rbDarkRef_CheckedChanged);
            // 
            // rbFlatField
            // 
            this.rbFlatField.AutoSize = true;
            this.rbFlatField.Location = new System.Drawing.Point(7, 20);
            this.rbFlatField.Name = "rbFlatField";
            this.rbFlatField.Size = new System.Drawing.Size(64, 17);
            this.rbFlatField.TabIndex = 0;
            this.rbFlatField.Text = "FlatField";
            this.rbFlatField.UseVisualStyleBackColor = true;
            this.rbFlatField.CheckedChanged += new System.EventHandler(this.rbFlatField_CheckedChanged);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Location = new System.Drawing.Point(654, 347);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(200, 38);
            this.cmdProcess.TabIndex = 6;
            this.cmdProcess.Text = "&Process";
            this.cmdProcess.UseVisualStyleBackColor = true;
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(755, 451);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(95, 28);
            this.cmdExit.TabIndex = 7;
            this.cmdExit.Text = "&Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cbManualCal
            // 
            this.cbManualCal.AutoSize = true;
            this.cbManualCal.Checked = true;
            this.cbManualCal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbManualCal.Location = new System.Drawing.Point(6, 20);
            this.cbManualCal.Name = "cbManualCal";
            this.cbManualCal.Size = new System.Drawing.Size(61, 17);
            this.cbManualCal.TabIndex = 8;
            this.cbManualCal.Text = "Manual";
            this.cbManualCal.UseVisualStyleBackColor = true;
            this.cbManualCal.CheckedChanged += new System.EventHandler(this.cbManualCal_CheckedChanged);
            // 
            // txtGain
            // 
            this.txtGain.Location = new System.Drawing.Point(186, 16);
            this.txtGain.Name = "txtGain";
            this.txtGain.Size = new System.Drawing.Size(57, 20);
            this.txtGain.TabIndex = 9;
            this.txtGain.Text = "0.8";
            this.txtGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGain.TextChanged += new System.EventHandler(this.txtGain_TextChanged);
            // 
            // gbProCon
            // 
            this.gbProCon.Controls.Add(this.lblCalirate);
            this.gbProCon.Controls.Add(this.cbGreyMode);
            this.gbProCon.Controls.Add(this.txtContrast);
            this.gbProCon.Controls.Add(this.txtBright);
            this.gbProCon.Controls.Add(this.lblContrast);
            this.gbProCon.Controls.Add(this.lblBright);
            this.gbProCon.Controls.Add(this.cbManualCal);
            this.gbProCon.Controls.Add(this.txtGain);
            this.gbProCon.Location = new System.Drawing.Point(399, 348);
            this.gbProCon.Name = "gbProCon";
            this.gbProCon.Size = new System.Drawing.Size(249, 99);
            this.gbProCon.TabIndex = 10;
            this.gbProCon.TabStop = false;
            this.gbProCon.Text = "Process Controls";
            // 
            // lblCalirate
            // 
            this.lblCalirate.AutoSize = true;
            this.lblCalirate.Location = new System.Drawing.Point(118, 19);
            this.lblCalirate.Name = "lblCalirate";
            this.lblCalirate.Size = new System.Drawing.Size(62, 13);
            this.lblCalirate.TabIndex = 15;
            this.lblCalirate.Text = "Gain Boost:";
            // 
            // cbGreyMode
            // 
            this.cbGreyMode.AutoSize = true;
            this.cbGreyMode.Checked = true;
            this.cbGreyMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGreyMode.Enabled = false;
            this.cbGreyMode.Location = new System.Drawing.Point(6, 43);
            this.cbGreyMode.Name = "cbGreyMode";
            this.cbGreyMode.Size = new System.Drawing.Size(75, 17);
            this.cbGreyMode.TabIndex = 14;
            this.cbGreyMode.Text = "GreyMode";
            this.cbGreyMode.UseVisualStyleBackColor = true;
            // 
            // txtContrast
            // 
            this.txtContrast.Location = new System.Drawing.Point(186, 64);
            this.txtContrast.Name = "txtContrast";
            this.txtContrast.Size = new System.Drawing.Size(57, 20);
            this.txtContrast.TabIndex = 13;
            this.txtContrast.Text = "1.0";
            this.txtContrast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtContrast.TextChanged += new System.EventHandler(this.txtContrast_TextChanged);
            // 
            // txtBright
            // 
            this.txtBright.Location = new System.Drawing.Point(186, 40);
            this.txtBright.Name = "txtBright";
            this.txtBright.Size = new System.Drawing.Size(57, 20);
            this.txtBright.TabIndex = 12;
            this.txtBright.Text = "0.0";
            this.txtBright.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBright.TextChanged += new System.EventHandler(this.txtBright_TextChanged);
            // 
            // lblContrast
            // 
            this.lblContrast.AutoSize = true;
            this.lblContrast.Location = new System.Drawing.Point(128, 67);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(52, 13);
            this.lblContrast.TabIndex = 11;
            this.lblContrast.Text = "Contrast :";
            // 
            // lblBright
            // 
            this.lblBright.AutoSize = true;
            this.lblBright.Location = new System.Drawing.Point(118, 43);
            this.lblBright.Name = "lblBright";
            this.lblBright.Size = new System.Drawing.Size(62, 13);
            this.lblBright.TabIndex = 10;
            this.lblBright.Text = "Brightness :";
            // 
            // lbl_NumCore
            // 
            this.lbl_NumCore.Location = new System.Drawing.Point(654, 388);
            this.lbl_NumCore.Name = "lbl_NumCore";
            this.lbl_NumCore.Size = new System.Drawing.Size(119, 23);
            this.lbl_NumCore.TabIndex = 11;
            this.lbl_NumCore.Text = "# cores";
            this.lbl_NumCore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BatchMode
            // 
            this.lbl_BatchMode.Location = new System.Drawing.Point(654, 410);
            this.lbl_BatchMode.Name = "lbl_BatchMode";
            this.lbl_BatchMode.Size = new System.Drawing.Size(116, 23);
            this.lbl_BatchMode.TabIndex = 12;
            this.lbl_BatchMode.Text = "batch Mode";
            this.lbl_BatchMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(130, 454);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(518, 23);
            this.PBar.Step = 1;
            this.PBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar.TabIndex = 13;
            // 
            // lblProgress
            // 
            this.lblProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProgress.Location = new System.Drawing.Point(12, 454);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(112, 23);
            this.lblProgress.TabIndex = 14;
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(654, 451);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 28);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 486);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.PBar);
            this.Controls.Add(this.lbl_BatchMode);
            this.Controls.Add(this.lbl_NumCore);
            this.Controls.Add(this.gbProCon);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdProcess);
            this.Controls.Add(this.gbDisplay);
            this.Controls.Add(this.pbDarkRef);
            this.Controls.Add(this.pbFlatField);
            this.Controls.Add(this.pbOutput);
            this.Controls.Add(this.gbMode);
            this.Controls.Add(this.gbSetup);
            this.Controls.Add(this.MenuOne);
            this.Name = "frmMain";
            this.Text = "RALRENEX Flat Field Corrector";
            this.MenuOne.ResumeLayout(false);
            this.MenuOne.PerformLayout();
            this.gbSetup.ResumeLayout(false);
            this.gbMode.ResumeLayout(false);
            this.gbMode.PerformLayout();
            this.gbBatch.ResumeLayout(false);
            this.gbBatch.PerformLayout();
            this.gbSingle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlatField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDarkRef)).EndInit();
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            this.gbProCon.ResumeLayout(false);
            this.gbProCon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip MenuOne;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem mExit;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem mAbout;
        private System.Windows.Forms.GroupBox gbSetup;
        private System.Windows.Forms.Label lblFlatImage;
        private System.Windows.Forms.Label lblFlatField;
        private System.Windows.Forms.Button cmdFFOpen;
        private System.Windows.Forms.Button cmdDarkOpen;
        private System.Windows.Forms.Label lblDarkImage;
        private System.Windows.Forms.Label lblDarkref;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.RadioButton rbBatch;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.GroupBox gbSingle;
        private System.Windows.Forms.Button cmdSingleRaw;
        private System.Windows.Forms.Label lblSingleImage;
        private System.Windows.Forms.Label lblSingleRaw;
        private System.Windows.Forms.GroupBox gbBatch;
        private System.Windows.Forms.Button cmdDestRaw;
        private System.Windows.Forms.Button cmdSourceRaw;
        private System.Windows.Forms.Label lblDestFold;
        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.Label lblSourceFold;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox txtFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbOutput;
        private System.Windows.Forms.PictureBox pbFlatField;
        private System.Windows.Forms.PictureBox pbDarkRef;
        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.RadioButton rbFlatField;
        private System.Windows.Forms.RadioButton rbOriginal;
        private System.Windows.Forms.RadioButton rbResult;
        private System.Windows.Forms.RadioButton rbDarkRef;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.OpenFileDialog ofdFileOpen;
        private System.Windows.Forms.CheckBox cbManualCal;
        private System.Windows.Forms.TextBox txtGain;
        private System.Windows.Forms.GroupBox gbProCon;
        private System.Windows.Forms.Label lblContrast;
        private System.Windows.Forms.Label lblBright;
        private System.Windows.Forms.TextBox txtContrast;
        private System.Windows.Forms.TextBox txtBright;
        private System.Windows.Forms.CheckBox cbGreyMode;
        private System.Windows.Forms.Label lblCalirate;
        protected System.Windows.Forms.FolderBrowserDialog fbdDestination;
        private System.Windows.Forms.TextBox txtMarker;
        private System.Windows.Forms.Label lblMarker;
        private System.Windows.Forms.Label lbl_NumCore;
        private System.Windows.Forms.Label lbl_BatchMode;
        private System.Windows.Forms.ProgressBar PBar;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button cmdCancel;
    }
}
