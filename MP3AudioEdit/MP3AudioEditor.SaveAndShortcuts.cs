/*
 * Menu, toolbar and keyboard handlers for the editor form pass user actions to the shared
 * PlayEngine instance, the static Effect editing operations and the native ADSPExAPI calls. Most
 * edit actions follow the same order: refuse when the loaded audio is shorter than one frame
 * period, stop playback if it is running, run the edit, then call CheckUndoRedo to refresh the
 * undo and redo state. Saving and recording share Effect.bIsProgress as a busy flag, so a second
 * long operation cannot start while one runs. After each in-place save the undo count is copied
 * into nRealUndo and the title is refreshed. Closing the form offers to save pending edits and can
 * cancel the close.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.IO;
using System.ComponentModel;
using WindowsFormsSoundControlLibrary;

namespace MP3AudioEdit
{
    public partial class MP3AudioEditor : Form
    {
        private void toolStripMenuItemNormalizedValues_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both checkmarks are always updated, but the scale itself changes only in waveform mode
        /// and only while the scale is visible. A hidden scale stays hidden and a spectrogram keeps
        /// its own scale. The checkmark still records the choice, so turning visibility back on
        /// later picks decibels.
        /// </summary>
        private void toolStripMenuItemDecibelValues_Click(object sender, EventArgs e)
        {
            menuItemVerticalSampleValues.Checked = false;
            menuItemVerticalDecibelValues.Checked = true;
            if (PlayEngine.Instance.WaveMode == (int)enWaveMode.WAVE &&
                PlayEngine.Instance.VerticalScale != (int)enVerticalScale.NOVISIBLE)
                PlayEngine.Instance.VerticalScale = (int)enVerticalScale.DECIBEL;
        }

        /// <summary>
        /// Flips visibility and then derives the scale from the mode and the checked menu item.
        /// WAVE mode with sample values checked gives AMPLITUDE, and WAVE mode otherwise gives
        /// DECIBEL. Any other mode gives FREQUENCY, and turning visibility off gives NOVISIBLE.
        /// </summary>
        private void toolStripMenuItemVisible1_Click(object sender, EventArgs e)
        {
            menuItemVerticalVisible.Checked = !menuItemVerticalVisible.Checked;
            if (menuItemVerticalVisible.Checked == true)
            {
                if (PlayEngine.Instance.WaveMode == (int)enWaveMode.WAVE)
                {
                    if (menuItemVerticalSampleValues.Checked == true)
                        PlayEngine.Instance.VerticalScale = (int)enVerticalScale.AMPLITUDE;
                    else
                        PlayEngine.Instance.VerticalScale = (int)enVerticalScale.DECIBEL;
                }
                else
                    PlayEngine.Instance.VerticalScale = (int)enVerticalScale.FREQUENCY;
            }
            else
                PlayEngine.Instance.VerticalScale = (int)enVerticalScale.NOVISIBLE;
        }

        /// <summary>
        /// Playback is stopped before the save menu opens.
        /// </summary>
        private void buttonSave1_Click(object sender, EventArgs e)
        {
            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop(); 

            // The menu opens at the button's bottom-left corner, because the y offset equals the
            // button height.
            contextMenuStripSave.Show(buttonSave1, 0, buttonSave1.Height);
        }


        /// <summary>
        /// Saves in place only when the undo count shows unsaved edits; with no edits the call is a
        /// no-op. An untitled document has no path yet, so it goes through Save As, as with Ctrl+S.
        /// </summary>
        private void toolStripMenuItemSaveFile_Click(object sender, EventArgs e)
        {
            // Length guard: the channel length in bytes is converted to seconds and compared with
            // one frame period. An empty channel gives 0 seconds, so it is turned away whenever
            // the period is positive.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            // Busy flag shared with the other save handlers, shortcuts and NewRecord; a second
            // save cannot start while one is marked in progress.
            if (Effect.bIsProgress)
                return; 

		    Effect.bIsProgress = true; 
           
            // "Untitled" is the marker for a document that has never been saved to a path, and the
            // test is an exact string comparison.
            if (PlayEngine.Instance.CurrentFile == "Untitled")
                SaveFile();
            else if (ADSPExAPI.GetRealUndoNum() > 0)
            {
                // The in-place save writes to strPreOpenedFile, not to CurrentFile.
                PlayEngine.Instance.SaveFile(PlayEngine.Instance.strPreOpenedFile);
                // Read after the save, so nRealUndo holds the undo count at the moment the file
                // was last written.
                nRealUndo = ADSPExAPI.GetRealUndoNum();
                UpdateTitle();
            }

            Effect.bIsProgress = false; 
        }

        /// <summary>
        /// Save As goes through SaveFile whatever the title or undo count is, under the same length
        /// guard and busy flag as Save.
        /// </summary>
        private void toolStripMenuItemSaveFileAs_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (Effect.bIsProgress)
                return; 

		    Effect.bIsProgress = true; 
            
       	    SaveFile(); 

	        Effect.bIsProgress = false; 
        }

        /// <summary>
        /// Same guards as Save As, but it writes through SaveFileSelected.
        /// </summary>
        private void toolStripMenuItemSaveSelectionAs_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (Effect.bIsProgress)
                return; 

		    Effect.bIsProgress = true; 

            SaveFileSelected(); 
        
	        Effect.bIsProgress = false; 
        }

        /// <summary>
        /// One handler for all shortcuts. Every block is checked in turn, so a press that matches
        /// several blocks runs each of them unless one returns first, so Ctrl+B asks that Shift is
        /// not held, or Ctrl+Shift+B would also set a bookmark. Keys are compared by KeyCode:
        /// Mono's KeyValue also holds the modifier bits.
        /// </summary>
        private void ShortCutKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && (int)e.KeyCode == 'N')
            {
                // A disabled toolbar button also blocks its shortcut. Return leaves the whole
                // handler, so no later block is tested for that key press.
                if (!buttonNewFile.Enabled)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 

                NewFile(); 
            }

            if (e.Control && ((int)e.KeyCode == 'O'))
            {
                if (!buttonOpen.Enabled)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                OpenFile(); 
           }

            // Unlike the menu Save, this path writes a titled document without looking at the undo
            // count. It also stops playback before writing.
            if (e.Control && (int)e.KeyCode == 'S')
            {
                if (!buttonSave.Enabled)
                    return;

                // Checked before the busy flag is set, so a refused save leaves the flag
                // unchanged.
                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <	PlayEngine.Instance.dblFramePeriod)
					return;

                if (Effect.bIsProgress)
                    return; 

		        Effect.bIsProgress = true; 

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 
                
                if (PlayEngine.Instance.CurrentFile == "Untitled")
           	    {
		            SaveFile(); 
                }
                else 
                {
                    // Saves to strPreOpenedFile and then refreshes nRealUndo and the title, in the
                    // same order as the menu Save.
                    PlayEngine.Instance.SaveFile(PlayEngine.Instance.strPreOpenedFile);
                    nRealUndo = ADSPExAPI.GetRealUndoNum();
                    UpdateTitle();
                }
	            Effect.bIsProgress = false; 
            
            }

            if (e.Control && (int)e.KeyCode == 'C')
            {
                if (!buttonCopy.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 

                // The result of Copy decides paste availability: true enables paste, and false
                // disables it.
                if (Effect.Copy())
                    CheckEnablePaste(true);
                else
                    CheckEnablePaste(false);

                CheckUndoRedo(); 

            }

            if (e.Control && (int)e.KeyCode == 'V')
            {
                if (!buttonPaste.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();
 
                Effect.Paste();

                CheckUndoRedo();
            }

            if (e.Control && (int)e.KeyCode == 'X')
            {
                if (!buttonCut.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                // Cut sets paste availability from its result, the same way Copy does.
                if (Effect.Cut())
                    CheckEnablePaste(true);
                else
                    CheckEnablePaste(false);

                CheckUndoRedo(); 

            }

            if (e.Control && (int)e.KeyCode == 'A')
            {
                if (!buttonSelect.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 

                // Select All is followed by CheckUndoRedo, which the select-to-start and
                // select-to-end blocks below do not call.
                Effect.SelectAll();
                CheckUndoRedo(); 
            }

            // Delete is tested without a modifier.
            if (e.KeyCode == Keys.Delete)
            {
                // Because no modifier is tested, Ctrl+Delete and Shift+Delete also delete.
                if (!buttonDelete.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                Effect.Delete(); 
                CheckUndoRedo(); 

            }

            if (e.Control && (int)e.KeyCode == 'T')
            {
                if (!buttonCrop.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 
                Effect.Crop();

                CheckUndoRedo(); 

            }

            // Undo has no length guard, so it still runs when the remaining audio is shorter than
            // one frame period, for example after an edit removed nearly everything.
            if (e.Control && (int)e.KeyCode == 'Z')
            {
                if (!buttonUndo.Enabled)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop(); 

                Effect.Undo();

                CheckUndoRedo();
 
            }

            // Ctrl+M trims the start and Ctrl+E trims the end; both use the same guards as the
            // other edits.
            if (e.Control && (int)e.KeyCode == 'M')
            {
                if (!buttonTrimStart.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                Effect.TrimStart();

                CheckUndoRedo();


            }

            if (e.Control && (int)e.KeyCode == 'E')
            {
                if (!buttonTrimEnd.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                Effect.TrimEnd();

                CheckUndoRedo();
            }

            if (e.Control && !e.Shift && (int)e.KeyCode == 'B')
            {
                PlayEngine.Instance.SetBookmark();
            }

            // The bookmark list opens modally, so ShowDialog blocks this handler until the dialog
            // closes.
            if (e.Control && e.Shift && (int)e.KeyCode == 'B')
            {
                BookmarkList bookmarkList = new BookmarkList();
                bookmarkList.ShowDialog();
            }

            // This block only applies the length guard and stops playback. Ctrl+Shift+R also
            // passes this test, so both R blocks run for it.
            if (e.Control && (int)e.KeyCode == 'R')
            {
                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

            }

            if (e.Control && e.Shift && (int)e.KeyCode == 'R')
            {
                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

            }

            // Ctrl+Shift+H selects from the cursor back to the start; the lowercase test covers
            // either key code the event may carry.
            if (e.Control && e.Shift)
            {
                if ((int)e.KeyCode == 'H' || (int)e.KeyCode == 'h')
                {
                    if (!buttonSelect.Enabled)
                        return;

                    if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                        PlayEngine.Instance.dblFramePeriod)
                        return;

                    if (PlayEngine.Instance.IsPlaying)
                        PlayEngine.Instance.Stop();

                    Effect.SelectToStart();
                }
           
            }

            // Shift+End selects to the end.
            if (e.Shift && e.KeyCode == Keys.End)
            {
                if (!buttonSelect.Enabled)
                    return;

                if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                    PlayEngine.Instance.dblFramePeriod)
                    return;

                if (PlayEngine.Instance.IsPlaying)
                    PlayEngine.Instance.Stop();

                Effect.SelectToEnd(); 
            }

        }

        /// <summary>
        /// The transport buttons are disabled while the modal recording dialog runs. They are
        /// re-enabled afterwards whatever the result, even when NewRecord returned at once because
        /// an operation was busy.
        /// </summary>
        private void buttonNewRecord_Click(object sender, EventArgs e)
        {

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            buttonPlay.Enabled = false;
            buttonMoveStartFile.Enabled = false;
            buttonStopPlayback.Enabled = false;
            buttonRepeatPlay.Enabled = false;
            buttonPause.Enabled = false;
            buttonMoveToEnd.Enabled = false;
            buttonNewRecord.Enabled = false;

            NewRecord();

            buttonNewRecord.Enabled = true;
            buttonPlay.Enabled = true;
            buttonMoveStartFile.Enabled = true;
            buttonStopPlayback.Enabled = true;
            buttonRepeatPlay.Enabled = true;
            buttonPause.Enabled = true;
            buttonMoveToEnd.Enabled = true;
        }

        /// <summary>
        /// When the recording dialog closes with OK, the recording is read from a fixed temporary
        /// file. A titled document gets the recording inserted into it, while an untitled one is
        /// replaced by the recording opened as a new document. The temporary file is deleted after
        /// either path, and the busy flag is set for the whole dialog and cleared at the end.
        /// </summary>
        public void NewRecord()
        {
            if (Effect.bIsProgress)
                return;


            Effect.bIsProgress = true;


            Recording recording = new Recording();
            if (recording.ShowDialog() == DialogResult.OK)
            {
                String ofile = "C:\\record.wav";

                if (PlayEngine.Instance.CurrentFile != "Untitled")
                {
                    // The path is passed as a char array ending in a NUL character, the string
                    // form these native calls take here. Waveform data is regenerated after each
                    // load so the display matches the new audio.
                    ADSPExAPI.InsertFile((ofile + "\0").ToCharArray());
                    PlayEngine.Instance.GenerateWaveformData();
                }
                else
                {
                    ADSPExAPI.OpenAudioFile((ofile + "\0").ToCharArray());
                    PlayEngine.Instance.GenerateWaveformData();

                    // CurrentFile is set to "Untitled" after opening, so the recording counts as
                    // unsaved. Ctrl+S and Save then go through SaveFile and do not write back to
                    // the temporary path.
                    PlayEngine.Instance.CurrentFile = "Untitled";
                    OpenOption();
                    UpdateTitle();
                }

                // Runs only in the OK branch, after the audio has been loaded or inserted.
                File.Delete(ofile);
            }
            Effect.bIsProgress = false;
        }


        private void buttonCrop_Click(object sender, EventArgs e)
        {
            // Same guard, stop, edit and undo-refresh order as the Ctrl+T shortcut, but without
            // the button-enabled check.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop(); 

            Effect.Crop();
            
            CheckUndoRedo(); 

        }

        private void buttonCloseFile_Click(object sender, EventArgs e)
        {
            // Closing is refused while audio plays or while the busy flag is set; the handler
            // returns without stopping playback.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                return;
            
            if (Effect.bIsProgress)
                return;
           


            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop(); 

            // After CloseFile, effect options are disabled and undo is switched off, so nothing
            // can act on the closed audio.
            Effect.CloseFile();
            DisableEffectOption(); 

            buttonUndo.Enabled = false; 
                   
            Effect.bIsProgress = false; 

        }

        private void buttonNoiseReduction_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop(); 

            Effect.NoiseReduction();

            CheckUndoRedo(); 
        }

        private void buttonFadeOutTrim_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.FadeOutTrim();

            CheckUndoRedo();

        }

        private void buttonMoveStartFile_Click(object sender, EventArgs e)
        {

            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            // Sets the position to 0 without stopping playback.
            PlayEngine.Instance.ChannelPosition = 0;
        }

        private void buttonMoveToEnd_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            // While playing, this stops playback and refreshes the play controls instead of moving
            // the position. When stopped, it puts the position at ChannelLength.
            if (PlayEngine.Instance.IsPlaying)
            {
                PlayEngine.Instance.Stop();

                CheckPlayOption();
            }
            else
            {
                PlayEngine.Instance.ChannelPosition = PlayEngine.Instance.ChannelLength;
            }

        }

        private void buttonBurnCD_Click(object sender, EventArgs e)
        {
            ADSPExAPI.RunCDBurn();
        }

        private void buttonSilenceSel_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.ApplyMute(); 
            CheckUndoRedo();
        }

        private void buttonWaveMode_Click(object sender, EventArgs e)
        {
            // Waveform mode leaves the current vertical scale as it is.
            PlayEngine.Instance.WaveMode = (int)enWaveMode.WAVE;
        }

        private void buttonSpectralMode_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.WaveMode = (int)enWaveMode.SPECTROGRAM;
            // Spectrogram mode always forces the frequency scale, even when the scale had been
            // hidden with NOVISIBLE.
            PlayEngine.Instance.VerticalScale = (int)enVerticalScale.FREQUENCY;
        }

        private void buttonLeftChannal_Click(object sender, EventArgs e)
        {
            // Display mode picks which channel is drawn: LEFT, RIGHT or ALL.
            PlayEngine.Instance.DispMode = (int)enDispMode.LEFT;
        }

        private void buttonRightChannal_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.DispMode = (int)enDispMode.RIGHT;
        }

        private void buttonBothChannal_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.DispMode = (int)enDispMode.ALL;
        }

        private void buttonSetBookmark_Click(object sender, EventArgs e)
        {
            PlayEngine.Instance.SetBookmark(); 
        }

        private void buttonOpenBookmarkList_Click(object sender, EventArgs e)
        {
            BookmarkList bookmarkList = new BookmarkList();
            bookmarkList.ShowDialog();

        }


        private void MP3AudioEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the audio is shorter than one frame period, the close goes ahead with no
            // prompt.
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            // The prompt appears only when the undo count is above zero and Save is enabled.
            // Answering No lets the close continue without saving.
            if (ADSPExAPI.GetRealUndoNum() > 0 && buttonSave.Enabled)
            {
                string strMessage = "Do you want to save the changes you made to " + PlayEngine.Instance.CurrentFile;
                string strCaption = "MP3 Audio Editor";
                // Uses the WPF MessageBox from System.Windows, so the result is compared with
                // System.Windows.MessageBoxResult and not with the WinForms DialogResult.
                System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(strMessage, strCaption, System.Windows.MessageBoxButton.YesNoCancel);

                if (result == System.Windows.MessageBoxResult.Yes)
                {
                    // The wait form is shown and refreshed so that it paints before the save
                    // blocks the UI thread.
                    WaitForm pWaitForm = new WaitForm();
                    pWaitForm.Show();
                    pWaitForm.Refresh();

                    if (PlayEngine.Instance.CurrentFile != "Untitled")
                    {
                        // On close, a titled document is written to CurrentFile, unlike Save and
                        // Ctrl+S, which write to strPreOpenedFile.
                        PlayEngine.Instance.SaveFile(PlayEngine.Instance.CurrentFile);
                        UpdateTitle(); 
                    }
                    else
                    {
                        SaveFile(); 
                    }

                    pWaitForm.Hide(); 
                }
                else if (result == System.Windows.MessageBoxResult.Cancel)
                {
                    // Setting Cancel keeps the form open and leaves the edits in memory.
                    e.Cancel = true;
                }


            }
        }

        private void buttonRepeat_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.RepeatLoop();

            CheckUndoRedo();
        }

        private void buttonPasteMix_Click(object sender, EventArgs e)
        {
            if (ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) <
                PlayEngine.Instance.dblFramePeriod)
                return;

            if (PlayEngine.Instance.IsPlaying)
                PlayEngine.Instance.Stop();

            Effect.PasteMix();

            CheckUndoRedo();
        }

        private void buttonGetfromYouTube_Click(object sender, EventArgs e)
        {
            ADSPExAPI.GetFromYouTube();
        }

        private void buttonCDRipper_Click(object sender, EventArgs e)
        {
            ADSPExAPI.RunCDRipper(); 
        }

        private void buttonHelpContent_Click(object sender, EventArgs e)
        {
            ADSPExAPI.RunHelpContent();
        }

        private void buttonWelcomeWindow_Click(object sender, EventArgs e)
        {
            // MainForm is set before Show, so the non-modal welcome window has its reference to
            // this editor from the start.
            Welcome welcome = new Welcome();
            welcome.MainForm = this; 
            welcome.Show();
            welcome.Refresh(); 
        }


        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link through Process.Start, which hands it to the system's default
            // handler.
            System.Diagnostics.Process.Start("http://www.sound-tools.example");
        }

        private void timeInfoSelection_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is disposed only
            // when present and only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
