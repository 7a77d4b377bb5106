/*
 * Connects the editor window's buttons, menus and effect tree to the shared audio engine
 * (PlayEngine.Instance and ADSPExAPI) and the Effect operations. Most edit handlers follow one
 * sequence: they read the channel length, turn it into seconds, return if it is shorter than one
 * frame period, stop playback if it is running, run one Effect call, and then call CheckUndoRedo
 * so the buttons match the engine's edit history. Opening a file and creating a new sample set
 * Effect.bIsProgress while they work, so a second call made in that time returns at once, and both
 * then set the enabled state of every toolbar button. The playback handlers call CheckPlayOption
 * after each engine call to redraw the play, repeat, pause and stop controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Security;
using WindowsFormsSoundControlLibrary;

namespace MP3AudioEdit
{
    public partial class MP3AudioEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the phaser to the loaded audio. The steps are the shared ones: length guard,
        /// stop playback, run the effect, refresh the undo and redo state.
        /// </summary>
        private void buttonPhaser_Click(object sender, EventArgs e)
        {
            // ChannelGetLength gives a byte count, and ChannelBytes2Seconds turns it into seconds
            // so it can be compared with the frame period.
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            // Only lengths strictly below the frame period return. With a period of 0.05 s, a 0.02
            // s channel returns here, while a channel of exactly 0.05 s goes on to the effect.
            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            // Playback is stopped before the audio data is changed. Without playback running, Stop
            // is not called at all.
            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.Phaser();
            // This runs after the effect, so the undo and redo buttons show the history the effect
            // has just changed.
            CheckUndoRedo();
        }

        private void buttonReverb_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.Reverb();

            CheckUndoRedo();
        }

        private void buttonMixStereoChannels_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.ChannelMixer();
            CheckUndoRedo();
        }

        private void buttonPitchChange_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.PitchChange();
            CheckUndoRedo();
        }

        private void SpeedChangebutton1_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.ChangeTempo();
            CheckUndoRedo();
        }

        private void buttonInvert_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.ApplyInvert();
            CheckUndoRedo();
        }

        private void buttonReverse_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.ApplyReverse();

            CheckUndoRedo();
        }

        private void buttonTrimStart_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.TrimStart();
            CheckUndoRedo();
        }

        private void buttonTrimEnd_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.TrimEnd();
            CheckUndoRedo();
        }

        private void buttonCut_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            // The Boolean from Cut goes straight to CheckEnablePaste. A false result calls it with
            // false, even if an earlier copy had succeeded.
            if (Effect.Cut())
                CheckEnablePaste(true);
            else
                CheckEnablePaste(false);

            CheckUndoRedo();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            // This check uses the raw byte count. If the frame period is zero, the seconds guard
            // above lets a zero length through, because 0 < 0 is false; this line still returns
            // for an empty channel.
            if (ADSPExAPI.ChannelGetLength() == 0)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.Delete();

            CheckUndoRedo();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            // As with Cut, the paste button's state comes only from this Copy's result.
            if (Effect.Copy())
                CheckEnablePaste(true);
            else
                CheckEnablePaste(false);

            CheckUndoRedo();
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.SelectAll();

            CheckUndoRedo();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.Paste();
            CheckUndoRedo();
        }

        /// <summary>
        /// Undo has no length guard, so it still runs when the channel is empty or shorter than a
        /// frame, for example after an edit that left it that way.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.Undo();
            CheckUndoRedo();
        }

        /// <summary>
        /// Unlike Undo, Redo keeps the length guard, so it does nothing while the channel is
        /// shorter than one frame period.
        /// </summary>
        private void buttonRedo_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.Redo();

            CheckUndoRedo();
        }

        private void buttonCopytoNew_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            // The operation this button runs is Effect.Crop, followed by the usual undo and redo
            // refresh.
            Effect.Crop();
            CheckUndoRedo();
        }

        /// <summary>
        /// This handler only stops playback and opens a menu. The insert itself happens in one of
        /// the three InsertFileMenu handlers below.
        /// </summary>
        private void buttonInsertFile_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            // The offset (0, Height) puts the menu's top-left corner at the button's bottom-left
            // corner, so the menu drops down under the button.
            contextMenuInsertFile.Show(buttonInsertFile, 0, buttonInsertFile.Height);
        }

        /// <summary>
        /// The menu handlers do no length check and do not stop playback; they rely on the button
        /// handler that opened the menu having done both.
        /// </summary>
        private void InsertFileMenu_Begin_Click(object sender, EventArgs e)
        {
            // The three InsertFileMenu handlers differ only in where ChannelPosition is put before
            // Effect.InsertFile runs: at 0 here, left where it is in Current, and at ChannelLength
            // in End.
            PlayEngine.Instance.ChannelPosition = 0;
            Effect.InsertFile();
            CheckUndoRedo();
        }

        private void InsertFileMenu_Current_Click(object sender, EventArgs e)
        {
            Effect.InsertFile();
            CheckUndoRedo();
        }

        private void InsertFileMenu_End_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.ChannelPosition = PlayEngine.Instance.ChannelLength;
            Effect.InsertFile();
            CheckUndoRedo();
        }

        private void buttonMixFile_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.MixFile();

            CheckUndoRedo();
        }

        private void buttonInsertSilence_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            contextMenuInsertSilence.Show(buttonInsertSilence, 0, buttonInsertSilence.Height);
        }

        /// <summary>
        /// The silence handlers work like the insert-file ones. The position is set to 0, left
        /// unchanged, or set to ChannelLength, and then Effect.Silence runs.
        /// </summary>
        private void InsertSilenceMenu_Begin_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.ChannelPosition = 0;
            Effect.Silence();
            CheckUndoRedo();
        }

        private void InsertSilenceMenu_Current_Click(object sender, EventArgs e)
        {
            Effect.Silence();
            CheckUndoRedo();
        }

        private void InsertSilenceMenu_End_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.ChannelPosition = PlayEngine.Instance.ChannelLength;
            Effect.Silence();
            CheckUndoRedo();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // ContextMenuStrip.Show returns without waiting for a choice, so playback stops as
            // soon as the save menu opens, not after an item is picked.
            contextMenuStripSave.Show(buttonSave, 0, buttonSave.Height);

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
        }

        /// <summary>
        /// Selection choices are only offered through the menu. This handler has no length guard
        /// and does not stop playback.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            contextMenuStripSelect.Show(buttonSelect, 0, buttonSelect.Size.Height);
        }

        private void buttonView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resample is the one edit handler here that also calls UpdateTitle, run after
        /// CheckUndoRedo.
        /// </summary>
        private void buttonResample_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Effect.Resample();

            CheckUndoRedo();
            UpdateTitle();
        }

        /// <summary>
        /// Opens the tag editor for the current file. It is skipped when the engine's ChannelLength
        /// is zero; the seconds-based frame check is not used here.
        /// </summary>
        private void buttonEditID3Tags_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.ChannelLength == 0) return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            EditID3Tags editid3TagsDlg = new EditID3Tags();
            editid3TagsDlg.Text = "Edit Audio Tags";
            // A new sample sets CurrentFile to "Untitled", and that value has a non-zero length,
            // so it passes the check below.
            editid3TagsDlg.FileName = PlayEngine.Instance.CurrentFile;
            if (editid3TagsDlg.FileName.Length > 0)
                editid3TagsDlg.ShowDialog();
        }

        /// <summary>
        /// Opens the frequency view for the loaded audio. Show is non-modal, so the editor window
        /// stays usable while the view is open.
        /// </summary>
        private void buttonFrequecyAnalysis_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.ChannelLength == 0) return;

            FrequencyAnalysis frequencyAnalysisDlg = new FrequencyAnalysis();
            // The engine's sampling rate is cast to int before it is handed to the dialog.
            frequencyAnalysisDlg.SampleRate = (int)ADSPExAPI.GetSamplingRate();

            // The animation is started only if playback is already running when the dialog opens.
            // Starting playback later does not reach this dialog from here.
            if (PlayEngine.Instance.IsPlaying)
            {                
                frequencyAnalysisDlg.StartAnimation(true);
            }

            frequencyAnalysisDlg.Show();
            frequencyAnalysisDlg.Refresh();
            frequencyAnalysisDlg.TopLevel = true;
        }

        /// <summary>
        /// Passes straight through to the engine call. There is no length guard and playback is not
        /// stopped.
        /// </summary>
        private void buttonTextToSpeech_Click(object sender, EventArgs e)
        {
            ADSPExAPI.RunVoiceCombine();
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            Option optionDlg = new Option();
            optionDlg.Text = "Options";

            optionDlg.ShowDialog();
        }

        private void buttonWindowsMixer_Click(object sender, EventArgs e)
        {
            ADSPExAPI.RunWindowsMixer();        
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// The play position goes back to the start whenever the waveform control loads.
        /// </summary>
        private void waveForm_Load(object sender, EventArgs e)
        {
            PlayEngine.Instance.ChannelPosition = 0;
        }

        /// <summary>
        /// Microsoft.Win32.OpenFileDialog.ShowDialog returns a bool?, so only an explicit true goes
        /// on. False and null (the dialog was cancelled or closed) do nothing.
        /// </summary>
        public void OpenFile()
        {
            Microsoft.Win32.OpenFileDialog openDialog = new Microsoft.Win32.OpenFileDialog();
            // The filter shows a single entry that matches all four extensions at once.
            openDialog.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            bool? result = openDialog.ShowDialog();
            if(result == true)
                OpenFileProc(openDialog);
        }

        /// <summary>
        /// Sets the buttons for a newly opened file. Selection-based edits (cut, copy, paste,
        /// delete, crop, copy to new) and undo, redo and repeat start disabled; whole-file effects,
        /// trims, inserts and the file commands are enabled. If the loaded audio is shorter than
        /// one frame period, the method returns first and every button keeps its previous state.
        /// </summary>
        private void OpenOption()
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            buttonNewFile.Enabled = true;
            buttonNewRecord.Enabled = true;
            buttonOpen.Enabled = true;
            buttonImportfromVideo.Enabled = true;
            buttonSave.Enabled = true;
            // Where a control is assigned more than once, the last assignment wins. buttonPaste is
            // set true here and false a few lines below, so it ends disabled.
            buttonPaste.Enabled = true; 
            buttonCut.Enabled = false;
            buttonCopy.Enabled = false;
            buttonPaste.Enabled = false;
            buttonSelectAll.Enabled = true;
            buttonDelete.Enabled = false;
            buttonCrop.Enabled = false;
            buttonMixFile.Enabled = true;

            buttonUndo.Enabled = false;
            buttonRedo.Enabled = false;
            buttonRepeat.Enabled = false;
            buttonSelect.Enabled = true;
            buttonAmplify.Enabled = true;
            buttonNoiseReduction.Enabled = true;
            buttonSpeedChange.Enabled = true;
            buttonFade.Enabled = true;
            buttonEcho.Enabled = true;
            buttonNormalize.Enabled = true;

            buttonNewFile1.Enabled = true;
            buttonNewRecord1.Enabled = true;
            buttonOpen1.Enabled = true;
            buttonSave1.Enabled = true;
            buttonCloseFile.Enabled = true;
            buttonImportFromVideo1.Enabled = true;
            buttonResample.Enabled = true;
            buttonEditID3Tags.Enabled = true;
            buttonFrequecyAnalisis.Enabled = true;
            buttonTextToSpeech.Enabled = true;
            buttonCDRipper.Enabled = true;
            buttonCDRipper.Enabled = true;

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
            buttonMixFile1.Enabled = true;
            buttonSilenceSel.Enabled = false;
            buttonTrimStart.Enabled = true;
            buttonTrimEnd.Enabled = true;
            buttonFadeOutTrim.Enabled = false;
            buttonInsertFile.Enabled = true;
            buttonInsertSilence.Enabled = true;
            buttonEcho1.Enabled = true;
            buttonVibrato.Enabled = true;
            buttonAmplify1.Enabled = true;
            buttonFade1.Enabled = true;
            buttonFadeIn1.Enabled = true;
            buttonFadOut1.Enabled = true;
            buttonNormalize1.Enabled = true;
            buttonEnvelop.Enabled = true;
            buttonCompressor.Enabled = true;
            buttonChorus.Enabled = true;
            buttonFlanger.Enabled = true;
            buttonPhaser.Enabled = true;
            buttonReverb.Enabled = true;
            SpeedChangebutton1.Enabled = true;
            buttonPitchChange.Enabled = true;
            buttonPeakEQ.Enabled = true;
            buttonEqualizer.Enabled = true;
            buttonNotchFilter.Enabled = true;
            buttonBandPassFilter.Enabled = true;
            buttonLowPassFilter.Enabled = true;
            buttonLowShelfFilter.Enabled = true;
            buttonHighShelfFilter.Enabled = true;
            buttonHighPassFilter.Enabled = true;
            buttonMixStereoChannels.Enabled = true;
            buttonInvert.Enabled = true;
            buttonReverse.Enabled = true;
            buttonNoiseReduction1.Enabled = true;
            buttonBreathNoiseReduction.Enabled = true;
            buttonLeftChannal.Enabled = true;
            buttonRightChannal.Enabled = true;
            buttonBothChannal.Enabled = true;
        }

        /// <summary>
        /// Passes only the dialog's FileName on, so the busy flag, wait form, title and button
        /// update all happen in OpenFile(string).
        /// </summary>
        private void OpenFileProc(Microsoft.Win32.OpenFileDialog openDialog)
        {
            OpenFile(openDialog.FileName);
        }

        /// <summary>
        /// Loads a file into the engine and updates the title and buttons. While Effect.bIsProgress
        /// is true, any other call returns at once without opening anything.
        /// </summary>
        public void OpenFile(string strFileName)
        {
            if (Effect.bIsProgress == true)
                return;

            Effect.bIsProgress = true;//Block other operation.

            // The wait form stays visible for the whole time the engine spends in OpenFile, and it
            // is closed on both the failure path and the success path.
            WaitForm waitFrm = new WaitForm();
            waitFrm.Refresh();
            waitFrm.Show();

            Boolean bRes = PlayEngine.Instance.OpenFile(strFileName);
            // On failure the wait form is closed and the flag cleared, and the title and button
            // states of the previous file are left untouched.
            if (!bRes)
            {
                waitFrm.Close();
                Effect.bIsProgress = false;
                return;
            }

            // The title is built from the path, the engine's sampling rate and the channel count.
            // For song.mp3 at 44100 Hz in stereo it reads "Free Audio Editor -
            // song.mp3[PCM44100Hz,16bit,Stereo]". The "16bit" part is fixed text and is not read
            // from the engine.
            this.Text = "Free Audio Editor - " + strFileName + "[PCM" + Convert.ToString((int)ADSPExAPI.GetSamplingRate()) + "Hz,16bit,";
            // A channel count of exactly 1 gives "Mono]"; any other count gives "Stereo]".
            if (ADSPExAPI.GetChannels() == 1)
                this.Text += "Mono]";
            else
                this.Text += "Stereo]";
            
            // OpenOption can return early because of its own length guard, but the wait form is
            // still closed and the flag still cleared after it.
            OpenOption();
            waitFrm.Close();
            Effect.bIsProgress = false;
        }

        /// <summary>
        /// Saves the whole audio to a file the user picks, then reloads the saved file into the
        /// engine.
        /// </summary>
        private void SaveFile()
        {
            Microsoft.Win32.SaveFileDialog saveDialog = new Microsoft.Win32.SaveFileDialog();
            saveDialog.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            bool? result = saveDialog.ShowDialog();
            if (result == true)
            {
                // A true dialog result with an empty FileName still returns without saving.
                if (saveDialog.FileName == "")
                    return;

                if (PlayEngine.Instance.SaveFile(saveDialog.FileName))
                {
                    // After a successful save the file is opened through the engine directly, not
                    // through OpenFile(string), so there is no wait form, no busy flag and no
                    // button reset. nRealUndo then records the engine's undo count at that point,
                    // and the title is refreshed.
                    PlayEngine.Instance.OpenFile(saveDialog.FileName);
                    nRealUndo = ADSPExAPI.GetRealUndoNum();
                    UpdateTitle();
                }
            }
        }

        /// <summary>
        /// Works like SaveFile but calls SaveFileSelected. Its result is not checked, and it does
        /// not reload the file, touch nRealUndo or change the title.
        /// </summary>
        private void SaveFileSelected()
        {
            Microsoft.Win32.SaveFileDialog saveDialog = new Microsoft.Win32.SaveFileDialog();
            saveDialog.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            bool? result = saveDialog.ShowDialog();
            if (result == true)
            {
                if (saveDialog.FileName == "")
                    return;

                PlayEngine.Instance.SaveFileSelected(saveDialog.FileName);
            }
        }

        /// <summary>
        /// Creates an empty sample after the New Sample dialog. Effect.bIsProgress is held for the
        /// whole time the dialog is open and is cleared on both the OK and the cancel path, because
        /// the reset sits outside the if.
        /// </summary>
        public void NewFile()
        {
            if (Effect.bIsProgress == true)
                return;

            Effect.bIsProgress = true;//Block other operation.

            NewSample newFrm = new NewSample();
            newFrm.Text = "New Sample";
            // Only DialogResult.OK changes anything. Cancelling leaves the current file, the title
            // and the buttons as they were.
            if (newFrm.ShowDialog() == DialogResult.OK)
            {
                // A new sample holds no audio, so almost every effect, filter and selection
                // command is disabled. Mix file, insert file and insert silence stay enabled so
                // content can be added. Unlike OpenOption, select-all, trims and frequency
                // analysis are off here.
                buttonNewFile.Enabled = true;
                buttonNewRecord.Enabled = true;
                buttonOpen.Enabled = true;
                buttonImportfromVideo.Enabled = true;
                buttonSave.Enabled = true;
                buttonPaste.Enabled = false;
                buttonCut.Enabled = false;
                buttonCopy.Enabled = false;
                buttonPaste.Enabled = false;
                buttonSelectAll.Enabled = false;
                buttonDelete.Enabled = false;
                buttonCrop.Enabled = false;
                buttonMixFile.Enabled = true;

                buttonUndo.Enabled = false;
                buttonRedo.Enabled = false;
                buttonRepeat.Enabled = false;
                buttonSelect.Enabled = false;
                buttonAmplify.Enabled = false;
                buttonNoiseReduction.Enabled = false;
                buttonSpeedChange.Enabled = false;
                buttonFade.Enabled = false;
                buttonEcho.Enabled = false;
                buttonNormalize.Enabled = false;

                buttonNewFile1.Enabled = true;
                buttonNewRecord1.Enabled = true;
                buttonOpen1.Enabled = true;
                buttonSave1.Enabled = true;
                buttonCloseFile.Enabled = true;
                buttonImportFromVideo1.Enabled = true;
                buttonResample.Enabled = true;
                buttonEditID3Tags.Enabled = true;
                buttonFrequecyAnalisis.Enabled = false;
                buttonTextToSpeech.Enabled = true;
                buttonCDRipper.Enabled = true;
                buttonCDRipper.Enabled = true;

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
                buttonMixFile1.Enabled = true;
                buttonSilenceSel.Enabled = false;
                buttonTrimStart.Enabled = false;
                buttonTrimEnd.Enabled = false;
                buttonFadeOutTrim.Enabled = false;
                buttonInsertFile.Enabled = true;
                buttonInsertSilence.Enabled = true;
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
                buttonNoiseReduction1.Enabled = false;
                buttonLeftChannal.Enabled = true;
                buttonRightChannal.Enabled = true;
                buttonBothChannal.Enabled = true;
                
                // The sample rate and channel choice from the dialog are copied into the form's
                // fields, and the engine call below reads them from there.
                m_nNewSampleRate = newFrm.nSampleRate;
                m_bNewStereo = newFrm.bStereo;

                // The current file is closed before the engine builds the new one. Waveform data
                // is generated only after that, so it describes the new, empty sample.
                ADSPExAPI.CloseCurrentFile();
                ADSPExAPI.NewFile(m_nNewSampleRate, m_bNewStereo);
                PlayEngine.Instance.GenerateWaveformData();
                
                // CurrentFile is set before UpdateTitle, so the title shows "Untitled".
                PlayEngine.Instance.CurrentFile = "Untitled";
                UpdateTitle();
            }
            Effect.bIsProgress = false;
        }

        /// <summary>
        /// Sets the play controls from the engine's state. Stop and Pause follow CanStop and
        /// CanPause directly. While audio plays, Close File and New Record are disabled, the mode
        /// in use gets its playing image, and the other play button is disabled. When nothing
        /// plays, both play buttons, New Record and Close File are enabled again and the idle
        /// images are restored.
        /// </summary>
        private void CheckPlayOption()
        {
            if (PlayEngine.Instance.CanStop)
                buttonStopPlayback.Enabled = true;
            else
                buttonStopPlayback.Enabled = false;

            if (PlayEngine.Instance.CanPause)
                buttonPause.Enabled = true;
            else
                buttonPause.Enabled = false;

            if (PlayEngine.Instance.IsPlaying)
            {
                buttonCloseFile.Enabled = false;

                // bRepeatPlay decides which mode counts as active. During repeat play,
                // buttonRepeatPlay shows IsRepeat and buttonPlay is disabled; during normal play,
                // buttonPlay shows Play and buttonRepeatPlay is disabled.
                if (bRepeatPlay)
                {
                    buttonRepeatPlay.Image = Properties.Resources.IsRepeat;
                    buttonPlay.Enabled = false;
                }
                else
                {
                    buttonPlay.Image = Properties.Resources.Play;
                    buttonRepeatPlay.Enabled = false;
                }

                buttonNewRecord.Enabled = false;
            }
            else
            {
                buttonRepeatPlay.Image = Properties.Resources.RepeatPlaying;
                buttonPlay.Image = Properties.Resources.Play_Image;
                buttonPlay.Enabled = true;
                buttonRepeatPlay.Enabled = true;
                buttonNewRecord.Enabled = true;
                buttonCloseFile.Enabled = true;
            }
        }

        /// <summary>
        /// Starts normal playback after the usual length guard.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            // When the position has reached or passed ChannelLength, Stop is called first. Play
            // then runs only if CanPlay is true after that.
            if (PlayEngine.Instance.ChannelPosition >= PlayEngine.Instance.ChannelLength)
                PlayEngine.Instance.Stop();

            if (PlayEngine.Instance.CanPlay)
            {
                // The flag is set before Play, whose CanStop change runs CheckPlayOption, so both
                // runs draw the normal play state.
                bRepeatPlay = false;
                PlayEngine.Instance.Play();
                CheckPlayOption();
            }
        }

        /// <summary>
        /// Starts looping playback. Unlike buttonPlay, it does not call Stop first when the
        /// position is at the end.
        /// </summary>
        private void buttonRepeatPlay_Click(object sender, EventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.CanPlay)
            {
                // The flag must be set before CheckPlayOption, which reads it to choose the repeat
                // images, and RepeatPlay's CanStop change runs it too.
                bRepeatPlay = true;
                PlayEngine.Instance.RepeatPlay();
                CheckPlayOption();
            }
        }

        /// <summary>
        /// Stop and Pause act only when the engine reports the matching Can flag. CheckPlayOption
        /// runs afterwards so the buttons match the new state.
        /// </summary>
        private void buttonStopPlayback_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.CanStop)
            {
                PlayEngine.Instance.Stop();
                CheckPlayOption();
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.CanPause)
            {
                PlayEngine.Instance.Pause();
                CheckPlayOption();
            }
        }

        /// <summary>
        /// Runs the effect whose name matches the double-clicked tree node, after the same length
        /// guard and playback stop used by the buttons.
        /// </summary>
        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            double curLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (curLength < PlayEngine.Instance.dblFramePeriod)
            {
                return;
            }

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();
            // A missing selected node or an exception from an effect is caught here and ignored;
            // CheckUndoRedo runs either way, so the buttons follow what the engine holds.
            try
            {
                // Each case string must match the node's Text exactly, including case and spacing.
                // A label with no matching case reaches the default branch, does nothing, and is
                // still followed by CheckUndoRedo.
                switch (treeView1.SelectedNode.Text)
                {
                    case "Amplify":
                        Effect.Amplify();
                        break;
                    // The label "Fade" runs Effect.CrossFade.
                    case "Fade":
                        Effect.CrossFade();
                        break;
                    case "Dynamic Compressor":
                        Effect.Compressor();
                        break;
                    case "Envelop":
                        Effect.Envelope();
                        break;
                    case "Normalize":
                        Effect.Normalize();
                        break;
                    // "Delay" and "Echo" both run Effect.Echo.
                    case "Delay":
                        Effect.Echo();
                        break;
                    case "Echo":
                        Effect.Echo();
                        break;
                    case "Band-Pass Filter":
                        Effect.BandPassFilter();
                        break;
                    case "High-Pass Filter":
                        Effect.HighPassFilter();
                        break;
                    case "Low-Pass Filter":
                        Effect.LowPassFilter();
                        break;
                    case "High-Shelf Filter":
                        Effect.HighShelfFilter();
                        break;
                    case "Low-Shelf Filter":
                        Effect.LowShelfFilter();
                        break;
                    case "Notch Filter":
                        Effect.NotchFilter();
                        break;
                    case "PeakEQ Filter":
                        Effect.PeakEQ_Filter();
                        break;
                    case "Equalizer":
                        Effect.Equalizer();
                        break;
                    case "Chorus":
                        Effect.Chorus();
                        break;
                    case "Flanger":
                        Effect.Flanger();
                        break;
                    // "Sweeping Phaser" and "Phaser" both run Effect.Phaser.
                    case "Sweeping Phaser":
                        Effect.Phaser();
                        break;
                    case "Noise Reduction":
                        Effect.NoiseReduction();
                        break;
                    case "Phaser":
                        Effect.Phaser();
                        break;
                    case "Reverb":
                        Effect.Reverb();
                        break;
                    case "Channel Mixer":
                        Effect.ChannelMixer();
                        break;
                    case "Change Pitch":
                        Effect.PitchChange();
                        break;
                    // "Stretch" runs Effect.ChangeTempo, the same call made by SpeedChangebutton1.
                    case "Stretch":
                        Effect.ChangeTempo();
                        break;
                    case "Insert File":
                        Effect.InsertFile();
                        break;
                    case "Silence":
                        Effect.Silence();
                        break;
                    case "Apply Invert":
                        Effect.ApplyInvert();
                        break;
                    case "Apply Reverse":
                        Effect.ApplyReverse();
                        break;
                    case "Apply Mute":
                        Effect.ApplyMute();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            { 
                
            }
            CheckUndoRedo();
        }

        /// <summary>
        /// Has no length guard, because opening a file has to work when the editor holds no audio.
        /// Playback is stopped before the dialog appears.
        /// </summary>
        private void buttonOpen1_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            OpenFile();
        }

        private void contextMenuStripSave_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The selection menu items call Effect directly, with no length guard, no playback stop
        /// and no CheckUndoRedo.
        /// </summary>
        private void toolStripMenuItemSelectToStart_Click(object sender, EventArgs e)
        {
            Effect.SelectToStart();
        }

        private void toolStripMenuItemSelectToEnd_Click(object sender, EventArgs e)
        {
            Effect.SelectToEnd();
        }

        private void toolStripMenuItemSelectSpecifiedTime_Click(object sender, EventArgs e)
        {
            Effect.SelectSpecified();
        }

        private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            Effect.SelectAll();
        }

        private void buttonHorizontalScale_Click(object sender, EventArgs e)
        {
            // Opens the menu that chooses the horizontal ruler's unit (time or samples) and
            // whether the ruler is shown.
            contextMenuStripHorizontalScale.Show(buttonHorizontalScale, 0, buttonHorizontalScale.Height);
        }

        /// <summary>
        /// Toggles Decimal and sets Sample to the opposite, so exactly one of the two stays
        /// checked. Clicking Decimal while it is already checked unchecks it and switches to
        /// Sample.
        /// </summary>
        private void toolStripMenuItemDecimal_Click(object sender, EventArgs e)
        {
            menuItemHorizontalDecimal.Checked = !menuItemHorizontalDecimal.Checked;
            menuItemHorizontalSample.Checked = !menuItemHorizontalDecimal.Checked;

            // The engine's scale changes only while the ruler is visible. While it is hidden, the
            // choice is kept only in the menu checks, and toolStripMenuItemVisible_Click reads
            // them when the ruler is shown again.
            if (PlayEngine.Instance.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
                PlayEngine.Instance.HorizontalScale = menuItemHorizontalDecimal.Checked ? (int)enHorizontalScale.TIME : (int)enHorizontalScale.SAMPLE;
        }

        /// <summary>
        /// Mirror of the Decimal handler. For example, with Decimal checked and the ruler visible,
        /// a click here checks Sample, unchecks Decimal and sets the scale to SAMPLE.
        /// </summary>
        private void toolStripMenuItemSample_Click(object sender, EventArgs e)
        {
            menuItemHorizontalSample.Checked = !menuItemHorizontalSample.Checked;
            menuItemHorizontalDecimal.Checked = !menuItemHorizontalSample.Checked;

            if (PlayEngine.Instance.HorizontalScale != (int)enHorizontalScale.NOVISIBLE)
                PlayEngine.Instance.HorizontalScale = menuItemHorizontalSample.Checked ? (int)enHorizontalScale.SAMPLE : (int)enHorizontalScale.TIME;
        }

        /// <summary>
        /// Toggles the ruler's visibility. Hiding it sets NOVISIBLE. Showing it again sets SAMPLE
        /// if the Sample item is checked and TIME otherwise, so the unit chosen before hiding is
        /// restored.
        /// </summary>
        private void toolStripMenuItemVisible_Click(object sender, EventArgs e)
        {
            menuItemHorizontalVisible.Checked = !menuItemHorizontalVisible.Checked;

            if (menuItemHorizontalVisible.Checked == true)
            {
                if (menuItemHorizontalSample.Checked == true)
                    PlayEngine.Instance.HorizontalScale = (int)enHorizontalScale.SAMPLE;
                else
                    PlayEngine.Instance.HorizontalScale = (int)enHorizontalScale.TIME;            
            }
            else
                PlayEngine.Instance.HorizontalScale = (int)enHorizontalScale.NOVISIBLE;
        }

        private void buttonVerticalScale_Click(object sender, EventArgs e)
        {
            // Opens the menu that chooses the vertical axis values.
            contextMenuStripVerticalScale.Show(buttonVerticalScale, 0, buttonVerticalScale.Height);        
        }

        /// <summary>
        /// Sets the checks directly rather than toggling them, so repeated clicks keep Sample
        /// Values selected.
        /// </summary>
        private void toolStripMenuItemSampleValues_Click(object sender, EventArgs e)
        {
            menuItemVerticalSampleValues.Checked = true;
            menuItemVerticalDecibelValues.Checked = false;

            // The engine is set to AMPLITUDE only in WAVE mode with a visible vertical scale. In
            // any other state, only the menu checks change.
            if (PlayEngine.Instance.WaveMode == (int)enWaveMode.WAVE && PlayEngine.Instance.VerticalScale != (int)enVerticalScale.NOVISIBLE)
                PlayEngine.Instance.VerticalScale = (int)enVerticalScale.AMPLITUDE;
        }
  }
}
