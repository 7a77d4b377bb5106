namespace MP3AudioEdit
{
    partial class MP3AudioEditor
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Amplify");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Fade");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Dynamic Compressor");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Envelop");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Normalize");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Amplitude", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Delay");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Echo");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Reverb");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Delay Effects", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Band-Pass Filter");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("High-Pass Filter");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Low-Pass Filter");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("High-Shelf Filter");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Low-Shelf Filter");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Notch Filter");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("PeakEQ Filter");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Equalizer");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Filters", new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Chorus");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Flanger");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Sweeping Phaser");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Phaser");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Modulation", new System.Windows.Forms.TreeNode[] {
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Change Pitch");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Stretch");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Time and Pitch", new System.Windows.Forms.TreeNode[] {
            treeNode25,
            treeNode26});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Noise Reduction");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Channel Mixer");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Apply Invert");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Apply Reverse");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("Apply Mute");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Special", new System.Windows.Forms.TreeNode[] {
            treeNode28,
            treeNode29,
            treeNode30,
            treeNode31,
            treeNode32});
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Insert File");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Silence");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Insert", new System.Windows.Forms.TreeNode[] {
            treeNode34,
            treeNode35});
            this.tabHelp = new System.Windows.Forms.TabControl();
            this.Home_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonNewFile = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.buttonNewRecord = new System.Windows.Forms.Button();
            this.buttonImportfromVideo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonCut = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonCrop = new System.Windows.Forms.Button();
            this.buttonMixFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.buttonRedo = new System.Windows.Forms.Button();
            this.buttonRepeat = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonAmplify = new System.Windows.Forms.Button();
            this.buttonFade = new System.Windows.Forms.Button();
            this.buttonNormalize = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.buttonSpeedChange = new System.Windows.Forms.Button();
            this.buttonEcho = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.buttonNoiseReduction = new System.Windows.Forms.Button();
            this.File_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonNewFile1 = new System.Windows.Forms.Button();
            this.buttonNewRecord1 = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.buttonOpen1 = new System.Windows.Forms.Button();
            this.buttonSave1 = new System.Windows.Forms.Button();
            this.buttonCloseFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.buttonImportFromVideo1 = new System.Windows.Forms.Button();
            this.buttonCDRipper = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.buttonResample = new System.Windows.Forms.Button();
            this.buttonEditID3Tags = new System.Windows.Forms.Button();
            this.buttonFrequecyAnalisis = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.buttonTextToSpeech = new System.Windows.Forms.Button();
            this.Edit_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonCut1 = new System.Windows.Forms.Button();
            this.buttonCopy1 = new System.Windows.Forms.Button();
            this.buttonCopytoNew = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.buttonPaste1 = new System.Windows.Forms.Button();
            this.buttonPasteMix = new System.Windows.Forms.Button();
            this.buttonMixFile1 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonDelete1 = new System.Windows.Forms.Button();
            this.buttonCrop1 = new System.Windows.Forms.Button();
            this.buttonRepeat1 = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.buttonUndo1 = new System.Windows.Forms.Button();
            this.buttonRedo1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.buttonSilenceSel = new System.Windows.Forms.Button();
            this.buttonTrimStart = new System.Windows.Forms.Button();
            this.buttonTrimEnd = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.buttonFadeOutTrim = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.buttonInsertFile = new System.Windows.Forms.Button();
            this.buttonInsertSilence = new System.Windows.Forms.Button();
            this.Effect_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.buttonAmplify1 = new System.Windows.Forms.Button();
            this.buttonNormalize1 = new System.Windows.Forms.Button();
            this.buttonCompressor = new System.Windows.Forms.Button();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.buttonFade1 = new System.Windows.Forms.Button();
            this.buttonFadeIn1 = new System.Windows.Forms.Button();
            this.buttonFadOut1 = new System.Windows.Forms.Button();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.buttonEnvelop = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.buttonEcho1 = new System.Windows.Forms.Button();
            this.buttonReverb = new System.Windows.Forms.Button();
            this.buttonChorus = new System.Windows.Forms.Button();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.buttonVibrato = new System.Windows.Forms.Button();
            this.buttonFlanger = new System.Windows.Forms.Button();
            this.buttonPhaser = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.SpeedChangebutton1 = new System.Windows.Forms.Button();
            this.buttonPitchChange = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.buttonPeakEQ = new System.Windows.Forms.Button();
            this.buttonEqualizer = new System.Windows.Forms.Button();
            this.buttonNotchFilter = new System.Windows.Forms.Button();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.buttonBandPassFilter = new System.Windows.Forms.Button();
            this.buttonLowPassFilter = new System.Windows.Forms.Button();
            this.buttonHighPassFilter = new System.Windows.Forms.Button();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.buttonLowShelfFilter = new System.Windows.Forms.Button();
            this.buttonHighShelfFilter = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.buttonMixStereoChannels = new System.Windows.Forms.Button();
            this.buttonInvert = new System.Windows.Forms.Button();
            this.buttonReverse = new System.Windows.Forms.Button();
            this.NoiseReduction_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.buttonNoiseReduction1 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.buttonBreathNoiseReduction = new System.Windows.Forms.Button();
            this.Options_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.buttonWaveMode = new System.Windows.Forms.Button();
            this.buttonSpectralMode = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.buttonVerticalScale = new System.Windows.Forms.Button();
            this.buttonHorizontalScale = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.buttonLeftChannal = new System.Windows.Forms.Button();
            this.buttonRightChannal = new System.Windows.Forms.Button();
            this.buttonBothChannal = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.buttonWindowsMixer = new System.Windows.Forms.Button();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.buttonWelcomeWindow = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Midlle = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.waveForm = new WindowsFormsSoundControlLibrary.WaveForm();
            this.spectrumAnalyzer = new WindowsFormsSoundControlLibrary.SpectrumAnalyzer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Button_panel = new System.Windows.Forms.Panel();
            this.buttonMoveStartFile = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonRepeatPlay = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonStopPlayback = new System.Windows.Forms.Button();
            this.buttonMoveToEnd = new System.Windows.Forms.Button();
            this.CurrentTime_Panel = new System.Windows.Forms.Panel();
            this.timeCurrent = new WindowsFormsSoundControlLibrary.SingleTimer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timeInfoSelection = new WindowsFormsSoundControlLibrary.TimeInfo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.imageList_Tree = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveSelectionAs = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectToStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectToEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectSpecifiedTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCommandBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowCommadBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOntheLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOntheRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWorkplaceBlackWhiteStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFrequencyAnalisis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenBookmarkList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenRegionList = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHorizontalScale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemHorizontalDecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHorizontalSample = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHorizontalVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripVerticalScale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemVerticalSampleValues = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVerticalDecibelValues = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVerticalVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuInsertFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertFileMenu_Begin = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertFileMenu_Current = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertFileMenu_End = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuInsertSilence = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertSilenceMenu_Begin = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertSilenceMenu_Current = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertSilenceMenu_End = new System.Windows.Forms.ToolStripMenuItem();
            this.tabHelp.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_Midlle.SuspendLayout();
            this.tabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Button_panel.SuspendLayout();
            this.CurrentTime_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStripSave.SuspendLayout();
            this.contextMenuStripSelect.SuspendLayout();
            this.contextMenuStripView.SuspendLayout();
            this.contextMenuStripHorizontalScale.SuspendLayout();
            this.contextMenuStripVerticalScale.SuspendLayout();
            this.contextMenuInsertFile.SuspendLayout();
            this.contextMenuInsertSilence.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHelp
            // 
            this.tabHelp.Controls.Add(this.Home_tabPage);
            this.tabHelp.Controls.Add(this.File_tabPage);
            this.tabHelp.Controls.Add(this.Edit_tabPage);
            this.tabHelp.Controls.Add(this.Effect_tabPage);
            this.tabHelp.Controls.Add(this.NoiseReduction_tabPage);
            this.tabHelp.Controls.Add(this.Options_tabPage);
            this.tabHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHelp.Location = new System.Drawing.Point(0, 0);
            this.tabHelp.Name = "tabHelp";
            this.tabHelp.Size = new System.Drawing.Size(1084, 124);
            this.tabHelp.TabIndex = 0;
            // 
            // Home_tabPage
            // 
            this.Home_tabPage.Controls.Add(this.groupBox1);
            this.Home_tabPage.Controls.Add(this.groupBox9);
            this.Home_tabPage.Controls.Add(this.label1);
            this.Home_tabPage.Controls.Add(this.groupBox2);
            this.Home_tabPage.Controls.Add(this.groupBox3);
            this.Home_tabPage.Controls.Add(this.groupBox10);
            this.Home_tabPage.Controls.Add(this.label2);
            this.Home_tabPage.Controls.Add(this.groupBox11);
            this.Home_tabPage.Controls.Add(this.label3);
            this.Home_tabPage.Controls.Add(this.groupBox4);
            this.Home_tabPage.Controls.Add(this.groupBox12);
            this.Home_tabPage.Controls.Add(this.groupBox16);
            this.Home_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Home_tabPage.Name = "Home_tabPage";
            this.Home_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.Home_tabPage.TabIndex = 0;
            this.Home_tabPage.Text = "Home";
            this.Home_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonNewFile);
            this.groupBox1.Controls.Add(this.buttonOpen);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(87, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "File";
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.Location = new System.Drawing.Point(6, 16);
            this.buttonNewFile.Name = "buttonNewFile";
            this.buttonNewFile.Size = new System.Drawing.Size(75, 23);
            this.buttonNewFile.TabIndex = 0;
            this.buttonNewFile.Text = "New File";
            this.buttonNewFile.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(6, 40);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(6, 64);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.buttonNewRecord);
            this.groupBox9.Controls.Add(this.buttonImportfromVideo);
            this.groupBox9.Location = new System.Drawing.Point(94, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(92, 92);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.Text = "Import";
            // 
            // buttonNewRecord
            // 
            this.buttonNewRecord.Location = new System.Drawing.Point(6, 16);
            this.buttonNewRecord.Name = "buttonNewRecord";
            this.buttonNewRecord.Size = new System.Drawing.Size(80, 23);
            this.buttonNewRecord.TabIndex = 0;
            this.buttonNewRecord.Text = "New Record";
            this.buttonNewRecord.Click += new System.EventHandler(this.buttonNewRecord_Click);
            // 
            // buttonImportfromVideo
            // 
            this.buttonImportfromVideo.Location = new System.Drawing.Point(6, 40);
            this.buttonImportfromVideo.Name = "buttonImportfromVideo";
            this.buttonImportfromVideo.Size = new System.Drawing.Size(80, 23);
            this.buttonImportfromVideo.TabIndex = 1;
            this.buttonImportfromVideo.Text = "From Video";
            this.buttonImportfromVideo.Click += new System.EventHandler(this.buttonImportfromVideo_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(192, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 82);
            this.label1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSelect);
            this.groupBox2.Controls.Add(this.buttonSelectAll);
            this.groupBox2.Location = new System.Drawing.Point(198, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(92, 92);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.Text = "Select";
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(6, 16);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(80, 23);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(6, 40);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(80, 23);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonCopy);
            this.groupBox3.Controls.Add(this.buttonCut);
            this.groupBox3.Controls.Add(this.buttonPaste);
            this.groupBox3.Location = new System.Drawing.Point(294, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(87, 92);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "Clipboard";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(6, 16);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 0;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.Location = new System.Drawing.Point(6, 40);
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.Size = new System.Drawing.Size(75, 23);
            this.buttonCut.TabIndex = 1;
            this.buttonCut.Text = "Cut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(6, 64);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(75, 23);
            this.buttonPaste.TabIndex = 2;
            this.buttonPaste.Text = "Paste";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.buttonDelete);
            this.groupBox10.Controls.Add(this.buttonCrop);
            this.groupBox10.Controls.Add(this.buttonMixFile);
            this.groupBox10.Location = new System.Drawing.Point(385, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(87, 92);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.Text = "Edit";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(6, 16);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 0;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCrop
            // 
            this.buttonCrop.Location = new System.Drawing.Point(6, 40);
            this.buttonCrop.Name = "buttonCrop";
            this.buttonCrop.Size = new System.Drawing.Size(75, 23);
            this.buttonCrop.TabIndex = 1;
            this.buttonCrop.Text = "Crop";
            this.buttonCrop.Click += new System.EventHandler(this.buttonCrop_Click);
            // 
            // buttonMixFile
            // 
            this.buttonMixFile.Location = new System.Drawing.Point(6, 64);
            this.buttonMixFile.Name = "buttonMixFile";
            this.buttonMixFile.Size = new System.Drawing.Size(75, 23);
            this.buttonMixFile.TabIndex = 2;
            this.buttonMixFile.Text = "Mix File";
            this.buttonMixFile.Click += new System.EventHandler(this.buttonMixFile_Click);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(478, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 82);
            this.label2.TabIndex = 6;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.buttonUndo);
            this.groupBox11.Controls.Add(this.buttonRedo);
            this.groupBox11.Controls.Add(this.buttonRepeat);
            this.groupBox11.Location = new System.Drawing.Point(484, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(87, 92);
            this.groupBox11.TabIndex = 7;
            this.groupBox11.Text = "History";
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(6, 16);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(75, 23);
            this.buttonUndo.TabIndex = 0;
            this.buttonUndo.Text = "Undo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo
            // 
            this.buttonRedo.Location = new System.Drawing.Point(6, 40);
            this.buttonRedo.Name = "buttonRedo";
            this.buttonRedo.Size = new System.Drawing.Size(75, 23);
            this.buttonRedo.TabIndex = 1;
            this.buttonRedo.Text = "Redo";
            this.buttonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // buttonRepeat
            // 
            this.buttonRepeat.Location = new System.Drawing.Point(6, 64);
            this.buttonRepeat.Name = "buttonRepeat";
            this.buttonRepeat.Size = new System.Drawing.Size(75, 23);
            this.buttonRepeat.TabIndex = 2;
            this.buttonRepeat.Text = "Repeat";
            this.buttonRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(577, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(2, 82);
            this.label3.TabIndex = 8;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonAmplify);
            this.groupBox4.Controls.Add(this.buttonFade);
            this.groupBox4.Controls.Add(this.buttonNormalize);
            this.groupBox4.Location = new System.Drawing.Point(583, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(87, 92);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.Text = "Volume";
            // 
            // buttonAmplify
            // 
            this.buttonAmplify.Location = new System.Drawing.Point(6, 16);
            this.buttonAmplify.Name = "buttonAmplify";
            this.buttonAmplify.Size = new System.Drawing.Size(75, 23);
            this.buttonAmplify.TabIndex = 0;
            this.buttonAmplify.Text = "Amplify";
            this.buttonAmplify.Click += new System.EventHandler(this.buttonAmplify1_Click);
            // 
            // buttonFade
            // 
            this.buttonFade.Location = new System.Drawing.Point(6, 40);
            this.buttonFade.Name = "buttonFade";
            this.buttonFade.Size = new System.Drawing.Size(75, 23);
            this.buttonFade.TabIndex = 1;
            this.buttonFade.Text = "Fade";
            this.buttonFade.Click += new System.EventHandler(this.buttonFade1_Click);
            // 
            // buttonNormalize
            // 
            this.buttonNormalize.Location = new System.Drawing.Point(6, 64);
            this.buttonNormalize.Name = "buttonNormalize";
            this.buttonNormalize.Size = new System.Drawing.Size(75, 23);
            this.buttonNormalize.TabIndex = 2;
            this.buttonNormalize.Text = "Normalize";
            this.buttonNormalize.Click += new System.EventHandler(this.buttonNormalize1_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.buttonSpeedChange);
            this.groupBox12.Controls.Add(this.buttonEcho);
            this.groupBox12.Location = new System.Drawing.Point(674, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(107, 92);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.Text = "Effect";
            // 
            // buttonSpeedChange
            // 
            this.buttonSpeedChange.Location = new System.Drawing.Point(6, 16);
            this.buttonSpeedChange.Name = "buttonSpeedChange";
            this.buttonSpeedChange.Size = new System.Drawing.Size(95, 23);
            this.buttonSpeedChange.TabIndex = 0;
            this.buttonSpeedChange.Text = "Speed Change";
            this.buttonSpeedChange.Click += new System.EventHandler(this.SpeedChangebutton1_Click);
            // 
            // buttonEcho
            // 
            this.buttonEcho.Location = new System.Drawing.Point(6, 40);
            this.buttonEcho.Name = "buttonEcho";
            this.buttonEcho.Size = new System.Drawing.Size(95, 23);
            this.buttonEcho.TabIndex = 1;
            this.buttonEcho.Text = "Echo";
            this.buttonEcho.Click += new System.EventHandler(this.buttonEcho1_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.buttonNoiseReduction);
            this.groupBox16.Location = new System.Drawing.Point(785, 3);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(127, 92);
            this.groupBox16.TabIndex = 11;
            this.groupBox16.Text = "Noise";
            // 
            // buttonNoiseReduction
            // 
            this.buttonNoiseReduction.Location = new System.Drawing.Point(6, 16);
            this.buttonNoiseReduction.Name = "buttonNoiseReduction";
            this.buttonNoiseReduction.Size = new System.Drawing.Size(115, 23);
            this.buttonNoiseReduction.TabIndex = 0;
            this.buttonNoiseReduction.Text = "Noise Reduction";
            this.buttonNoiseReduction.Click += new System.EventHandler(this.buttonNoiseReduction_Click);
            // 
            // File_tabPage
            // 
            this.File_tabPage.Controls.Add(this.groupBox5);
            this.File_tabPage.Controls.Add(this.groupBox13);
            this.File_tabPage.Controls.Add(this.label4);
            this.File_tabPage.Controls.Add(this.groupBox14);
            this.File_tabPage.Controls.Add(this.label6);
            this.File_tabPage.Controls.Add(this.groupBox15);
            this.File_tabPage.Controls.Add(this.groupBox17);
            this.File_tabPage.Location = new System.Drawing.Point(4, 22);
            this.File_tabPage.Name = "File_tabPage";
            this.File_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.File_tabPage.TabIndex = 1;
            this.File_tabPage.Text = "File";
            this.File_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonNewFile1);
            this.groupBox5.Controls.Add(this.buttonNewRecord1);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(92, 92);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.Text = "New";
            // 
            // buttonNewFile1
            // 
            this.buttonNewFile1.Location = new System.Drawing.Point(6, 16);
            this.buttonNewFile1.Name = "buttonNewFile1";
            this.buttonNewFile1.Size = new System.Drawing.Size(80, 23);
            this.buttonNewFile1.TabIndex = 0;
            this.buttonNewFile1.Text = "New File";
            this.buttonNewFile1.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // buttonNewRecord1
            // 
            this.buttonNewRecord1.Location = new System.Drawing.Point(6, 40);
            this.buttonNewRecord1.Name = "buttonNewRecord1";
            this.buttonNewRecord1.Size = new System.Drawing.Size(80, 23);
            this.buttonNewRecord1.TabIndex = 1;
            this.buttonNewRecord1.Text = "New Record";
            this.buttonNewRecord1.Click += new System.EventHandler(this.buttonNewRecord_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.buttonOpen1);
            this.groupBox13.Controls.Add(this.buttonSave1);
            this.groupBox13.Controls.Add(this.buttonCloseFile);
            this.groupBox13.Location = new System.Drawing.Point(99, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(87, 92);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.Text = "File";
            // 
            // buttonOpen1
            // 
            this.buttonOpen1.Location = new System.Drawing.Point(6, 16);
            this.buttonOpen1.Name = "buttonOpen1";
            this.buttonOpen1.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen1.TabIndex = 0;
            this.buttonOpen1.Text = "Open";
            this.buttonOpen1.Click += new System.EventHandler(this.buttonOpen1_Click);
            // 
            // buttonSave1
            // 
            this.buttonSave1.Location = new System.Drawing.Point(6, 40);
            this.buttonSave1.Name = "buttonSave1";
            this.buttonSave1.Size = new System.Drawing.Size(75, 23);
            this.buttonSave1.TabIndex = 1;
            this.buttonSave1.Text = "Save";
            this.buttonSave1.Click += new System.EventHandler(this.buttonSave1_Click);
            // 
            // buttonCloseFile
            // 
            this.buttonCloseFile.Location = new System.Drawing.Point(6, 64);
            this.buttonCloseFile.Name = "buttonCloseFile";
            this.buttonCloseFile.Size = new System.Drawing.Size(75, 23);
            this.buttonCloseFile.TabIndex = 2;
            this.buttonCloseFile.Text = "Close";
            this.buttonCloseFile.Click += new System.EventHandler(this.buttonCloseFile_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(192, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 82);
            this.label4.TabIndex = 2;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.buttonImportFromVideo1);
            this.groupBox14.Controls.Add(this.buttonCDRipper);
            this.groupBox14.Location = new System.Drawing.Point(198, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(92, 92);
            this.groupBox14.TabIndex = 3;
            this.groupBox14.Text = "Import";
            // 
            // buttonImportFromVideo1
            // 
            this.buttonImportFromVideo1.Location = new System.Drawing.Point(6, 16);
            this.buttonImportFromVideo1.Name = "buttonImportFromVideo1";
            this.buttonImportFromVideo1.Size = new System.Drawing.Size(80, 23);
            this.buttonImportFromVideo1.TabIndex = 0;
            this.buttonImportFromVideo1.Text = "From Video";
            this.buttonImportFromVideo1.Click += new System.EventHandler(this.buttonImportfromVideo_Click);
            // 
            // buttonCDRipper
            // 
            this.buttonCDRipper.Location = new System.Drawing.Point(6, 40);
            this.buttonCDRipper.Name = "buttonCDRipper";
            this.buttonCDRipper.Size = new System.Drawing.Size(80, 23);
            this.buttonCDRipper.TabIndex = 1;
            this.buttonCDRipper.Text = "CD Ripper";
            this.buttonCDRipper.Click += new System.EventHandler(this.buttonCDRipper_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(296, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(2, 82);
            this.label6.TabIndex = 4;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.buttonResample);
            this.groupBox15.Controls.Add(this.buttonEditID3Tags);
            this.groupBox15.Controls.Add(this.buttonFrequecyAnalisis);
            this.groupBox15.Location = new System.Drawing.Point(302, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(147, 92);
            this.groupBox15.TabIndex = 5;
            this.groupBox15.Text = "Audio";
            // 
            // buttonResample
            // 
            this.buttonResample.Location = new System.Drawing.Point(6, 16);
            this.buttonResample.Name = "buttonResample";
            this.buttonResample.Size = new System.Drawing.Size(135, 23);
            this.buttonResample.TabIndex = 0;
            this.buttonResample.Text = "Resample";
            this.buttonResample.Click += new System.EventHandler(this.buttonResample_Click);
            // 
            // buttonEditID3Tags
            // 
            this.buttonEditID3Tags.Location = new System.Drawing.Point(6, 40);
            this.buttonEditID3Tags.Name = "buttonEditID3Tags";
            this.buttonEditID3Tags.Size = new System.Drawing.Size(135, 23);
            this.buttonEditID3Tags.TabIndex = 1;
            this.buttonEditID3Tags.Text = "Edit Tags";
            this.buttonEditID3Tags.Click += new System.EventHandler(this.buttonEditID3Tags_Click);
            // 
            // buttonFrequecyAnalisis
            // 
            this.buttonFrequecyAnalisis.Location = new System.Drawing.Point(6, 64);
            this.buttonFrequecyAnalisis.Name = "buttonFrequecyAnalisis";
            this.buttonFrequecyAnalisis.Size = new System.Drawing.Size(135, 23);
            this.buttonFrequecyAnalisis.TabIndex = 2;
            this.buttonFrequecyAnalisis.Text = "Frequency Analysis";
            this.buttonFrequecyAnalisis.Click += new System.EventHandler(this.buttonFrequecyAnalysis_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.buttonTextToSpeech);
            this.groupBox17.Location = new System.Drawing.Point(453, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(122, 92);
            this.groupBox17.TabIndex = 6;
            this.groupBox17.Text = "Tools";
            // 
            // buttonTextToSpeech
            // 
            this.buttonTextToSpeech.Location = new System.Drawing.Point(6, 16);
            this.buttonTextToSpeech.Name = "buttonTextToSpeech";
            this.buttonTextToSpeech.Size = new System.Drawing.Size(110, 23);
            this.buttonTextToSpeech.TabIndex = 0;
            this.buttonTextToSpeech.Text = "Text to Speech";
            this.buttonTextToSpeech.Click += new System.EventHandler(this.buttonTextToSpeech_Click);
            // 
            // Edit_tabPage
            // 
            this.Edit_tabPage.Controls.Add(this.groupBox7);
            this.Edit_tabPage.Controls.Add(this.groupBox18);
            this.Edit_tabPage.Controls.Add(this.label7);
            this.Edit_tabPage.Controls.Add(this.groupBox8);
            this.Edit_tabPage.Controls.Add(this.groupBox19);
            this.Edit_tabPage.Controls.Add(this.label8);
            this.Edit_tabPage.Controls.Add(this.groupBox20);
            this.Edit_tabPage.Controls.Add(this.groupBox21);
            this.Edit_tabPage.Controls.Add(this.label9);
            this.Edit_tabPage.Controls.Add(this.groupBox22);
            this.Edit_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Edit_tabPage.Name = "Edit_tabPage";
            this.Edit_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.Edit_tabPage.TabIndex = 2;
            this.Edit_tabPage.Text = "Edit";
            this.Edit_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.buttonCut1);
            this.groupBox7.Controls.Add(this.buttonCopy1);
            this.groupBox7.Controls.Add(this.buttonCopytoNew);
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(102, 92);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.Text = "Clipboard";
            // 
            // buttonCut1
            // 
            this.buttonCut1.Location = new System.Drawing.Point(6, 16);
            this.buttonCut1.Name = "buttonCut1";
            this.buttonCut1.Size = new System.Drawing.Size(90, 23);
            this.buttonCut1.TabIndex = 0;
            this.buttonCut1.Text = "Cut";
            this.buttonCut1.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonCopy1
            // 
            this.buttonCopy1.Location = new System.Drawing.Point(6, 40);
            this.buttonCopy1.Name = "buttonCopy1";
            this.buttonCopy1.Size = new System.Drawing.Size(90, 23);
            this.buttonCopy1.TabIndex = 1;
            this.buttonCopy1.Text = "Copy";
            this.buttonCopy1.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCopytoNew
            // 
            this.buttonCopytoNew.Location = new System.Drawing.Point(6, 64);
            this.buttonCopytoNew.Name = "buttonCopytoNew";
            this.buttonCopytoNew.Size = new System.Drawing.Size(90, 23);
            this.buttonCopytoNew.TabIndex = 2;
            this.buttonCopytoNew.Text = "Copy to New";
            this.buttonCopytoNew.Click += new System.EventHandler(this.buttonCopytoNew_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.buttonPaste1);
            this.groupBox18.Controls.Add(this.buttonPasteMix);
            this.groupBox18.Controls.Add(this.buttonMixFile1);
            this.groupBox18.Location = new System.Drawing.Point(109, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(87, 92);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.Text = "Paste";
            // 
            // buttonPaste1
            // 
            this.buttonPaste1.Location = new System.Drawing.Point(6, 16);
            this.buttonPaste1.Name = "buttonPaste1";
            this.buttonPaste1.Size = new System.Drawing.Size(75, 23);
            this.buttonPaste1.TabIndex = 0;
            this.buttonPaste1.Text = "Paste";
            this.buttonPaste1.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonPasteMix
            // 
            this.buttonPasteMix.Location = new System.Drawing.Point(6, 40);
            this.buttonPasteMix.Name = "buttonPasteMix";
            this.buttonPasteMix.Size = new System.Drawing.Size(75, 23);
            this.buttonPasteMix.TabIndex = 1;
            this.buttonPasteMix.Text = "Paste Mix";
            this.buttonPasteMix.Click += new System.EventHandler(this.buttonPasteMix_Click);
            // 
            // buttonMixFile1
            // 
            this.buttonMixFile1.Location = new System.Drawing.Point(6, 64);
            this.buttonMixFile1.Name = "buttonMixFile1";
            this.buttonMixFile1.Size = new System.Drawing.Size(75, 23);
            this.buttonMixFile1.TabIndex = 2;
            this.buttonMixFile1.Text = "Mix File";
            this.buttonMixFile1.Click += new System.EventHandler(this.buttonMixFile_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(202, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(2, 82);
            this.label7.TabIndex = 2;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonDelete1);
            this.groupBox8.Controls.Add(this.buttonCrop1);
            this.groupBox8.Controls.Add(this.buttonRepeat1);
            this.groupBox8.Location = new System.Drawing.Point(208, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(87, 92);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.Text = "Edit";
            // 
            // buttonDelete1
            // 
            this.buttonDelete1.Location = new System.Drawing.Point(6, 16);
            this.buttonDelete1.Name = "buttonDelete1";
            this.buttonDelete1.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete1.TabIndex = 0;
            this.buttonDelete1.Text = "Delete";
            this.buttonDelete1.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCrop1
            // 
            this.buttonCrop1.Location = new System.Drawing.Point(6, 40);
            this.buttonCrop1.Name = "buttonCrop1";
            this.buttonCrop1.Size = new System.Drawing.Size(75, 23);
            this.buttonCrop1.TabIndex = 1;
            this.buttonCrop1.Text = "Crop";
            this.buttonCrop1.Click += new System.EventHandler(this.buttonCrop_Click);
            // 
            // buttonRepeat1
            // 
            this.buttonRepeat1.Location = new System.Drawing.Point(6, 64);
            this.buttonRepeat1.Name = "buttonRepeat1";
            this.buttonRepeat1.Size = new System.Drawing.Size(75, 23);
            this.buttonRepeat1.TabIndex = 2;
            this.buttonRepeat1.Text = "Repeat";
            this.buttonRepeat1.Click += new System.EventHandler(this.buttonRepeat_Click);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.buttonUndo1);
            this.groupBox19.Controls.Add(this.buttonRedo1);
            this.groupBox19.Location = new System.Drawing.Point(299, 3);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(87, 92);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.Text = "History";
            // 
            // buttonUndo1
            // 
            this.buttonUndo1.Location = new System.Drawing.Point(6, 16);
            this.buttonUndo1.Name = "buttonUndo1";
            this.buttonUndo1.Size = new System.Drawing.Size(75, 23);
            this.buttonUndo1.TabIndex = 0;
            this.buttonUndo1.Text = "Undo";
            this.buttonUndo1.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo1
            // 
            this.buttonRedo1.Location = new System.Drawing.Point(6, 40);
            this.buttonRedo1.Name = "buttonRedo1";
            this.buttonRedo1.Size = new System.Drawing.Size(75, 23);
            this.buttonRedo1.TabIndex = 1;
            this.buttonRedo1.Text = "Redo";
            this.buttonRedo1.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(392, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(2, 82);
            this.label8.TabIndex = 5;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.buttonSilenceSel);
            this.groupBox20.Controls.Add(this.buttonTrimStart);
            this.groupBox20.Controls.Add(this.buttonTrimEnd);
            this.groupBox20.Location = new System.Drawing.Point(398, 3);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(92, 92);
            this.groupBox20.TabIndex = 6;
            this.groupBox20.Text = "Trim";
            // 
            // buttonSilenceSel
            // 
            this.buttonSilenceSel.Location = new System.Drawing.Point(6, 16);
            this.buttonSilenceSel.Name = "buttonSilenceSel";
            this.buttonSilenceSel.Size = new System.Drawing.Size(80, 23);
            this.buttonSilenceSel.TabIndex = 0;
            this.buttonSilenceSel.Text = "Silence";
            this.buttonSilenceSel.Click += new System.EventHandler(this.buttonSilenceSel_Click);
            // 
            // buttonTrimStart
            // 
            this.buttonTrimStart.Location = new System.Drawing.Point(6, 40);
            this.buttonTrimStart.Name = "buttonTrimStart";
            this.buttonTrimStart.Size = new System.Drawing.Size(80, 23);
            this.buttonTrimStart.TabIndex = 1;
            this.buttonTrimStart.Text = "Trim Start";
            this.buttonTrimStart.Click += new System.EventHandler(this.buttonTrimStart_Click);
            // 
            // buttonTrimEnd
            // 
            this.buttonTrimEnd.Location = new System.Drawing.Point(6, 64);
            this.buttonTrimEnd.Name = "buttonTrimEnd";
            this.buttonTrimEnd.Size = new System.Drawing.Size(80, 23);
            this.buttonTrimEnd.TabIndex = 2;
            this.buttonTrimEnd.Text = "Trim End";
            this.buttonTrimEnd.Click += new System.EventHandler(this.buttonTrimEnd_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.buttonFadeOutTrim);
            this.groupBox21.Location = new System.Drawing.Point(494, 3);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(112, 92);
            this.groupBox21.TabIndex = 7;
            this.groupBox21.Text = "Fade";
            // 
            // buttonFadeOutTrim
            // 
            this.buttonFadeOutTrim.Location = new System.Drawing.Point(6, 16);
            this.buttonFadeOutTrim.Name = "buttonFadeOutTrim";
            this.buttonFadeOutTrim.Size = new System.Drawing.Size(100, 23);
            this.buttonFadeOutTrim.TabIndex = 0;
            this.buttonFadeOutTrim.Text = "Fade Out Trim";
            this.buttonFadeOutTrim.Click += new System.EventHandler(this.buttonFadeOutTrim_Click);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(612, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(2, 82);
            this.label9.TabIndex = 8;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.buttonInsertFile);
            this.groupBox22.Controls.Add(this.buttonInsertSilence);
            this.groupBox22.Location = new System.Drawing.Point(618, 3);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(122, 92);
            this.groupBox22.TabIndex = 9;
            this.groupBox22.Text = "Insert";
            // 
            // buttonInsertFile
            // 
            this.buttonInsertFile.Location = new System.Drawing.Point(6, 16);
            this.buttonInsertFile.Name = "buttonInsertFile";
            this.buttonInsertFile.Size = new System.Drawing.Size(110, 23);
            this.buttonInsertFile.TabIndex = 0;
            this.buttonInsertFile.Text = "Insert File";
            this.buttonInsertFile.Click += new System.EventHandler(this.buttonInsertFile_Click);
            // 
            // buttonInsertSilence
            // 
            this.buttonInsertSilence.Location = new System.Drawing.Point(6, 40);
            this.buttonInsertSilence.Name = "buttonInsertSilence";
            this.buttonInsertSilence.Size = new System.Drawing.Size(110, 23);
            this.buttonInsertSilence.TabIndex = 1;
            this.buttonInsertSilence.Text = "Insert Silence";
            this.buttonInsertSilence.Click += new System.EventHandler(this.buttonInsertSilence_Click);
            // 
            // Effect_tabPage
            // 
            this.Effect_tabPage.Controls.Add(this.groupBox23);
            this.Effect_tabPage.Controls.Add(this.groupBox27);
            this.Effect_tabPage.Controls.Add(this.groupBox28);
            this.Effect_tabPage.Controls.Add(this.label10);
            this.Effect_tabPage.Controls.Add(this.groupBox29);
            this.Effect_tabPage.Controls.Add(this.groupBox30);
            this.Effect_tabPage.Controls.Add(this.label12);
            this.Effect_tabPage.Controls.Add(this.groupBox31);
            this.Effect_tabPage.Controls.Add(this.label13);
            this.Effect_tabPage.Controls.Add(this.groupBox32);
            this.Effect_tabPage.Controls.Add(this.groupBox33);
            this.Effect_tabPage.Controls.Add(this.groupBox34);
            this.Effect_tabPage.Controls.Add(this.label14);
            this.Effect_tabPage.Controls.Add(this.groupBox35);
            this.Effect_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Effect_tabPage.Name = "Effect_tabPage";
            this.Effect_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.Effect_tabPage.TabIndex = 3;
            this.Effect_tabPage.Text = "Effect";
            this.Effect_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.buttonAmplify1);
            this.groupBox23.Controls.Add(this.buttonNormalize1);
            this.groupBox23.Controls.Add(this.buttonCompressor);
            this.groupBox23.Location = new System.Drawing.Point(3, 3);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(92, 92);
            this.groupBox23.TabIndex = 0;
            this.groupBox23.Text = "Volume";
            // 
            // buttonAmplify1
            // 
            this.buttonAmplify1.Location = new System.Drawing.Point(6, 16);
            this.buttonAmplify1.Name = "buttonAmplify1";
            this.buttonAmplify1.Size = new System.Drawing.Size(80, 23);
            this.buttonAmplify1.TabIndex = 0;
            this.buttonAmplify1.Text = "Amplify";
            this.buttonAmplify1.Click += new System.EventHandler(this.buttonAmplify1_Click);
            // 
            // buttonNormalize1
            // 
            this.buttonNormalize1.Location = new System.Drawing.Point(6, 40);
            this.buttonNormalize1.Name = "buttonNormalize1";
            this.buttonNormalize1.Size = new System.Drawing.Size(80, 23);
            this.buttonNormalize1.TabIndex = 1;
            this.buttonNormalize1.Text = "Normalize";
            this.buttonNormalize1.Click += new System.EventHandler(this.buttonNormalize1_Click);
            // 
            // buttonCompressor
            // 
            this.buttonCompressor.Location = new System.Drawing.Point(6, 64);
            this.buttonCompressor.Name = "buttonCompressor";
            this.buttonCompressor.Size = new System.Drawing.Size(80, 23);
            this.buttonCompressor.TabIndex = 2;
            this.buttonCompressor.Text = "Compressor";
            this.buttonCompressor.Click += new System.EventHandler(this.buttonCompressor_Click);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.buttonFade1);
            this.groupBox27.Controls.Add(this.buttonFadeIn1);
            this.groupBox27.Controls.Add(this.buttonFadOut1);
            this.groupBox27.Location = new System.Drawing.Point(99, 3);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(87, 92);
            this.groupBox27.TabIndex = 1;
            this.groupBox27.Text = "Fade";
            // 
            // buttonFade1
            // 
            this.buttonFade1.Location = new System.Drawing.Point(6, 16);
            this.buttonFade1.Name = "buttonFade1";
            this.buttonFade1.Size = new System.Drawing.Size(75, 23);
            this.buttonFade1.TabIndex = 0;
            this.buttonFade1.Text = "Fade";
            this.buttonFade1.Click += new System.EventHandler(this.buttonFade1_Click);
            // 
            // buttonFadeIn1
            // 
            this.buttonFadeIn1.Location = new System.Drawing.Point(6, 40);
            this.buttonFadeIn1.Name = "buttonFadeIn1";
            this.buttonFadeIn1.Size = new System.Drawing.Size(75, 23);
            this.buttonFadeIn1.TabIndex = 1;
            this.buttonFadeIn1.Text = "Fade In";
            this.buttonFadeIn1.Click += new System.EventHandler(this.buttonFadeIn1_Click);
            // 
            // buttonFadOut1
            // 
            this.buttonFadOut1.Location = new System.Drawing.Point(6, 64);
            this.buttonFadOut1.Name = "buttonFadOut1";
            this.buttonFadOut1.Size = new System.Drawing.Size(75, 23);
            this.buttonFadOut1.TabIndex = 2;
            this.buttonFadOut1.Text = "Fade Out";
            this.buttonFadOut1.Click += new System.EventHandler(this.buttonFadeOut1_Click);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.buttonEnvelop);
            this.groupBox28.Location = new System.Drawing.Point(190, 3);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(87, 92);
            this.groupBox28.TabIndex = 2;
            this.groupBox28.Text = "Envelope";
            // 
            // buttonEnvelop
            // 
            this.buttonEnvelop.Location = new System.Drawing.Point(6, 16);
            this.buttonEnvelop.Name = "buttonEnvelop";
            this.buttonEnvelop.Size = new System.Drawing.Size(75, 23);
            this.buttonEnvelop.TabIndex = 0;
            this.buttonEnvelop.Text = "Envelope";
            this.buttonEnvelop.Click += new System.EventHandler(this.buttonEnvelop_Click);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(283, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(2, 82);
            this.label10.TabIndex = 3;
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.buttonEcho1);
            this.groupBox29.Controls.Add(this.buttonReverb);
            this.groupBox29.Controls.Add(this.buttonChorus);
            this.groupBox29.Location = new System.Drawing.Point(289, 3);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(87, 92);
            this.groupBox29.TabIndex = 4;
            this.groupBox29.Text = "Delay";
            // 
            // buttonEcho1
            // 
            this.buttonEcho1.Location = new System.Drawing.Point(6, 16);
            this.buttonEcho1.Name = "buttonEcho1";
            this.buttonEcho1.Size = new System.Drawing.Size(75, 23);
            this.buttonEcho1.TabIndex = 0;
            this.buttonEcho1.Text = "Echo";
            this.buttonEcho1.Click += new System.EventHandler(this.buttonEcho1_Click);
            // 
            // buttonReverb
            // 
            this.buttonReverb.Location = new System.Drawing.Point(6, 40);
            this.buttonReverb.Name = "buttonReverb";
            this.buttonReverb.Size = new System.Drawing.Size(75, 23);
            this.buttonReverb.TabIndex = 1;
            this.buttonReverb.Text = "Reverb";
            this.buttonReverb.Click += new System.EventHandler(this.buttonReverb_Click);
            // 
            // buttonChorus
            // 
            this.buttonChorus.Location = new System.Drawing.Point(6, 64);
            this.buttonChorus.Name = "buttonChorus";
            this.buttonChorus.Size = new System.Drawing.Size(75, 23);
            this.buttonChorus.TabIndex = 2;
            this.buttonChorus.Text = "Chorus";
            this.buttonChorus.Click += new System.EventHandler(this.buttonChorus_Click);
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.buttonVibrato);
            this.groupBox30.Controls.Add(this.buttonFlanger);
            this.groupBox30.Controls.Add(this.buttonPhaser);
            this.groupBox30.Location = new System.Drawing.Point(380, 3);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(87, 92);
            this.groupBox30.TabIndex = 5;
            this.groupBox30.Text = "Modulation";
            // 
            // buttonVibrato
            // 
            this.buttonVibrato.Location = new System.Drawing.Point(6, 16);
            this.buttonVibrato.Name = "buttonVibrato";
            this.buttonVibrato.Size = new System.Drawing.Size(75, 23);
            this.buttonVibrato.TabIndex = 0;
            this.buttonVibrato.Text = "Vibrato";
            this.buttonVibrato.Click += new System.EventHandler(this.buttonVibrato_Click);
            // 
            // buttonFlanger
            // 
            this.buttonFlanger.Location = new System.Drawing.Point(6, 40);
            this.buttonFlanger.Name = "buttonFlanger";
            this.buttonFlanger.Size = new System.Drawing.Size(75, 23);
            this.buttonFlanger.TabIndex = 1;
            this.buttonFlanger.Text = "Flanger";
            this.buttonFlanger.Click += new System.EventHandler(this.buttonFlanger_Click);
            // 
            // buttonPhaser
            // 
            this.buttonPhaser.Location = new System.Drawing.Point(6, 64);
            this.buttonPhaser.Name = "buttonPhaser";
            this.buttonPhaser.Size = new System.Drawing.Size(75, 23);
            this.buttonPhaser.TabIndex = 2;
            this.buttonPhaser.Text = "Phaser";
            this.buttonPhaser.Click += new System.EventHandler(this.buttonPhaser_Click);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(473, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(2, 82);
            this.label12.TabIndex = 6;
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.SpeedChangebutton1);
            this.groupBox31.Controls.Add(this.buttonPitchChange);
            this.groupBox31.Location = new System.Drawing.Point(479, 3);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(107, 92);
            this.groupBox31.TabIndex = 7;
            this.groupBox31.Text = "Time / Pitch";
            // 
            // SpeedChangebutton1
            // 
            this.SpeedChangebutton1.Location = new System.Drawing.Point(6, 16);
            this.SpeedChangebutton1.Name = "SpeedChangebutton1";
            this.SpeedChangebutton1.Size = new System.Drawing.Size(95, 23);
            this.SpeedChangebutton1.TabIndex = 0;
            this.SpeedChangebutton1.Text = "Speed Change";
            this.SpeedChangebutton1.Click += new System.EventHandler(this.SpeedChangebutton1_Click);
            // 
            // buttonPitchChange
            // 
            this.buttonPitchChange.Location = new System.Drawing.Point(6, 40);
            this.buttonPitchChange.Name = "buttonPitchChange";
            this.buttonPitchChange.Size = new System.Drawing.Size(95, 23);
            this.buttonPitchChange.TabIndex = 1;
            this.buttonPitchChange.Text = "Pitch Change";
            this.buttonPitchChange.Click += new System.EventHandler(this.buttonPitchChange_Click);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(592, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(2, 82);
            this.label13.TabIndex = 8;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.buttonPeakEQ);
            this.groupBox32.Controls.Add(this.buttonEqualizer);
            this.groupBox32.Controls.Add(this.buttonNotchFilter);
            this.groupBox32.Location = new System.Drawing.Point(598, 3);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(87, 92);
            this.groupBox32.TabIndex = 9;
            this.groupBox32.Text = "EQ";
            // 
            // buttonPeakEQ
            // 
            this.buttonPeakEQ.Location = new System.Drawing.Point(6, 16);
            this.buttonPeakEQ.Name = "buttonPeakEQ";
            this.buttonPeakEQ.Size = new System.Drawing.Size(75, 23);
            this.buttonPeakEQ.TabIndex = 0;
            this.buttonPeakEQ.Text = "Peak EQ";
            this.buttonPeakEQ.Click += new System.EventHandler(this.buttonPeakEQ_Click);
            // 
            // buttonEqualizer
            // 
            this.buttonEqualizer.Location = new System.Drawing.Point(6, 40);
            this.buttonEqualizer.Name = "buttonEqualizer";
            this.buttonEqualizer.Size = new System.Drawing.Size(75, 23);
            this.buttonEqualizer.TabIndex = 1;
            this.buttonEqualizer.Text = "Equalizer";
            this.buttonEqualizer.Click += new System.EventHandler(this.buttonEqualizer_Click);
            // 
            // buttonNotchFilter
            // 
            this.buttonNotchFilter.Location = new System.Drawing.Point(6, 64);
            this.buttonNotchFilter.Name = "buttonNotchFilter";
            this.buttonNotchFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonNotchFilter.TabIndex = 2;
            this.buttonNotchFilter.Text = "Notch";
            this.buttonNotchFilter.Click += new System.EventHandler(this.buttonNotchFilter_Click);
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.buttonBandPassFilter);
            this.groupBox33.Controls.Add(this.buttonLowPassFilter);
            this.groupBox33.Controls.Add(this.buttonHighPassFilter);
            this.groupBox33.Location = new System.Drawing.Point(689, 3);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(87, 92);
            this.groupBox33.TabIndex = 10;
            this.groupBox33.Text = "Filter";
            // 
            // buttonBandPassFilter
            // 
            this.buttonBandPassFilter.Location = new System.Drawing.Point(6, 16);
            this.buttonBandPassFilter.Name = "buttonBandPassFilter";
            this.buttonBandPassFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonBandPassFilter.TabIndex = 0;
            this.buttonBandPassFilter.Text = "Band-Pass";
            this.buttonBandPassFilter.Click += new System.EventHandler(this.buttonBandPassFilter_Click);
            // 
            // buttonLowPassFilter
            // 
            this.buttonLowPassFilter.Location = new System.Drawing.Point(6, 40);
            this.buttonLowPassFilter.Name = "buttonLowPassFilter";
            this.buttonLowPassFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonLowPassFilter.TabIndex = 1;
            this.buttonLowPassFilter.Text = "Low-Pass";
            this.buttonLowPassFilter.Click += new System.EventHandler(this.buttonLowPassFilter_Click);
            // 
            // buttonHighPassFilter
            // 
            this.buttonHighPassFilter.Location = new System.Drawing.Point(6, 64);
            this.buttonHighPassFilter.Name = "buttonHighPassFilter";
            this.buttonHighPassFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonHighPassFilter.TabIndex = 2;
            this.buttonHighPassFilter.Text = "High-Pass";
            this.buttonHighPassFilter.Click += new System.EventHandler(this.buttonHighPassFilter_Click);
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.buttonLowShelfFilter);
            this.groupBox34.Controls.Add(this.buttonHighShelfFilter);
            this.groupBox34.Location = new System.Drawing.Point(780, 3);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(92, 92);
            this.groupBox34.TabIndex = 11;
            this.groupBox34.Text = "Shelf";
            // 
            // buttonLowShelfFilter
            // 
            this.buttonLowShelfFilter.Location = new System.Drawing.Point(6, 16);
            this.buttonLowShelfFilter.Name = "buttonLowShelfFilter";
            this.buttonLowShelfFilter.Size = new System.Drawing.Size(80, 23);
            this.buttonLowShelfFilter.TabIndex = 0;
            this.buttonLowShelfFilter.Text = "Low Shelf";
            this.buttonLowShelfFilter.Click += new System.EventHandler(this.buttonLowShelfFilter_Click);
            // 
            // buttonHighShelfFilter
            // 
            this.buttonHighShelfFilter.Location = new System.Drawing.Point(6, 40);
            this.buttonHighShelfFilter.Name = "buttonHighShelfFilter";
            this.buttonHighShelfFilter.Size = new System.Drawing.Size(80, 23);
            this.buttonHighShelfFilter.TabIndex = 1;
            this.buttonHighShelfFilter.Text = "High Shelf";
            this.buttonHighShelfFilter.Click += new System.EventHandler(this.buttonHighShelfFilter_Click);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(878, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(2, 82);
            this.label14.TabIndex = 12;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.buttonMixStereoChannels);
            this.groupBox35.Controls.Add(this.buttonInvert);
            this.groupBox35.Controls.Add(this.buttonReverse);
            this.groupBox35.Location = new System.Drawing.Point(884, 3);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(112, 92);
            this.groupBox35.TabIndex = 13;
            this.groupBox35.Text = "Channel";
            // 
            // buttonMixStereoChannels
            // 
            this.buttonMixStereoChannels.Location = new System.Drawing.Point(6, 16);
            this.buttonMixStereoChannels.Name = "buttonMixStereoChannels";
            this.buttonMixStereoChannels.Size = new System.Drawing.Size(100, 23);
            this.buttonMixStereoChannels.TabIndex = 0;
            this.buttonMixStereoChannels.Text = "Channel Mixer";
            this.buttonMixStereoChannels.Click += new System.EventHandler(this.buttonMixStereoChannels_Click);
            // 
            // buttonInvert
            // 
            this.buttonInvert.Location = new System.Drawing.Point(6, 40);
            this.buttonInvert.Name = "buttonInvert";
            this.buttonInvert.Size = new System.Drawing.Size(100, 23);
            this.buttonInvert.TabIndex = 1;
            this.buttonInvert.Text = "Invert";
            this.buttonInvert.Click += new System.EventHandler(this.buttonInvert_Click);
            // 
            // buttonReverse
            // 
            this.buttonReverse.Location = new System.Drawing.Point(6, 64);
            this.buttonReverse.Name = "buttonReverse";
            this.buttonReverse.Size = new System.Drawing.Size(100, 23);
            this.buttonReverse.TabIndex = 2;
            this.buttonReverse.Text = "Reverse";
            this.buttonReverse.Click += new System.EventHandler(this.buttonReverse_Click);
            // 
            // NoiseReduction_tabPage
            // 
            this.NoiseReduction_tabPage.Controls.Add(this.groupBox36);
            this.NoiseReduction_tabPage.Controls.Add(this.label15);
            this.NoiseReduction_tabPage.Controls.Add(this.groupBox37);
            this.NoiseReduction_tabPage.Location = new System.Drawing.Point(4, 22);
            this.NoiseReduction_tabPage.Name = "NoiseReduction_tabPage";
            this.NoiseReduction_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.NoiseReduction_tabPage.TabIndex = 4;
            this.NoiseReduction_tabPage.Text = "Noise Reduction";
            this.NoiseReduction_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.buttonNoiseReduction1);
            this.groupBox36.Location = new System.Drawing.Point(3, 3);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(127, 92);
            this.groupBox36.TabIndex = 0;
            this.groupBox36.Text = "Noise";
            // 
            // buttonNoiseReduction1
            // 
            this.buttonNoiseReduction1.Location = new System.Drawing.Point(6, 16);
            this.buttonNoiseReduction1.Name = "buttonNoiseReduction1";
            this.buttonNoiseReduction1.Size = new System.Drawing.Size(115, 23);
            this.buttonNoiseReduction1.TabIndex = 0;
            this.buttonNoiseReduction1.Text = "Noise Reduction";
            this.buttonNoiseReduction1.Click += new System.EventHandler(this.buttonNoiseReduction1_Click);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(136, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(2, 82);
            this.label15.TabIndex = 1;
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.buttonBreathNoiseReduction);
            this.groupBox37.Location = new System.Drawing.Point(142, 3);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(172, 92);
            this.groupBox37.TabIndex = 2;
            this.groupBox37.Text = "Breath";
            // 
            // buttonBreathNoiseReduction
            // 
            this.buttonBreathNoiseReduction.Location = new System.Drawing.Point(6, 16);
            this.buttonBreathNoiseReduction.Name = "buttonBreathNoiseReduction";
            this.buttonBreathNoiseReduction.Size = new System.Drawing.Size(160, 23);
            this.buttonBreathNoiseReduction.TabIndex = 0;
            this.buttonBreathNoiseReduction.Text = "Breath Noise Reduction";
            this.buttonBreathNoiseReduction.Click += new System.EventHandler(this.buttonBreathNoiseReduction_Click);
            // 
            // Options_tabPage
            // 
            this.Options_tabPage.Controls.Add(this.groupBox38);
            this.Options_tabPage.Controls.Add(this.label16);
            this.Options_tabPage.Controls.Add(this.groupBox42);
            this.Options_tabPage.Controls.Add(this.label17);
            this.Options_tabPage.Controls.Add(this.groupBox46);
            this.Options_tabPage.Controls.Add(this.label18);
            this.Options_tabPage.Controls.Add(this.groupBox43);
            this.Options_tabPage.Controls.Add(this.groupBox39);
            this.Options_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Options_tabPage.Name = "Options_tabPage";
            this.Options_tabPage.Size = new System.Drawing.Size(1076, 98);
            this.Options_tabPage.TabIndex = 5;
            this.Options_tabPage.Text = "Options";
            this.Options_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.buttonWaveMode);
            this.groupBox38.Controls.Add(this.buttonSpectralMode);
            this.groupBox38.Location = new System.Drawing.Point(3, 3);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(87, 92);
            this.groupBox38.TabIndex = 0;
            this.groupBox38.Text = "View";
            // 
            // buttonWaveMode
            // 
            this.buttonWaveMode.Location = new System.Drawing.Point(6, 16);
            this.buttonWaveMode.Name = "buttonWaveMode";
            this.buttonWaveMode.Size = new System.Drawing.Size(75, 23);
            this.buttonWaveMode.TabIndex = 0;
            this.buttonWaveMode.Text = "Waveform";
            this.buttonWaveMode.Click += new System.EventHandler(this.buttonWaveMode_Click);
            // 
            // buttonSpectralMode
            // 
            this.buttonSpectralMode.Location = new System.Drawing.Point(6, 40);
            this.buttonSpectralMode.Name = "buttonSpectralMode";
            this.buttonSpectralMode.Size = new System.Drawing.Size(75, 23);
            this.buttonSpectralMode.TabIndex = 1;
            this.buttonSpectralMode.Text = "Spectral";
            this.buttonSpectralMode.Click += new System.EventHandler(this.buttonSpectralMode_Click);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(96, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(2, 82);
            this.label16.TabIndex = 1;
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.buttonVerticalScale);
            this.groupBox42.Controls.Add(this.buttonHorizontalScale);
            this.groupBox42.Location = new System.Drawing.Point(102, 3);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(132, 92);
            this.groupBox42.TabIndex = 2;
            this.groupBox42.Text = "Scale";
            // 
            // buttonVerticalScale
            // 
            this.buttonVerticalScale.Location = new System.Drawing.Point(6, 16);
            this.buttonVerticalScale.Name = "buttonVerticalScale";
            this.buttonVerticalScale.Size = new System.Drawing.Size(120, 23);
            this.buttonVerticalScale.TabIndex = 0;
            this.buttonVerticalScale.Text = "Vertical Scale";
            this.buttonVerticalScale.Click += new System.EventHandler(this.buttonVerticalScale_Click);
            // 
            // buttonHorizontalScale
            // 
            this.buttonHorizontalScale.Location = new System.Drawing.Point(6, 40);
            this.buttonHorizontalScale.Name = "buttonHorizontalScale";
            this.buttonHorizontalScale.Size = new System.Drawing.Size(120, 23);
            this.buttonHorizontalScale.TabIndex = 1;
            this.buttonHorizontalScale.Text = "Horizontal Scale";
            this.buttonHorizontalScale.Click += new System.EventHandler(this.buttonHorizontalScale_Click);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(240, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(2, 82);
            this.label17.TabIndex = 3;
            // 
            // groupBox46
            // 
            this.groupBox46.Controls.Add(this.buttonLeftChannal);
            this.groupBox46.Controls.Add(this.buttonRightChannal);
            this.groupBox46.Controls.Add(this.buttonBothChannal);
            this.groupBox46.Location = new System.Drawing.Point(246, 3);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(87, 92);
            this.groupBox46.TabIndex = 4;
            this.groupBox46.Text = "Channel";
            // 
            // buttonLeftChannal
            // 
            this.buttonLeftChannal.Location = new System.Drawing.Point(6, 16);
            this.buttonLeftChannal.Name = "buttonLeftChannal";
            this.buttonLeftChannal.Size = new System.Drawing.Size(75, 23);
            this.buttonLeftChannal.TabIndex = 0;
            this.buttonLeftChannal.Text = "Left";
            this.buttonLeftChannal.Click += new System.EventHandler(this.buttonLeftChannal_Click);
            // 
            // buttonRightChannal
            // 
            this.buttonRightChannal.Location = new System.Drawing.Point(6, 40);
            this.buttonRightChannal.Name = "buttonRightChannal";
            this.buttonRightChannal.Size = new System.Drawing.Size(75, 23);
            this.buttonRightChannal.TabIndex = 1;
            this.buttonRightChannal.Text = "Right";
            this.buttonRightChannal.Click += new System.EventHandler(this.buttonRightChannal_Click);
            // 
            // buttonBothChannal
            // 
            this.buttonBothChannal.Location = new System.Drawing.Point(6, 64);
            this.buttonBothChannal.Name = "buttonBothChannal";
            this.buttonBothChannal.Size = new System.Drawing.Size(75, 23);
            this.buttonBothChannal.TabIndex = 2;
            this.buttonBothChannal.Text = "Both";
            this.buttonBothChannal.Click += new System.EventHandler(this.buttonBothChannal_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Location = new System.Drawing.Point(339, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(2, 82);
            this.label18.TabIndex = 5;
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.buttonWindowsMixer);
            this.groupBox43.Location = new System.Drawing.Point(345, 3);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(112, 92);
            this.groupBox43.TabIndex = 6;
            this.groupBox43.Text = "Mixer";
            // 
            // buttonWindowsMixer
            // 
            this.buttonWindowsMixer.Location = new System.Drawing.Point(6, 16);
            this.buttonWindowsMixer.Name = "buttonWindowsMixer";
            this.buttonWindowsMixer.Size = new System.Drawing.Size(100, 23);
            this.buttonWindowsMixer.TabIndex = 0;
            this.buttonWindowsMixer.Text = "Windows Mixer";
            this.buttonWindowsMixer.Click += new System.EventHandler(this.buttonWindowsMixer_Click);
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.buttonWelcomeWindow);
            this.groupBox39.Location = new System.Drawing.Point(461, 3);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(122, 92);
            this.groupBox39.TabIndex = 7;
            this.groupBox39.Text = "Welcome";
            // 
            // buttonWelcomeWindow
            // 
            this.buttonWelcomeWindow.Location = new System.Drawing.Point(6, 16);
            this.buttonWelcomeWindow.Name = "buttonWelcomeWindow";
            this.buttonWelcomeWindow.Size = new System.Drawing.Size(110, 23);
            this.buttonWelcomeWindow.TabIndex = 0;
            this.buttonWelcomeWindow.Text = "Welcome Window";
            this.buttonWelcomeWindow.Click += new System.EventHandler(this.buttonWelcomeWindow_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_Midlle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 124);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1084, 536);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel_Midlle
            // 
            this.tableLayoutPanel_Midlle.ColumnCount = 2;
            this.tableLayoutPanel_Midlle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel_Midlle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Midlle.Controls.Add(this.tabControl2, 0, 0);
            this.tableLayoutPanel_Midlle.Controls.Add(this.splitContainer1, 1, 0);
            this.tableLayoutPanel_Midlle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Midlle.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Midlle.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Midlle.Name = "tableLayoutPanel_Midlle";
            this.tableLayoutPanel_Midlle.RowCount = 1;
            this.tableLayoutPanel_Midlle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Midlle.Size = new System.Drawing.Size(1084, 484);
            this.tableLayoutPanel_Midlle.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(194, 478);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(186, 452);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Effects";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode10,
            treeNode19,
            treeNode24,
            treeNode27,
            treeNode33,
            treeNode36});
            this.treeView1.Size = new System.Drawing.Size(186, 452);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(203, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.waveForm);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.spectrumAnalyzer);
            this.splitContainer1.Size = new System.Drawing.Size(878, 478);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.TabIndex = 1;
            // 
            // waveForm
            // 
            this.waveForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveForm.Location = new System.Drawing.Point(0, 0);
            this.waveForm.Name = "waveForm";
            this.waveForm.Size = new System.Drawing.Size(878, 320);
            this.waveForm.TabIndex = 0;
            this.waveForm.Load += new System.EventHandler(this.waveForm_Load);
            // 
            // spectrumAnalyzer
            // 
            this.spectrumAnalyzer.BarCount = 128;
            this.spectrumAnalyzer.DispRuler = true;
            this.spectrumAnalyzer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spectrumAnalyzer.HorizontalGap = 0;
            this.spectrumAnalyzer.Location = new System.Drawing.Point(0, 0);
            this.spectrumAnalyzer.Name = "spectrumAnalyzer";
            this.spectrumAnalyzer.SampleRate = 44100;
            this.spectrumAnalyzer.Size = new System.Drawing.Size(878, 154);
            this.spectrumAnalyzer.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel2.Controls.Add(this.Button_panel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CurrentTime_Panel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 484);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1084, 52);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // Button_panel
            // 
            this.Button_panel.Controls.Add(this.buttonMoveStartFile);
            this.Button_panel.Controls.Add(this.buttonPlay);
            this.Button_panel.Controls.Add(this.buttonRepeatPlay);
            this.Button_panel.Controls.Add(this.buttonPause);
            this.Button_panel.Controls.Add(this.buttonStopPlayback);
            this.Button_panel.Controls.Add(this.buttonMoveToEnd);
            this.Button_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button_panel.Location = new System.Drawing.Point(3, 3);
            this.Button_panel.Name = "Button_panel";
            this.Button_panel.Size = new System.Drawing.Size(362, 46);
            this.Button_panel.TabIndex = 0;
            // 
            // buttonMoveStartFile
            // 
            this.buttonMoveStartFile.Location = new System.Drawing.Point(3, 3);
            this.buttonMoveStartFile.Name = "buttonMoveStartFile";
            this.buttonMoveStartFile.Size = new System.Drawing.Size(58, 40);
            this.buttonMoveStartFile.TabIndex = 0;
            this.buttonMoveStartFile.Text = "To Start";
            this.buttonMoveStartFile.Click += new System.EventHandler(this.buttonMoveStartFile_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Location = new System.Drawing.Point(63, 3);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(58, 40);
            this.buttonPlay.TabIndex = 1;
            this.buttonPlay.Text = "Play";
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonRepeatPlay
            // 
            this.buttonRepeatPlay.Location = new System.Drawing.Point(123, 3);
            this.buttonRepeatPlay.Name = "buttonRepeatPlay";
            this.buttonRepeatPlay.Size = new System.Drawing.Size(58, 40);
            this.buttonRepeatPlay.TabIndex = 2;
            this.buttonRepeatPlay.Text = "Repeat";
            this.buttonRepeatPlay.Click += new System.EventHandler(this.buttonRepeatPlay_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(183, 3);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(58, 40);
            this.buttonPause.TabIndex = 3;
            this.buttonPause.Text = "Pause";
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonStopPlayback
            // 
            this.buttonStopPlayback.Location = new System.Drawing.Point(243, 3);
            this.buttonStopPlayback.Name = "buttonStopPlayback";
            this.buttonStopPlayback.Size = new System.Drawing.Size(58, 40);
            this.buttonStopPlayback.TabIndex = 4;
            this.buttonStopPlayback.Text = "Stop";
            this.buttonStopPlayback.Click += new System.EventHandler(this.buttonStopPlayback_Click);
            // 
            // buttonMoveToEnd
            // 
            this.buttonMoveToEnd.Location = new System.Drawing.Point(303, 3);
            this.buttonMoveToEnd.Name = "buttonMoveToEnd";
            this.buttonMoveToEnd.Size = new System.Drawing.Size(58, 40);
            this.buttonMoveToEnd.TabIndex = 5;
            this.buttonMoveToEnd.Text = "To End";
            this.buttonMoveToEnd.Click += new System.EventHandler(this.buttonMoveToEnd_Click);
            // 
            // CurrentTime_Panel
            // 
            this.CurrentTime_Panel.Controls.Add(this.timeCurrent);
            this.CurrentTime_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentTime_Panel.Location = new System.Drawing.Point(371, 3);
            this.CurrentTime_Panel.Name = "CurrentTime_Panel";
            this.CurrentTime_Panel.Size = new System.Drawing.Size(254, 46);
            this.CurrentTime_Panel.TabIndex = 1;
            // 
            // timeCurrent
            // 
            this.timeCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeCurrent.Location = new System.Drawing.Point(0, 0);
            this.timeCurrent.Name = "timeCurrent";
            this.timeCurrent.Size = new System.Drawing.Size(254, 46);
            this.timeCurrent.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.timeInfoSelection);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(631, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 46);
            this.panel1.TabIndex = 2;
            // 
            // timeInfoSelection
            // 
            this.timeInfoSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeInfoSelection.Location = new System.Drawing.Point(0, 0);
            this.timeInfoSelection.Name = "timeInfoSelection";
            this.timeInfoSelection.Size = new System.Drawing.Size(340, 46);
            this.timeInfoSelection.TabIndex = 0;
            this.timeInfoSelection.Load += new System.EventHandler(this.timeInfoSelection_Load);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(977, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(102, 46);
            this.panel2.TabIndex = 3;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(3, 16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(89, 13);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.Text = "Visit our website";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSaveFile,
            this.toolStripMenuItemSaveFileAs,
            this.toolStripMenuItemSaveSelectionAs});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            this.contextMenuStripSave.Size = new System.Drawing.Size(211, 70);
            this.contextMenuStripSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStripSave_MouseClick);
            // 
            // toolStripMenuItemSaveFile
            // 
            this.toolStripMenuItemSaveFile.Name = "toolStripMenuItemSaveFile";
            this.toolStripMenuItemSaveFile.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSaveFile.Text = "Save File";
            this.toolStripMenuItemSaveFile.Click += new System.EventHandler(this.toolStripMenuItemSaveFile_Click);
            // 
            // toolStripMenuItemSaveFileAs
            // 
            this.toolStripMenuItemSaveFileAs.Name = "toolStripMenuItemSaveFileAs";
            this.toolStripMenuItemSaveFileAs.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSaveFileAs.Text = "Save File As...";
            this.toolStripMenuItemSaveFileAs.Click += new System.EventHandler(this.toolStripMenuItemSaveFileAs_Click);
            // 
            // toolStripMenuItemSaveSelectionAs
            // 
            this.toolStripMenuItemSaveSelectionAs.Name = "toolStripMenuItemSaveSelectionAs";
            this.toolStripMenuItemSaveSelectionAs.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSaveSelectionAs.Text = "Save Selection As...";
            this.toolStripMenuItemSaveSelectionAs.Click += new System.EventHandler(this.toolStripMenuItemSaveSelectionAs_Click);
            // 
            // contextMenuStripSelect
            // 
            this.contextMenuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectToStart,
            this.toolStripMenuItemSelectToEnd,
            this.toolStripMenuItemSelectSpecifiedTime,
            this.toolStripMenuItemSelectAll});
            this.contextMenuStripSelect.Name = "contextMenuStripSelect";
            this.contextMenuStripSelect.Size = new System.Drawing.Size(211, 92);
            // 
            // toolStripMenuItemSelectToStart
            // 
            this.toolStripMenuItemSelectToStart.Name = "toolStripMenuItemSelectToStart";
            this.toolStripMenuItemSelectToStart.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSelectToStart.Text = "Select to Start";
            this.toolStripMenuItemSelectToStart.Click += new System.EventHandler(this.toolStripMenuItemSelectToStart_Click);
            // 
            // toolStripMenuItemSelectToEnd
            // 
            this.toolStripMenuItemSelectToEnd.Name = "toolStripMenuItemSelectToEnd";
            this.toolStripMenuItemSelectToEnd.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSelectToEnd.Text = "Select to End";
            this.toolStripMenuItemSelectToEnd.Click += new System.EventHandler(this.toolStripMenuItemSelectToEnd_Click);
            // 
            // toolStripMenuItemSelectSpecifiedTime
            // 
            this.toolStripMenuItemSelectSpecifiedTime.Name = "toolStripMenuItemSelectSpecifiedTime";
            this.toolStripMenuItemSelectSpecifiedTime.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSelectSpecifiedTime.Text = "Select Specified Time...";
            this.toolStripMenuItemSelectSpecifiedTime.Click += new System.EventHandler(this.toolStripMenuItemSelectSpecifiedTime_Click);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemSelectAll.Text = "Select All";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // contextMenuStripView
            // 
            this.contextMenuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCommandBar,
            this.toolStripMenuItemWorkplaceBlackWhiteStyle,
            this.toolStripMenuItemFrequencyAnalisis,
            this.toolStripMenuItemOpenBookmarkList,
            this.toolStripMenuItemOpenRegionList});
            this.contextMenuStripView.Name = "contextMenuStripView";
            this.contextMenuStripView.Size = new System.Drawing.Size(211, 114);
            // 
            // toolStripMenuItemCommandBar
            // 
            this.toolStripMenuItemCommandBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowCommadBar,
            this.toolStripMenuItemOntheLeft,
            this.toolStripMenuItemOntheRight});
            this.toolStripMenuItemCommandBar.Name = "toolStripMenuItemCommandBar";
            this.toolStripMenuItemCommandBar.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemCommandBar.Text = "Command Bar";
            // 
            // toolStripMenuItemShowCommadBar
            // 
            this.toolStripMenuItemShowCommadBar.Name = "toolStripMenuItemShowCommadBar";
            this.toolStripMenuItemShowCommadBar.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemShowCommadBar.Text = "Show Command Bar";
            // 
            // toolStripMenuItemOntheLeft
            // 
            this.toolStripMenuItemOntheLeft.Name = "toolStripMenuItemOntheLeft";
            this.toolStripMenuItemOntheLeft.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemOntheLeft.Text = "On the Left";
            // 
            // toolStripMenuItemOntheRight
            // 
            this.toolStripMenuItemOntheRight.Name = "toolStripMenuItemOntheRight";
            this.toolStripMenuItemOntheRight.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemOntheRight.Text = "On the Right";
            // 
            // toolStripMenuItemWorkplaceBlackWhiteStyle
            // 
            this.toolStripMenuItemWorkplaceBlackWhiteStyle.Name = "toolStripMenuItemWorkplaceBlackWhiteStyle";
            this.toolStripMenuItemWorkplaceBlackWhiteStyle.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemWorkplaceBlackWhiteStyle.Text = "Black and White Style";
            // 
            // toolStripMenuItemFrequencyAnalisis
            // 
            this.toolStripMenuItemFrequencyAnalisis.Name = "toolStripMenuItemFrequencyAnalisis";
            this.toolStripMenuItemFrequencyAnalisis.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemFrequencyAnalisis.Text = "Frequency Analysis";
            this.toolStripMenuItemFrequencyAnalisis.Click += new System.EventHandler(this.buttonFrequecyAnalysis_Click);
            // 
            // toolStripMenuItemOpenBookmarkList
            // 
            this.toolStripMenuItemOpenBookmarkList.Name = "toolStripMenuItemOpenBookmarkList";
            this.toolStripMenuItemOpenBookmarkList.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemOpenBookmarkList.Text = "Open Bookmark List";
            this.toolStripMenuItemOpenBookmarkList.Click += new System.EventHandler(this.buttonOpenBookmarkList_Click);
            // 
            // toolStripMenuItemOpenRegionList
            // 
            this.toolStripMenuItemOpenRegionList.Name = "toolStripMenuItemOpenRegionList";
            this.toolStripMenuItemOpenRegionList.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItemOpenRegionList.Text = "Open Region List";
            // 
            // contextMenuStripHorizontalScale
            // 
            this.contextMenuStripHorizontalScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHorizontalDecimal,
            this.menuItemHorizontalSample,
            this.menuItemHorizontalVisible});
            this.contextMenuStripHorizontalScale.Name = "contextMenuStripHorizontalScale";
            this.contextMenuStripHorizontalScale.Size = new System.Drawing.Size(211, 70);
            // 
            // menuItemHorizontalDecimal
            // 
            this.menuItemHorizontalDecimal.Checked = true;
            this.menuItemHorizontalDecimal.Name = "menuItemHorizontalDecimal";
            this.menuItemHorizontalDecimal.Size = new System.Drawing.Size(210, 22);
            this.menuItemHorizontalDecimal.Text = "Decimal";
            this.menuItemHorizontalDecimal.Click += new System.EventHandler(this.toolStripMenuItemDecimal_Click);
            // 
            // menuItemHorizontalSample
            // 
            this.menuItemHorizontalSample.Name = "menuItemHorizontalSample";
            this.menuItemHorizontalSample.Size = new System.Drawing.Size(210, 22);
            this.menuItemHorizontalSample.Text = "Samples";
            this.menuItemHorizontalSample.Click += new System.EventHandler(this.toolStripMenuItemSample_Click);
            // 
            // menuItemHorizontalVisible
            // 
            this.menuItemHorizontalVisible.Checked = true;
            this.menuItemHorizontalVisible.Name = "menuItemHorizontalVisible";
            this.menuItemHorizontalVisible.Size = new System.Drawing.Size(210, 22);
            this.menuItemHorizontalVisible.Text = "Visible";
            this.menuItemHorizontalVisible.Click += new System.EventHandler(this.toolStripMenuItemVisible_Click);
            // 
            // contextMenuStripVerticalScale
            // 
            this.contextMenuStripVerticalScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemVerticalSampleValues,
            this.menuItemVerticalDecibelValues,
            this.menuItemVerticalVisible});
            this.contextMenuStripVerticalScale.Name = "contextMenuStripVerticalScale";
            this.contextMenuStripVerticalScale.Size = new System.Drawing.Size(211, 70);
            // 
            // menuItemVerticalSampleValues
            // 
            this.menuItemVerticalSampleValues.Checked = true;
            this.menuItemVerticalSampleValues.Name = "menuItemVerticalSampleValues";
            this.menuItemVerticalSampleValues.Size = new System.Drawing.Size(210, 22);
            this.menuItemVerticalSampleValues.Text = "Sample Values";
            this.menuItemVerticalSampleValues.Click += new System.EventHandler(this.toolStripMenuItemSampleValues_Click);
            // 
            // menuItemVerticalDecibelValues
            // 
            this.menuItemVerticalDecibelValues.Name = "menuItemVerticalDecibelValues";
            this.menuItemVerticalDecibelValues.Size = new System.Drawing.Size(210, 22);
            this.menuItemVerticalDecibelValues.Text = "Decibel Values";
            this.menuItemVerticalDecibelValues.Click += new System.EventHandler(this.toolStripMenuItemDecibelValues_Click);
            // 
            // menuItemVerticalVisible
            // 
            this.menuItemVerticalVisible.Checked = true;
            this.menuItemVerticalVisible.Name = "menuItemVerticalVisible";
            this.menuItemVerticalVisible.Size = new System.Drawing.Size(210, 22);
            this.menuItemVerticalVisible.Text = "Visible";
            this.menuItemVerticalVisible.Click += new System.EventHandler(this.toolStripMenuItemVisible1_Click);
            // 
            // contextMenuInsertFile
            // 
            this.contextMenuInsertFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertFileMenu_Begin,
            this.InsertFileMenu_Current,
            this.InsertFileMenu_End});
            this.contextMenuInsertFile.Name = "contextMenuInsertFile";
            this.contextMenuInsertFile.Size = new System.Drawing.Size(211, 70);
            // 
            // InsertFileMenu_Begin
            // 
            this.InsertFileMenu_Begin.Name = "InsertFileMenu_Begin";
            this.InsertFileMenu_Begin.Size = new System.Drawing.Size(210, 22);
            this.InsertFileMenu_Begin.Text = "At the Beginning";
            this.InsertFileMenu_Begin.Click += new System.EventHandler(this.InsertFileMenu_Begin_Click);
            // 
            // InsertFileMenu_Current
            // 
            this.InsertFileMenu_Current.Name = "InsertFileMenu_Current";
            this.InsertFileMenu_Current.Size = new System.Drawing.Size(210, 22);
            this.InsertFileMenu_Current.Text = "At the Current Position";
            this.InsertFileMenu_Current.Click += new System.EventHandler(this.InsertFileMenu_Current_Click);
            // 
            // InsertFileMenu_End
            // 
            this.InsertFileMenu_End.Name = "InsertFileMenu_End";
            this.InsertFileMenu_End.Size = new System.Drawing.Size(210, 22);
            this.InsertFileMenu_End.Text = "At the End";
            this.InsertFileMenu_End.Click += new System.EventHandler(this.InsertFileMenu_End_Click);
            // 
            // contextMenuInsertSilence
            // 
            this.contextMenuInsertSilence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertSilenceMenu_Begin,
            this.InsertSilenceMenu_Current,
            this.InsertSilenceMenu_End});
            this.contextMenuInsertSilence.Name = "contextMenuInsertSilence";
            this.contextMenuInsertSilence.Size = new System.Drawing.Size(211, 70);
            // 
            // InsertSilenceMenu_Begin
            // 
            this.InsertSilenceMenu_Begin.Name = "InsertSilenceMenu_Begin";
            this.InsertSilenceMenu_Begin.Size = new System.Drawing.Size(210, 22);
            this.InsertSilenceMenu_Begin.Text = "At the Beginning";
            this.InsertSilenceMenu_Begin.Click += new System.EventHandler(this.InsertSilenceMenu_Begin_Click);
            // 
            // InsertSilenceMenu_Current
            // 
            this.InsertSilenceMenu_Current.Name = "InsertSilenceMenu_Current";
            this.InsertSilenceMenu_Current.Size = new System.Drawing.Size(210, 22);
            this.InsertSilenceMenu_Current.Text = "At the Current Position";
            this.InsertSilenceMenu_Current.Click += new System.EventHandler(this.InsertSilenceMenu_Current_Click);
            // 
            // InsertSilenceMenu_End
            // 
            this.InsertSilenceMenu_End.Name = "InsertSilenceMenu_End";
            this.InsertSilenceMenu_End.Size = new System.Drawing.Size(210, 22);
            this.InsertSilenceMenu_End.Text = "At the End";
            this.InsertSilenceMenu_End.Click += new System.EventHandler(this.InsertSilenceMenu_End_Click);
            // 
            // MP3AudioEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 660);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tabHelp);
            this.KeyPreview = true;
            this.Name = "MP3AudioEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Free Audio Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MP3AudioEditor_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortCutKey);
            this.tabHelp.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel_Midlle.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.Button_panel.ResumeLayout(false);
            this.CurrentTime_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStripSave.ResumeLayout(false);
            this.contextMenuStripSelect.ResumeLayout(false);
            this.contextMenuStripView.ResumeLayout(false);
            this.contextMenuStripHorizontalScale.ResumeLayout(false);
            this.contextMenuStripVerticalScale.ResumeLayout(false);
            this.contextMenuInsertFile.ResumeLayout(false);
            this.contextMenuInsertSilence.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
