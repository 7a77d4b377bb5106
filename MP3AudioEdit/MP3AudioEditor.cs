/*
 * Main window of an audio editor that keeps its command buttons, title and time displays in step
 * with the shared PlayEngine.Instance and the ADSPExAPI audio library. The constructor may show a
 * welcome window, builds the controls, disables commands needing audio, registers the waveform and
 * spectrum views with the engine and subscribes to its PropertyChanged event. Main_PropertyChanged
 * routes engine property names to the selection-driven buttons, title, play buttons and time
 * displays. Each effect handler returns early on a too-short channel, stops playback, runs one
 * Effect method, then calls CheckUndoRedo to refresh save, undo and redo state and the title.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using WindowsFormsSoundControlLibrary;

namespace MP3AudioEdit
{
    public partial class MP3AudioEditor : Form
    {
        /// <summary>
        /// Length of the bPreOption flag array, which the constructor allocates with this many
        /// entries.
        /// </summary>
        private const int MaxOptions = 90;
        private int m_nNewSampleRate; 
        private bool m_bNewStereo;  
        /// <summary>
        /// Repeat-play flag. The constructor sets it to false before its first CheckPlayOption
        /// call.
        /// </summary>
        private bool bRepeatPlay;
        /// <summary>
        /// Backing field for RealUndoNum. The constructor writes it directly, not through the
        /// property, so startup never touches the engine's Saved flag.
        /// </summary>
        private int nRealUndo;
        /// <summary>
        /// Flag array of MaxOptions entries, created at the end of the constructor with every entry
        /// false.
        /// </summary>
        private bool[] bPreOption;

        private IContainer components;
        private TabControl tabHelp;
        private TabPage Home_tabPage;
        private TabPage File_tabPage;
        private TabPage Edit_tabPage;
        private TabPage Effect_tabPage;
        private TabPage NoiseReduction_tabPage;
        private TabPage Options_tabPage;
        private Button buttonImportfromVideo;
        private Label label1;
        private GroupBox groupBox2;
        private Button buttonSelectAll;
        private Button buttonCopy;
        private Button buttonCut;
        private Button buttonPaste;
        private Button buttonSave;
        private GroupBox groupBox3;
        private Button buttonDelete;
        private Label label2;
        private Button buttonMixFile;
        private Button buttonCrop;
        private Label label3;
        private Button buttonRedo;
        private Button buttonUndo;
        private GroupBox groupBox4;
        private Button buttonFade;
        private Button buttonSpeedChange;
        private Button buttonNoiseReduction;
        private Button buttonAmplify;
        private Button buttonSelect;
        private Button buttonNormalize;
        private Button buttonEcho;
        private Label label4;
        private GroupBox groupBox5;
        private Button buttonNewRecord1;
        private Button buttonNewFile1;
        private Button buttonSave1;
        private Button buttonOpen1;
        private Button buttonCloseFile;
        private Button buttonResample;
        private Button buttonEditID3Tags;
        private Label label6;
        private Label label7;
        private Button buttonTextToSpeech;
        private Button buttonFrequecyAnalisis;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Label label8;
        private Button buttonCut1;
        private Button buttonCrop1;
        private Button buttonPasteMix;
        private Button buttonPaste1;
        private Button buttonUndo1;
        private Button buttonDelete1;
        private Button buttonCopy1;
        private Button buttonCopytoNew;
        private Button buttonRepeat1;
        private Button buttonRedo1;
        private Button buttonTrimEnd;
        private Button buttonTrimStart;
        private Button buttonSilenceSel;
        private Button buttonMixFile1;
        private Button buttonInsertSilence;
        private Button buttonInsertFile;
        private Button buttonFadeOutTrim;
        private Button buttonVibrato;
        private Button buttonEcho1;
        private Button buttonNormalize1;
        private Button buttonFadOut1;
        private Button buttonFadeIn1;
        private Button buttonFade1;
        private Button buttonAmplify1;
        private Button buttonFlanger;
        private Button buttonReverb;
        private Button buttonPhaser;
        private Button buttonChorus;
        private Button buttonCompressor;
        private Button buttonEnvelop;
        private Button buttonEqualizer;
        private Button buttonPeakEQ;
        private Button SpeedChangebutton1;
        private Button buttonPitchChange;
        private Button buttonLowPassFilter;
        private Button buttonHighPassFilter;
        private Button buttonBandPassFilter;
        private Button buttonNotchFilter;
        private Button buttonInvert;
        private Button buttonMixStereoChannels;
        private Button buttonHighShelfFilter;
        private Button buttonLowShelfFilter;
        private Button buttonReverse;
        private Button buttonNoiseReduction1;
        private Button buttonRepeat;
        private OpenFileDialog OpenFileDialog;
        private ContextMenuStrip contextMenuStripSave;
        private ToolStripMenuItem toolStripMenuItemSaveFile;
        private ToolStripMenuItem toolStripMenuItemSaveFileAs;
        private ToolStripMenuItem toolStripMenuItemSaveSelectionAs;
        private ContextMenuStrip contextMenuStripSelect;
        private ToolStripMenuItem toolStripMenuItemSelectToStart;
        private ToolStripMenuItem toolStripMenuItemSelectToEnd;
        private ToolStripMenuItem toolStripMenuItemSelectSpecifiedTime;
        private ToolStripMenuItem toolStripMenuItemSelectAll;
        private ContextMenuStrip contextMenuStripView;
        private ToolStripMenuItem toolStripMenuItemCommandBar;
        private ToolStripMenuItem toolStripMenuItemShowCommadBar;
        private ToolStripMenuItem toolStripMenuItemOntheLeft;
        private ToolStripMenuItem toolStripMenuItemOntheRight;
        private ToolStripMenuItem toolStripMenuItemWorkplaceBlackWhiteStyle;
        private ToolStripMenuItem toolStripMenuItemFrequencyAnalisis;
        private ToolStripMenuItem toolStripMenuItemOpenBookmarkList;
        private ToolStripMenuItem toolStripMenuItemOpenRegionList;
        private ContextMenuStrip contextMenuStripHorizontalScale;
        private ToolStripMenuItem menuItemHorizontalDecimal;
        private ToolStripMenuItem menuItemHorizontalSample;
        private ToolStripMenuItem menuItemHorizontalVisible;
        private ContextMenuStrip contextMenuStripVerticalScale;
        private ToolStripMenuItem menuItemVerticalSampleValues;
        private ToolStripMenuItem menuItemVerticalDecibelValues;
        private ToolStripMenuItem menuItemVerticalVisible;
        private ImageList imageList_Tree;
        private Button buttonOpen;
        private Button buttonNewRecord;
        private Button buttonNewFile;
        private GroupBox groupBox12;
        private GroupBox groupBox11;
        private GroupBox groupBox10;
        private GroupBox groupBox1;
        private GroupBox groupBox9;
        private GroupBox groupBox16;
        private GroupBox groupBox15;
        private GroupBox groupBox14;
        private GroupBox groupBox13;
        private Label label9;
        private GroupBox groupBox18;
        private Label label12;
        private GroupBox groupBox17;
        private Label label10;
        private GroupBox groupBox19;
        private GroupBox groupBox21;
        private GroupBox groupBox20;
        private GroupBox groupBox22;
        private GroupBox groupBox23;
        private GroupBox groupBox27;
        private Label label13;
        private GroupBox groupBox28;
        private GroupBox groupBox30;
        private Label label14;
        private GroupBox groupBox29;
        private GroupBox groupBox31;
        private GroupBox groupBox33;
        private Label label16;
        private GroupBox groupBox32;
        private Label label15;
        private GroupBox groupBox34;
        private GroupBox groupBox37;
        private Label label18;
        private GroupBox groupBox36;
        private Label label17;
        private GroupBox groupBox35;
        private GroupBox groupBox39;
        private Panel panel1;
        private ToolTip toolTip;
        private SaveFileDialog saveFileDialog;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel2;
        private Button buttonMoveToEnd;
        private Button buttonPause;
        private Button buttonRepeatPlay;
        private Button buttonPlay;
        private Button buttonStopPlayback;
        private Button buttonMoveStartFile;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Waveform view. The constructor registers it with PlayEngine.Instance, so it follows the
        /// same playback and selection as the spectrum view.
        /// </summary>
        private WaveForm waveForm;
        private TableLayoutPanel tableLayoutPanel_Midlle;
        /// <summary>
        /// Spectrum view, registered with the same engine instance as waveForm.
        /// </summary>
        private SpectrumAnalyzer spectrumAnalyzer;
        private TableLayoutPanel tableLayoutPanel1;
        private ContextMenuStrip contextMenuInsertFile;
        private ToolStripMenuItem InsertFileMenu_Begin;
        private ToolStripMenuItem InsertFileMenu_Current;
        private ToolStripMenuItem InsertFileMenu_End;
        private ContextMenuStrip contextMenuInsertSilence;
        private ToolStripMenuItem InsertSilenceMenu_Begin;
        private ToolStripMenuItem InsertSilenceMenu_Current;
        private ToolStripMenuItem InsertSilenceMenu_End;
        private GroupBox groupBox46;
        private Button buttonBothChannal;
        private Button buttonRightChannal;
        private Button buttonLeftChannal;
        private Button buttonCDRipper;
        private Button buttonBreathNoiseReduction;
        private GroupBox groupBox38;
        private Button buttonWaveMode;
        private Button buttonSpectralMode;
        private GroupBox groupBox42;
        private Button buttonVerticalScale;
        private Button buttonHorizontalScale;
        private GroupBox groupBox43;
        private Button buttonWindowsMixer;
        private Button buttonWelcomeWindow;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private TreeView treeView1;
        private Button buttonImportFromVideo1;
        /// <summary>
        /// Shows the selection bounds. Main_PropertyChanged copies SelectionBegin and SelectionEnd
        /// into it each time the engine reports that bound changed.
        /// </summary>
        private TimeInfo timeInfoSelection;
        /// <summary>
        /// Shows the playback position, set from the engine's ChannelPosition in seconds.
        /// </summary>
        private SingleTimer timeCurrent;
        private Panel CurrentTime_Panel;
        private Panel Button_panel;
        private LinkLabel linkLabel1;

        /// <summary>
        /// Construction order matters. The optional welcome window comes first, then the controls,
        /// then the initial disabled state, then the engine links. The play buttons and title are
        /// set last, once the handlers that would otherwise update them are in place.
        /// </summary>
        public MP3AudioEditor()
        {
            // The welcome window is created before InitializeComponent. It only stores a reference
            // to this form, so it needs none of the controls yet.
            if(LogInfo.CheckShowStartUp())
            {
                 Welcome w = new Welcome();
                 w.MainForm = this;
                 w.Show();
                 // Refresh paints the welcome window at once, while the rest of this constructor
                 // keeps the UI thread busy.
                 w.Refresh();
            }
           
            // Every step below reads or writes controls created here, so nothing that touches a
            // control can move above this call.
            InitializeComponent();

            // Forces the save context menu to create its handle now rather than on first display.
            this.contextMenuStripSave.CreateControl();
            //Ensure that menu buttons are disabled when the application starts
            DisableEffectOption();

            //Connect the views to the play engine
            waveForm.RegisterSoundPlayer(PlayEngine.Instance);
            // Both views attach to the same singleton, so one play, stop or selection change shows
            // in both.
            spectrumAnalyzer.RegisterSoundPlayer(PlayEngine.Instance);

            // Wire up events
            PlayEngine.Instance.PropertyChanged += new PropertyChangedEventHandler(Main_PropertyChanged);

            // Repeat play starts off, and CheckPlayOption then sets the play buttons from the
            // engine's current state, before any Stop or CanStop change arrives.
            bRepeatPlay = false;
            CheckPlayOption();
            // The first title reads the sampling rate and channel count from ADSPExAPI even though
            // no file has been opened yet.
            UpdateTitle();

            nRealUndo = 0;

            // Allocated last, so every entry is false when the form first shows.
            bPreOption = new bool[MaxOptions];
        }
        
        /// <summary>
        /// Each property name is tested in a separate if, so one change can trigger several
        /// updates. For example, "SelectionBegin" both re-checks the edit buttons and updates
        /// timeInfoSelection.
        /// </summary>
        private void Main_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //When the selection changes, enable or disable the edit options
            if (e.PropertyName == "SelectionBegin" ||
                e.PropertyName == "SelectionEnd" ||
                e.PropertyName == "ChannelLength")
            {
                // Edit commands need a selection of positive length. Begin 2.5 s and end 2.5 s
                // give 0 and disable them. Begin 2.5 s and end 4.0 s give 1.5 and enable them. An
                // end before the begin gives a negative value and also disables them.
                // ChannelLength is in the list so the check reruns when the audio length changes.
                if ((PlayEngine.Instance.SelectionEnd.TotalSeconds - PlayEngine.Instance.SelectionBegin.TotalSeconds) > 0)
                {
                    CheckEditOption(true);                    
                }
                else
                {
                    CheckEditOption(false);                    
                }
            }
            if (e.PropertyName == "AudioPropertyChanged")
            {   
                // Engine-side audio property changes, such as a new rate or channel count, are
                // reflected in the title text.
                UpdateTitle();
            }
            // When playback stops, and when it starts again (CanStop is the last change of Play,
            // as when the repeat loop restarts), the play buttons follow the engine.
            if (e.PropertyName == "Stop" || e.PropertyName == "CanStop")
            {
                CheckPlayOption();
            }
            if (e.PropertyName == "ChannelPosition")
            {
                // ChannelPosition is a number of seconds. A value of 75.5 becomes a TimeSpan of 1
                // minute 15.5 seconds for the timer display.
                timeCurrent.CurrentTime = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelPosition);
            }
            if (e.PropertyName == "SelectionBegin")
            {
                // The selection display takes the engine's TimeSpan values as they are, with no
                // conversion.
                timeInfoSelection.SelectionBegin = PlayEngine.Instance.SelectionBegin;
            }
            if (e.PropertyName == "SelectionEnd")
            {
                timeInfoSelection.SelectionEnd = PlayEngine.Instance.SelectionEnd;
            }
        }

        /// <summary>
        /// Builds the window title from the engine's current file, the sampling rate and the
        /// channel count. A star before the file name marks unsaved work. The sample format text is
        /// the same fixed 16-bit PCM label for any file.
        /// </summary>
        public void UpdateTitle()
        {
            // The library's rate is cast to int, so any fractional part is dropped before it is
            // printed.
            int rate = (int)ADSPExAPI.GetSamplingRate();
            string title;
            // The star is left out when the library reports no real undo steps or the engine says
            // the file is saved. With two real undo steps and Saved false, the title gets the
            // star.
            if ((ADSPExAPI.GetRealUndoNum() == 0) || PlayEngine.Instance.Saved)
            {
                title = "Free Audio Editor - " + PlayEngine.Instance.CurrentFile + "[PCM" + Convert.ToString(rate) + "Hz,16bit,";
            }
            else
            {
                title = "Free Audio Editor - *" + PlayEngine.Instance.CurrentFile + "[PCM" + Convert.ToString(rate) + "Hz,16bit,";
            }

            // Exactly one channel prints Mono. Every other count, including 0, prints Stereo.
            if (ADSPExAPI.GetChannels() == 1)
            {
                title += "Mono]";
            }
            else
            {
                title += "Stereo]";
            }
            // Setting Text replaces the form's caption, so each call rebuilds the whole string.
            Text = title;
        }

        /// <summary>
        /// Toggles every command that needs a non-empty selection, in both button sets (for example
        /// buttonCopy and buttonCopy1), plus the Save Selection As menu item. Paste buttons are
        /// handled apart, by CheckEnablePaste.
        /// </summary>
        private void CheckEditOption(bool bEnable)
        {
            buttonCopy.Enabled = bEnable;
            buttonCopy1.Enabled = bEnable;
            buttonCopytoNew.Enabled = bEnable;        
            buttonCut.Enabled = bEnable;
            buttonCut1.Enabled = bEnable;
            buttonRepeat.Enabled = bEnable;
            buttonRepeat1.Enabled = bEnable;
            buttonDelete.Enabled = bEnable;
            buttonDelete1.Enabled = bEnable;
            buttonCrop.Enabled = bEnable;
            buttonCrop1.Enabled = bEnable;
            buttonSilenceSel.Enabled = bEnable;
            buttonFadeOutTrim.Enabled = bEnable;
            toolStripMenuItemSaveSelectionAs.Enabled = bEnable;

        }

        /// <summary>
        /// The three paste buttons always share one enabled state, set apart from the
        /// selection-driven commands.
        /// </summary>
        private void CheckEnablePaste(bool bEnable)
        {
            buttonPaste.Enabled = bEnable;
            buttonPaste1.Enabled = bEnable;
            buttonPasteMix.Enabled = bEnable;
        }

        //Disable all options if no wav file is loaded
        private void DisableEffectOption() 
        {
            // Among the controls set here, only the commands that create or bring in audio stay
            // enabled: new file, open and import from video in both places, plus text to speech
            // and CD ripping. New record is disabled with the rest.
            buttonNewFile.Enabled = true;
            buttonNewRecord.Enabled = false;
            buttonOpen.Enabled = true;
            buttonImportfromVideo.Enabled = true;
            buttonSave.Enabled = false;
            buttonPaste.Enabled = false;

            buttonCut.Enabled = false;
            buttonCopy.Enabled = false;
            buttonPaste.Enabled = false;
            buttonSelectAll.Enabled = false;
            buttonDelete.Enabled = false;
            buttonCrop.Enabled = false;
            buttonMixFile.Enabled = false;
            buttonUndo.Enabled = false;
            buttonRedo.Enabled = false;
            buttonRepeat.Enabled = false;

            //Group Select
            buttonSelect.Enabled = false;

            //Group Effect
            buttonAmplify.Enabled = false;
            buttonNoiseReduction.Enabled = false;
            buttonSpeedChange.Enabled = false;
            buttonFade.Enabled = false;
            buttonEcho.Enabled = false;
            buttonNormalize.Enabled = false;
 
            //Tab in HomePage
            buttonNewFile1.Enabled = true;
            buttonNewRecord1.Enabled = false;
            buttonOpen1.Enabled = true;
            buttonSave1.Enabled = false;
            buttonCloseFile.Enabled = false;
            buttonImportFromVideo1.Enabled = true;
            buttonResample.Enabled = false;
            buttonEditID3Tags.Enabled = false;
            buttonFrequecyAnalisis.Enabled = false;
            buttonTextToSpeech.Enabled = true;
            buttonCDRipper.Enabled = true;
            buttonCDRipper.Enabled = true;

            //Group Edit
            buttonCut1.Enabled = false;
            buttonCopy1.Enabled = false;
            buttonCopytoNew.Enabled = false;
            buttonPaste1.Enabled = false;
            buttonPasteMix.Enabled = false;
            buttonDelete.Enabled = false;
            buttonDelete1.Enabled = false;
            buttonCrop1.Enabled = false;
            buttonUndo1.Enabled = false;
            buttonRedo1.Enabled = false;
            buttonRepeat1.Enabled = false;
            buttonMixFile1.Enabled = false;

            //Group Cut
            buttonSilenceSel.Enabled = false;
            buttonTrimStart.Enabled = false;
            buttonTrimEnd.Enabled = false;
            buttonFadeOutTrim.Enabled = false;

            //Tab Insert
            buttonInsertFile.Enabled = false;
            buttonInsertSilence.Enabled = false;
  
            //Group Effect
            buttonEcho1.Enabled = false;
            buttonVibrato.Enabled = false;
            buttonAmplify1.Enabled = false;
            buttonFade1.Enabled = false;
            buttonFadeIn1.Enabled = false;
            buttonFadOut1.Enabled = false;
            buttonNormalize1.Enabled = false;
            buttonEnvelop.Enabled = false;
            buttonCompressor.Enabled = false;
            buttonChorus.Enabled = false;
            buttonFlanger.Enabled = false;
            buttonPhaser.Enabled = false;
            buttonReverb.Enabled = false;
            SpeedChangebutton1.Enabled = false;
            buttonPitchChange.Enabled = false;
            buttonPeakEQ.Enabled = false;
            buttonEqualizer.Enabled = false;
            buttonNotchFilter.Enabled = false;
            buttonBandPassFilter.Enabled = false;
            buttonLowPassFilter.Enabled = false;
            buttonLowShelfFilter.Enabled = false;
            buttonHighShelfFilter.Enabled = false;
            buttonHighPassFilter.Enabled = false;
            buttonMixStereoChannels.Enabled = false;
            buttonInvert.Enabled = false;
            buttonReverse.Enabled = false;
            
            // Noise reduction and the left, right and both-channel buttons are disabled here as
            // well, so none of them is usable until something re-enables them.
            buttonNoiseReduction1.Enabled = false;
            buttonBreathNoiseReduction.Enabled = false;
            buttonLeftChannal.Enabled = false;
            buttonRightChannal.Enabled = false;
            buttonBothChannal.Enabled = false;
        }

        /// <summary>
        /// The number of real undo steps last read from the engine. It is the value that drives the
        /// Saved flag through the setter. A save sets the field itself, because the engine's count
        /// goes back to 0 then and the next edit must count as a change.
        /// </summary>
        public int RealUndoNum
        {
            get { return nRealUndo; }
            set
            {
                // The old value is kept so the setter can tell a real change from a refresh that
                // reads the same number.
                int prev = nRealUndo;
                nRealUndo = value;

                // Only a change clears Saved, and it clears it in either direction. With the field
                // at 3, a refresh reading 3 leaves Saved alone, while 4 (a new edit) or 2 (an
                // undo) set it to false. This setter never sets Saved to true.
                if (nRealUndo != prev)
                {
                    PlayEngine.Instance.Saved = false;
                }
            }
        }

        //Check the status of Undo and Redo
        private void CheckUndoRedo()
        {
            // Save is allowed only when the channel is at least one frame period long. If
            // dblFramePeriod were 0.05 s, an empty channel (0 bytes, 0 s) or a 0.03 s channel
            // would disable both save buttons.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                buttonSave.Enabled = false;
                buttonSave1.Enabled = false;
            }
            else
            {
                buttonSave.Enabled = true;
                buttonSave1.Enabled = true;
            }

            // Must run before UpdateTitle at the end, because a changed count clears Saved, and
            // the title reads Saved to decide on the star.
            RealUndoNum = ADSPExAPI.GetRealUndoNum();
            // The undo and redo buttons follow their own counts from the library, not the real
            // undo count. Any count above 0 enables the matching pair of buttons.
            if (ADSPExAPI.GetUndoNum() > 0)
            {
                buttonUndo.Enabled = true;
                buttonUndo1.Enabled = true;
            }
            else
            {
                buttonUndo.Enabled = false;
                buttonUndo1.Enabled = false;
            }
            if (ADSPExAPI.GetRedoNum() > 0)
            {
                buttonRedo.Enabled = true;
                buttonRedo1.Enabled = true;
            }
            else
            {
                buttonRedo.Enabled = false;
                buttonRedo1.Enabled = false;
            }

           // The title is refreshed last, so it sees both the new undo count and any Saved change
           // made above.
           UpdateTitle();
        }   
          
        /// <summary>
        /// Playback is stopped first, so NewFile never runs while the engine is playing.
        /// </summary>
        private void buttonNewFile_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
            {
                PlayEngine.Instance.Stop();
            }

            NewFile();
        }

        /// <summary>
        /// Playback is stopped before OpenFile, so a new file is never loaded under a playing
        /// channel.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
            {
                PlayEngine.Instance.Stop();
            }

            OpenFile();
        }

        /// <summary>
        /// Stops playback, then shows the import dialog modally. This handler refreshes no buttons
        /// or title after the dialog closes.
        /// </summary>
        private void buttonImportfromVideo_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
            {
                PlayEngine.Instance.Stop();
            }

            ImportAudioFromVideo im = new ImportAudioFromVideo();
            im.ShowDialog();
        }

        /// <summary>
        /// Pattern shared by every effect handler below. If the channel is shorter than one frame
        /// period, it returns with no message. Otherwise it stops playback, runs one Effect method,
        /// then calls CheckUndoRedo.
        /// </summary>
        private void buttonAmplify1_Click(object sender, EventArgs e)
		{
            // Channel bytes are turned into seconds so they can be compared with the engine's
            // frame period, the same test CheckUndoRedo uses for the save buttons.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            // Stopping here means the effect never starts while the engine is playing.
            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.Amplify();
            // Reading the undo counts after the effect catches the new step. If the effect left
            // the count unchanged, RealUndoNum stays the same and Saved is not touched.
            CheckUndoRedo();
		}

		/// <summary>
		/// The fade button runs Effect.CrossFade, with the same guard, stop and refresh order as
		/// the amplify handler.
		/// </summary>
		private void buttonFade1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.CrossFade();
            CheckUndoRedo();
		}

		/// <summary>
		/// Fade in, with the same length guard and stop-before-effect order.
		/// </summary>
		private void buttonFadeIn1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.FadeIn();
            CheckUndoRedo();
		}

		/// <summary>
		/// Fade out. CheckUndoRedo afterwards updates undo, redo, Saved and the title.
		/// </summary>
		private void buttonFadeOut1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.FadeOut();
            CheckUndoRedo();
		}

		/// <summary>
		/// Compressor, guarded and refreshed like the other effects.
		/// </summary>
		private void buttonCompressor_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.Compressor();
            CheckUndoRedo();
		}

		/// <summary>
		/// Envelope. The effect runs only after playback has been stopped.
		/// </summary>
		private void buttonEnvelop_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

  
            Effect.Envelope();
            CheckUndoRedo();
		}

		/// <summary>
		/// Normalize, with the same early return when the channel is shorter than one frame period.
		/// </summary>
		private void buttonNormalize1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

   
            Effect.Normalize();
            CheckUndoRedo();
		}

		/// <summary>
		/// Echo. CheckUndoRedo picks up whatever undo step the effect added.
		/// </summary>
		private void buttonEcho1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.Echo();
            CheckUndoRedo();
		}

		/// <summary>
		/// Vibrato, with the same guard, stop, effect and refresh steps.
		/// </summary>
		private void buttonVibrato_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
            Effect.Vibrato();
            CheckUndoRedo();
		}
     
		/// <summary>
		/// Band-pass filter. Like every filter handler here, it does nothing on a channel shorter
		/// than one frame period.
		/// </summary>
		private void buttonBandPassFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.BandPassFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// Low-pass filter, same pattern.
		/// </summary>
		private void buttonLowPassFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.LowPassFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// High-pass filter, same pattern.
		/// </summary>
		private void buttonHighPassFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.HighPassFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// Low-shelf filter. Playback stops before the effect and the undo state is refreshed after
		/// it.
		/// </summary>
		private void buttonLowShelfFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.LowShelfFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// High-shelf filter, same pattern.
		/// </summary>
		private void buttonHighShelfFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.HighShelfFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// Notch filter, same pattern.
		/// </summary>
		private void buttonNotchFilter_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.NotchFilter();
            CheckUndoRedo();
		}

		/// <summary>
		/// Peak EQ runs Effect.PeakEQ_Filter, with the usual guard and refresh.
		/// </summary>
		private void buttonPeakEQ_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
   
            Effect.PeakEQ_Filter();
            CheckUndoRedo();
		}

		/// <summary>
		/// Equalizer, same pattern.
		/// </summary>
		private void buttonEqualizer_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}

            Effect.Equalizer();
            CheckUndoRedo();
		}

		/// <summary>
		/// Chorus. After the effect, CheckUndoRedo re-enables save only if the channel still meets
		/// the frame-period length.
		/// </summary>
		private void buttonChorus_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
            Effect.Chorus();
            CheckUndoRedo();
		}

		/// <summary>
		/// Flanger, same pattern.
		/// </summary>
		private void buttonFlanger_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
    
            Effect.Flanger();
            CheckUndoRedo();
		}

		/// <summary>
		/// Noise reduction from the effect tab, with the same guard and refresh as the other
		/// effects.
		/// </summary>
		private void buttonNoiseReduction1_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
    
            Effect.NoiseReduction();
            CheckUndoRedo();
		}

      /// <summary>
      /// Breath noise reduction. It follows the same order, so the title and undo buttons reflect
      /// the result once the effect returns.
      /// </summary>
      private void buttonBreathNoiseReduction_Click(object sender, EventArgs e)
		{
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
			{
                PlayEngine.Instance.Stop();
			}
    
            Effect.BreathNoiseReduction();
            CheckUndoRedo();
		}      
	}
}
