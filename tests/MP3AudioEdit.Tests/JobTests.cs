/*
 * Drives the editor through its user jobs as xUnit tests. Each test opens or creates a document
 * with the App helpers and queues answers for the dialogs that a later click will raise. It then
 * clicks a button, picks a menu item or presses a key. Finally it checks the window title, which
 * controls are enabled, the play engine's state, and the samples read back from the document or
 * from a written file. An Answer must be queued before the click that opens its dialog.
 * PlayEngine.Instance and files in the temp folder and under C:\ outlive a test, so tests that
 * depend on them delete or reset them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MP3AudioEdit.Tests.App;

namespace MP3AudioEdit.Tests
{
    /// <summary>One test a job of jobs.md, started where the user starts it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Finds the NumericUpDown with the given name inside a dialog and sets its Value, so
        /// dialog answers can fill numeric fields by name.
        /// </summary>
        static void Set(Form d, string input, decimal value) { Find<NumericUpDown>(d, input).Value = value; }

        /// <summary>Peak of a 44.1 kHz channel between two times in seconds.</summary>
        static double PeakIn(double[] s, double from, double to) { return Wav.Peak(s, (int)(from * 44100), (int)(to * 44100)); }

        /// <summary>
        /// Reads the Enabled flag of a named main-window control through Run, so every enable check
        /// takes the same path as the other reads of editor state.
        /// </summary>
        static bool Enabled(string control) { return Run(() => C<Control>(control).Enabled); }

        [Fact]
        public void Start_ShowsTheEmptyEditorAndTheWelcomeWindow()
        {
            // The start-up values are read before this test runs: an untitled 44.1 kHz, 16-bit
            // stereo document, with effects disabled, Open enabled and the welcome window showing.
            Assert.Equal("Free Audio Editor - Untitled[PCM44100Hz,16bit,Stereo]", StartTitle);
            Assert.False(StartAmplifyEnabled);
            Assert.True(StartOpenEnabled);
            Assert.True(StartWelcomeShown);
        }

        [Fact]
        public void NewFile_MakesAnEmptyDocumentOfTheChosenFormat()
        {
            Open();
            // The NewSample answer is queued before the click so that the dialog opened by
            // buttonNewFile is filled with 22050 Hz mono; the title must then carry exactly that
            // format, and an empty document must leave Amplify disabled.
            Answer<NewSample>(d =>
            {
                Set(d, "numericUpDownSampleRate", 22050);
                Find<RadioButton>(d, "radioButtonMono").Checked = true;
            });
            Click("buttonNewFile");
            Assert.Equal("Free Audio Editor - Untitled[PCM22050Hz,16bit,Mono]", Run(() => Editor.Text));
            Assert.Equal(0, Length);
            Assert.False(Enabled("buttonAmplify1"));
        }

        [Fact]
        public void Open_ShowsTheWaveformLengthAndTitle()
        {
            string path = Open();
            Assert.Equal(2.0, Length, 2);
            Run(() =>
            {
                // The loaded two-second file must produce a waveform of more than 1000 points, and
                // the title must show the full path followed by the format.
                Assert.True(PlayEngine.Instance.WaveformData.Length > 1000);
                Assert.Equal("Free Audio Editor - " + path + "[PCM44100Hz,16bit,Stereo]", Editor.Text);
                Assert.True(C<Button>("buttonAmplify1").Enabled);
            });
            // Opening a file appends its path to the log, so the newest entry read back must be
            // this path.
            Assert.Equal(path, LogInfo.ReadAllLogs().Last());
        }

        [Fact]
        public void CtrlS_WritesTheEditBackAndClearsTheStar()
        {
            string path = Open();
            // Invert marks the document as changed, which the title shows as a star right after
            // the dash.
            Click("buttonInvert");
            Assert.Contains(" - *", Run(() => Editor.Text));
            Key(Keys.Control | Keys.S);
            Assert.DoesNotContain("*", Run(() => Editor.Text));
            int rate;
            double[][] s = Wav.Read(path, out rate);
            // The saved file is read back from disk, so sample 100 of the left channel must be the
            // negated test tone, which proves Ctrl+S wrote the edit and not the original.
            Assert.Equal(-Wav.Tones(100, 0), s[0][100], 3);
            // A second edit after the save must bring the star back, so the changed flag is
            // cleared only by the save.
            Click("buttonInvert");
            Assert.Contains(" - *", Run(() => Editor.Text));
        }

        [Fact]
        public void SaveMenu_WritesAnMp3InItsOwnFormat()
        {
            // Opening with ext ".mp3" makes the save path an MP3; the 50 percent gain is expected
            // to halve the 0.5 peak to 0.25.
            string path = Open(Wav.Tones, ext: ".mp3");
            Answer<Amplify>(d => Set(d, "numericUpDownGain", 50));
            Click("buttonAmplify1");
            Menu("toolStripMenuItemSaveFile");
            byte[] head = File.ReadAllBytes(path).Take(3).ToArray();
            // A valid MP3 starts either with an ID3 tag ('I','D','3') or directly with a frame
            // sync byte of 0xFF, so either header proves the file was written as MP3 rather than
            // WAV.
            Assert.True(head[0] == 'I' && head[1] == 'D' && head[2] == '3' || head[0] == 0xFF);
            string wav = Wav.Unique(".wav");
            // sox decodes the MP3 into a fresh WAV so its samples can be measured; the peak is
            // compared to one decimal place only, because MP3 coding changes the samples slightly.
            Wav.Tool("sox", "-q \"" + path + "\" \"" + wav + "\"");
            int rate;
            Assert.Equal(0.25, Wav.Peak(Wav.Read(wav, out rate)[0]), 1);
        }

        [Fact]
        public void CloseFile_EmptiesTheDocumentAndDisablesTheEffects()
        {
            Open();
            // Closing must empty the document and disable both effects and Save, just as a new
            // empty document does.
            Click("buttonCloseFile");
            Assert.Equal(0, Length);
            Assert.False(Enabled("buttonAmplify1"));
            Assert.False(Enabled("buttonSave"));
        }

        [Fact]
        public void Playback_FollowsTheButtonsAndStopsAtTheEnd()
        {
            Open();
            // Play must start the engine and switch the transport: Pause and Stop are enabled
            // while Repeat is disabled.
            Click("buttonPlay");
            Assert.True(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.True(Enabled("buttonPause") && Enabled("buttonStopPlayback"));
            Assert.False(Enabled("buttonRepeatPlay"));
            Click("buttonPause");
            Assert.False(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.True(Enabled("buttonPlay"));
            // Stopping disables Stop again; MoveToEnd then sets the position to the two-second
            // length and MoveStartFile sets it back to zero.
            Click("buttonStopPlayback");
            Assert.False(Enabled("buttonStopPlayback"));
            Click("buttonMoveToEnd");
            Assert.Equal(2.0, Run(() => PlayEngine.Instance.ChannelPosition), 2);
            Click("buttonMoveStartFile");
            Assert.Equal(0, Run(() => PlayEngine.Instance.ChannelPosition));

            // Starting 0.2 s before the end: after 100 ms the position must lie between 1.85 and
            // 2.0, and the timer display must show exactly the engine's position.
            Run(() => PlayEngine.Instance.ChannelPosition = 1.8);
            Click("buttonPlay");
            Thread.Sleep(100);
            Tick();
            double pos = Run(() => PlayEngine.Instance.ChannelPosition);
            Assert.InRange(pos, 1.85, 2.0);
            Assert.Equal(TimeSpan.FromSeconds(pos), Run(() => C<WindowsFormsSoundControlLibrary.SingleTimer>("timeCurrent").CurrentTime));
            // A further 250 ms brings the elapsed time to 350 ms, more than the 200 ms left, so
            // playback must have stopped by itself and Play and Repeat must be enabled again.
            Thread.Sleep(250);
            Tick();
            Assert.False(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.True(Enabled("buttonPlay") && Enabled("buttonRepeatPlay"));
        }

        [Fact]
        public void RepeatPlay_LoopsTheSelectionUntilStopped()
        {
            Open();
            // A half-second selection from 0.5 s to 1.0 s is what the repeat loop plays.
            Select(0.5, 1.0);
            // The transport as the Repeat button leaves it, and again after the loop restarts.
            Action repeating = () =>
            {
                Assert.True(Enabled("buttonStopPlayback") && Enabled("buttonPause") && Enabled("buttonRepeatPlay"));
                Assert.False(Enabled("buttonPlay"));
            };
            Click("buttonRepeatPlay");
            repeating();
            // 600 ms is longer than the 500 ms selection, so the loop must have wrapped; after the
            // Tick the engine still plays and the position is back near the selection start of 0.5
            // s.
            Thread.Sleep(600);
            Tick();
            Assert.True(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.Equal(0.5, Run(() => PlayEngine.Instance.ChannelPosition), 2);
            repeating();
            Thread.Sleep(100);
            Tick();
            // Stopping a repeat must park the position at the selection start, checked to three
            // places, and not where the loop happened to be.
            Click("buttonStopPlayback");
            Assert.False(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.Equal(0.5, Run(() => PlayEngine.Instance.ChannelPosition), 3);
        }

        /// <summary>
        /// Yields one-element argument arrays for the MemberData theory, one for each way of making
        /// a selection.
        /// </summary>
        public static IEnumerable<object[]> Selections()
        {
            foreach (string s in new[] { "drag", "menu all", "menu to start", "menu to end", "menu specified", "Ctrl+A", "Shift+End", "Ctrl+Shift+H" })
                yield return new object[] { s };
        }

        [Theory]
        [MemberData(nameof(Selections))]
        public void Select_SetsTheSelectionAndTheEditButtons(string how)
        {
            Open();
            // Position 0.5 s is the anchor for the partial selections: "to start" must give 0–0.5
            // and "to end" must give 0.5–2, while the default expectation of 0–2 is the whole
            // file.
            Run(() => PlayEngine.Instance.ChannelPosition = 0.5);
            double begin = 0, end = 2;
            switch (how)
            {
                case "drag":
                    Run(() =>
                    {
                        var w = C<WindowsFormsSoundControlLibrary.WaveForm>("waveForm");
                        // A left-button drag from a quarter to half of the control width is
                        // simulated by calling the protected mouse handlers. On two seconds of
                        // audio this is roughly 0.5 s to 1.0 s. The wide ranges allow for the
                        // control's margins.
                        int y = w.Height / 3;
                        Call(w, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, w.Width / 4, y, 0));
                        Call(w, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, w.Width / 2, y, 0));
                        Call(w, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, w.Width / 2, y, 0));
                    });
                    // After a drag the expected bounds are taken from the engine itself, so the
                    // shared checks below then compare the engine with the selection display.
                    begin = Run(() => PlayEngine.Instance.SelectionBegin.TotalSeconds);
                    end = Run(() => PlayEngine.Instance.SelectionEnd.TotalSeconds);
                    Assert.InRange(begin, 0.3, 0.6);
                    Assert.InRange(end, 0.8, 1.1);
                    break;
                case "menu all": Menu("toolStripMenuItemSelectAll"); break;
                case "menu to start": Menu("toolStripMenuItemSelectToStart"); end = 0.5; break;
                case "menu to end": Menu("toolStripMenuItemSelectToEnd"); begin = 0.5; break;
                case "menu specified":
                    // The SelectionTime dialog is answered with 0.25 s and 1.5 s before the menu
                    // item opens it.
                    Answer<SelectionTime>(d => { Set(d, "numericUpDownStartTime", 0.25m); Set(d, "numericUpDownEndTime", 1.5m); });
                    Menu("toolStripMenuItemSelectSpecifiedTime");
                    begin = 0.25; end = 1.5;
                    break;
                case "Ctrl+A": Key(Keys.Control | Keys.A); break;
                // Shift+End selects from the current position to the end, and Ctrl+Shift+H from
                // the start to the current position, matching the two menu items.
                case "Shift+End": Key(Keys.Shift | Keys.End); begin = 0.5; break;
                case "Ctrl+Shift+H": Key(Keys.Control | Keys.Shift | Keys.H); end = 0.5; break;
            }
            Run(() =>
            {
                Assert.Equal(begin, PlayEngine.Instance.SelectionBegin.TotalSeconds, 2);
                Assert.Equal(end, PlayEngine.Instance.SelectionEnd.TotalSeconds, 2);
                // The selection display must show the same end as the engine, and Cut and Crop are
                // enabled only while a selection exists.
                Assert.Equal(PlayEngine.Instance.SelectionEnd, C<WindowsFormsSoundControlLibrary.TimeInfo>("timeInfoSelection").SelectionEnd);
                Assert.True(C<Button>("buttonCut1").Enabled && C<Button>("buttonCrop").Enabled);
            });
            // An empty selection from 0 to 0 must disable Cut again.
            Select(0, 0);
            Assert.False(Enabled("buttonCut1"));
        }

        /// <summary>
        /// Yields one argument array for each clipboard or selection edit button tested below.
        /// </summary>
        public static IEnumerable<object[]> ClipboardEdits()
        {
            foreach (string s in new[] { "buttonCut1", "buttonCopy1", "buttonPaste1", "buttonDelete1", "buttonCrop1", "buttonCopytoNew", "buttonPasteMix", "buttonRepeat1" })
                yield return new object[] { s };
        }

        [Theory]
        [MemberData(nameof(ClipboardEdits))]
        public void ClipboardEdit_ChangesTheLengthAndSamples(string button)
        {
            // Wav.Burst is used because the checks below expect sound only in its first half
            // second, so where silence and peaks land shows how the edit moved audio.
            Open(Wav.Burst);
            Select(0, 0.5);
            // The clipboard file is deleted first so that File.Exists afterwards proves this Cut
            // or Copy wrote it.
            File.Delete(@"C:\ct.wav");
            if (button == "buttonPaste1" || button == "buttonPasteMix")
            {
                // Both paste edits need something on the clipboard, so the burst from 0 to 0.5 s
                // is copied and then a new selection from 0.25 to 0.75 s is made for the paste
                // target.
                Click("buttonCopy1");
                Select(0.25, 0.75);
            }
            if (button == "buttonPasteMix")
                Answer<PasteMix>(d => Find<TextBox>(d, "textBoxSelectPart").Text = "50");
            if (button == "buttonRepeat1")
                Answer<RepeatLoop>(d => Set(d, "numericUpDownRepeatNumber", 2));
            Click(button);
            // The left channel of the document after the edit; PeakIn ranges below are in seconds
            // at 44.1 kHz.
            double[] s = Wav.Document()[0];
            switch (button)
            {
                case "buttonCut1":
                    // Cutting the 0.5 s burst leaves 1.5 s with no sound at all, writes the
                    // clipboard file and enables both paste buttons.
                    Assert.Equal(1.5, Length, 2);
                    Assert.True(File.Exists(@"C:\ct.wav"));
                    Assert.True(Enabled("buttonPaste1") && Enabled("buttonPasteMix"));
                    Assert.Equal(0, PeakIn(s, 0, 1.5));
                    break;
                case "buttonCopy1":
                    Assert.Equal(2, Length, 2);
                    Assert.True(File.Exists(@"C:\ct.wav") && Enabled("buttonPaste"));
                    break;
                case "buttonPaste1":
                    // Pasting 0.5 s adds to the length, from 2 s to 2.5 s; the checks expect the
                    // burst between 0.3 and 0.5 s and silence between 0.55 and 0.7 s.
                    Assert.Equal(2.5, Length, 2);
                    Assert.Equal(0.5, PeakIn(s, 0.3, 0.5), 2);
                    Assert.Equal(0, PeakIn(s, 0.55, 0.7));
                    break;
                case "buttonDelete1":
                    Assert.Equal(1.5, Length, 2);
                    break;
                case "buttonCrop1":
                case "buttonCopytoNew":
                    // Crop keeps only the selection, and Copy to New makes a document of it, so
                    // both leave 0.5 s that starts with the burst.
                    Assert.Equal(0.5, Length, 2);
                    Assert.Equal(0.5, PeakIn(s, 0, 0.2), 2);
                    break;
                case "buttonPasteMix":
                    // Mixing keeps the length at 2 s. A 50 percent mix over 0.25–0.5 s is checked
                    // only to one place, while the untouched burst before 0.24 s keeps its 0.5
                    // peak.
                    Assert.Equal(2, Length, 2);
                    Assert.Equal(0.5, PeakIn(s, 0.26, 0.49), 1);
                    Assert.Equal(0.5, PeakIn(s, 0, 0.24), 2);
                    break;
                case "buttonRepeat1":
                    // Repeating the 0.5 s selection twice adds 2 × 0.5 = 1 s, so 2 s becomes 3 s,
                    // and the burst must appear again at 0.5 s and at 1.0 s.
                    Assert.Equal(3, Length, 2);
                    Assert.Equal(0.5, PeakIn(s, 0.5, 0.7), 2);
                    Assert.Equal(0.5, PeakIn(s, 1.0, 1.2), 2);
                    break;
            }
        }

        [Fact]
        public void UndoRedo_RestoresTheAudioAndFollowsTheCounts()
        {
            Open();
            Click("buttonInvert");
            // One edit enables Undo and leaves Redo disabled; after undoing, Redo is enabled and
            // the second Undo button is disabled because nothing is left to undo.
            Assert.True(Enabled("buttonUndo1"));
            Assert.False(Enabled("buttonRedo1"));
            Click("buttonUndo1");
            Assert.True(Enabled("buttonRedo1"));
            Assert.False(Enabled("buttonUndo"));
            // Sample 100 is compared with the generated tone: equal after undo, negated after
            // redo, and equal again after Ctrl+Z undoes the redone edit.
            Assert.Equal(Wav.Tones(100, 0), Wav.Document()[0][100], 3);
            Click("buttonRedo1");
            Assert.Equal(-Wav.Tones(100, 0), Wav.Document()[0][100], 3);
            Key(Keys.Control | Keys.Z);
            Assert.Equal(Wav.Tones(100, 0), Wav.Document()[0][100], 3);
        }

        [Theory]
        [InlineData("buttonFade1")]
        [InlineData("buttonSilenceSel")]
        [InlineData("buttonCopytoNew")]
        public void Undo_IsOfferedAfterFadeSilenceAndCopyToNew(string button)
        {
            Open();
            Select(0.5, 1.0);
            if (button == "buttonFade1")
                Answer<CrossFade>(d => { Set(d, "numericUpDownInitAmp", 100); Set(d, "numericUpDownFinalAmp", 0); });
            Click(button);
            Assert.True(Enabled("buttonUndo") && Enabled("buttonUndo1"));
            Key(Keys.Control | Keys.Z);
            Assert.Equal(2, Length, 2);
            // Sample 33075 is at 0.75 s (0.75 × 44100), inside the 0.5–1.0 s selection, so its
            // return to the tone value proves the undo restored the edited range.
            Assert.Equal(Wav.Tones(33075, 0), Wav.Document()[0][33075], 3);
        }

        /// <summary>
        /// Yields one argument array for each insert, trim, silence or record control; the names
        /// starting with "Insert" are menu items, the others buttons.
        /// </summary>
        public static IEnumerable<object[]> InsertsAndTrims()
        {
            foreach (string s in new[] { "InsertSilenceMenu_Begin", "InsertSilenceMenu_Current", "InsertSilenceMenu_End", "buttonSilenceSel", "buttonTrimStart", "buttonTrimEnd", "buttonFadeOutTrim", "buttonNewRecord" })
                yield return new object[] { s };
        }

        [Theory]
        [MemberData(nameof(InsertsAndTrims))]
        public void InsertOrTrim_ChangesTheLengthAndSamples(string control)
        {
            Open(Wav.Tones);
            Select(0.5, 1.0);
            // The position is put at 1.0 s, the end of the selection, so inserts at the current
            // position are expected to land there.
            Run(() => PlayEngine.Instance.ChannelPosition = 1.0);
            if (control.StartsWith("Insert"))
                Answer<Silence>(d => Set(d, "numericUpDownSilenceTime", 0.5m));
            if (control == "buttonNewRecord")
                Answer<Recording>(d =>
                {
                    // Recording for about 300 ms inside the dialog answer, then stopping, gives a
                    // short take for the record button to insert.
                    Find<Button>(d, "buttonRecord").PerformClick();
                    Thread.Sleep(300);
                    Find<Button>(d, "buttonStop").PerformClick();
                });
            if (control.StartsWith("button")) Click(control); else Menu(control);
            double[] s = Wav.Document()[0];
            switch (control)
            {
                case "InsertSilenceMenu_Begin": Assert.Equal(2.5, Length, 2); Assert.Equal(0, PeakIn(s, 0, 0.49)); break;
                // Silence inserted at the 1.0 s position must be silent from 1.01 to 1.49 s while
                // the tone before it, from 0.5 to 0.99 s, stays above 0.4.
                case "InsertSilenceMenu_Current": Assert.Equal(2.5, Length, 2); Assert.Equal(0, PeakIn(s, 1.01, 1.49)); Assert.True(PeakIn(s, 0.5, 0.99) > 0.4); break;
                case "InsertSilenceMenu_End": Assert.Equal(2.5, Length, 2); Assert.Equal(0, PeakIn(s, 2.01, 2.5)); break;
                // Silencing the selection keeps the length but zeroes 0.51–0.99 s, while the tone
                // after the selection must survive.
                case "buttonSilenceSel": Assert.Equal(2, Length, 2); Assert.Equal(0, PeakIn(s, 0.51, 0.99)); Assert.True(PeakIn(s, 1.01, 1.5) > 0.4); break;
                case "buttonTrimStart": Assert.Equal(1.0, Length, 2); break;
                case "buttonTrimEnd": Assert.Equal(1.0, Length, 2); Assert.True(PeakIn(s, 0.9, 1.0) > 0.4); break;
                // Fade Out and Trim leaves 1.0 s whose last 50 ms are nearly silent (below 0.1)
                // and whose earlier tone is still above 0.4.
                case "buttonFadeOutTrim": Assert.Equal(1.0, Length, 2); Assert.True(PeakIn(s, 0.95, 1.0) < 0.1); Assert.True(PeakIn(s, 0.5, 0.55) > 0.4); break;
                case "buttonNewRecord":
                    // The take of about 300 ms must be inserted, so the length lies between 2.25
                    // and 2.8 s. The part just after the 1.0 s position is expected to be silent,
                    // and the temporary record file must be gone.
                    Assert.InRange(Length, 2.25, 2.8);
                    Assert.Equal(0, PeakIn(s, 1.01, 1.2));
                    Assert.False(File.Exists(@"C:\record.wav"));
                    break;
            }
        }

        /// <summary>An effect button, the dialog answer, the fixture and what the samples show.</summary>
        class Case
        {
            public string Button;
            public Func<int, int, double> Signal = Wav.Tones;
            public Action<Form> Answer;
            public Action<double[][]> Check;
        }

        /// <summary>
        /// L300 is the 300 Hz level of the left channel and R5k the 5 kHz level of the right
        /// channel; the filter cases expect a band that is kept to stay above 0.4.
        /// </summary>
        static double L300(double[][] s) { return Wav.Level(s[0], 300); }
        static double R5k(double[][] s) { return Wav.Level(s[1], 5000); }
        /// <summary>
        /// RMS of the left channel from 22050 to 33075, that is 0.5 to 0.75 s; for a Burst this is
        /// just after the burst ends, where any reverb tail must be.
        /// </summary>
        static double Tail(double[][] s) { return Wav.Rms(s[0], 22050, 33075); }
        /// <summary>
        /// Passes if any of the first 44100 left samples, which is one second, differs from the
        /// source tone by more than 0.05; it is used for effects whose exact output is not pinned.
        /// </summary>
        static void Changed(double[][] s) { Assert.True(Enumerable.Range(0, 44100).Max(i => Math.Abs(s[0][i] - Wav.Tones(i, 0))) > 0.05); }
        /// <summary>
        /// A repeatable noise signal that depends only on sample index and channel. i * 2 + ch
        /// gives each sample and channel its own seed. The shifts and multiplies mix it into a
        /// 32-bit value. Dividing by uint.MaxValue gives 0 to 1, which *2-1 maps to -1 to 1 and 0.1
        /// scales to -0.1 to 0.1. Uniform noise of that span has an RMS of 0.1/√3, about 0.0577.
        /// </summary>
        static double Noise(int i, int ch)
        {
            uint x = (uint)(i * 2 + ch);
            x ^= x >> 16; x *= 0x7feb352d; x ^= x >> 15; x *= 0x846ca68b; x ^= x >> 16;
            return 0.1 * (x / (double)uint.MaxValue * 2 - 1);
        }

        static void Envelope(Form d)
        {
            // The envelope control is found inside the open dialog and refreshed before the
            // simulated click; the same click is used for the volume envelope and for the
            // equalizer curve.
            var env = Find<WindowsFormsSoundControlLibrary.Envelope>(d, "envelope");
            env.Refresh();
            // The last point of the flat 0 dB line, dragged to the bottom of the curve's area.
            var e = new MouseEventArgs(MouseButtons.Left, 1, env.Width - 26, env.Height - 21, 0);
            Call(env, "OnMouseDown", e);
            Call(env, "OnMouseUp", e);
        }

        /// <summary>
        /// ToDictionary keys the cases by Button, so each button name may appear only once, and the
        /// theory data below is taken from these keys.
        /// </summary>
        static readonly Dictionary<string, Case> Effects = new Case[]
        {
            new Case { Button = "buttonAmplify1", Answer = d => Set(d, "numericUpDownGain", 50), Check = s => Assert.Equal(0.25, Wav.Peak(s[0]), 2) },
            new Case { Button = "buttonFade1", Answer = d => { Set(d, "numericUpDownInitAmp", 100); Set(d, "numericUpDownFinalAmp", 0); },
                Check = s => { Assert.Equal(0.5, Wav.Peak(s[0], 0, 2000), 1); Assert.True(Wav.Peak(s[0], 86000) < 0.05); } },
            new Case { Button = "buttonFadeIn1", Check = s => { Assert.True(Wav.Peak(s[0], 0, 2000) < 0.05); Assert.Equal(0.5, Wav.Peak(s[0], 86000), 1); } },
            new Case { Button = "buttonFadOut1", Check = s => { Assert.Equal(0.5, Wav.Peak(s[0], 0, 2000), 1); Assert.True(Wav.Peak(s[0], 86000) < 0.05); } },
            new Case { Button = "buttonNormalize1", Answer = d => Set(d, "numericUpDownLevel", -12), Check = s => Assert.Equal(0.25, Wav.Peak(s[0]), 2) },
            new Case { Button = "buttonEnvelop", Answer = Envelope, Check = s => Assert.True(Wav.Rms(s[0], 80000) < 0.5 * Wav.Rms(s[0], 0, 4000)) },
            new Case { Button = "buttonCompressor", Answer = d => { Find<TrackBar>(d, "trackBarThreshod").Value = -20; Find<TrackBar>(d, "trackBarRatio").Value = 8; Find<CheckBox>(d, "checkBoxNormalize").Checked = false; },
                Check = s => Assert.InRange(Wav.Rms(s[0], 22050), 0.05, 0.3) },
            new Case { Button = "buttonEcho1", Signal = Wav.Burst, Answer = d => { Set(d, "numericUpDownDelayTime", 0.5m); Set(d, "numericUpDownDecayFactor", 0.3m); },
                Check = s => Assert.Equal(0.15, Wav.Peak(s[0], 22050, 33075), 2) },
            new Case { Button = "buttonVibrato", Check = s => { Assert.True(L300(s) < 0.4); Assert.InRange(Wav.Rms(s[0]), 0.3, 0.4); } },
            new Case { Button = "buttonChorus", Check = Changed },
            new Case { Button = "buttonFlanger", Check = Changed },
            new Case { Button = "buttonPhaser", Check = Changed },
            new Case { Button = "buttonReverb", Signal = Wav.Burst, Check = s => Assert.True(Tail(s) > 0.005) },
            new Case { Button = "buttonBandPassFilter", Answer = d => Set(d, "numericUpDownFc", 5000), Check = s => { Assert.True(L300(s) < 0.1); Assert.True(R5k(s) > 0.4); } },
            new Case { Button = "buttonHighPassFilter", Answer = d => Set(d, "numericUpDownFc", 2000), Check = s => { Assert.True(L300(s) < 0.05); Assert.True(R5k(s) > 0.4); } },
            new Case { Button = "buttonLowPassFilter", Answer = d => Set(d, "numericUpDownFc", 1000), Check = s => { Assert.True(L300(s) > 0.4); Assert.True(R5k(s) < 0.05); } },
            new Case { Button = "buttonHighShelfFilter", Answer = d => Set(d, "numericUpDownFc", 2000), Check = s => { Assert.True(L300(s) > 0.4); Assert.InRange(R5k(s), 0.08, 0.2); } },
            new Case { Button = "buttonLowShelfFilter", Answer = d => Set(d, "numericUpDownFc", 600), Check = s => { Assert.InRange(L300(s), 0.08, 0.25); Assert.True(R5k(s) > 0.4); } },
            new Case { Button = "buttonNotchFilter", Answer = d => Set(d, "numericUpDownFc", 300), Check = s => { Assert.True(L300(s) < 0.05); Assert.True(R5k(s) > 0.4); } },
            new Case { Button = "buttonPeakEQ", Answer = d => Set(d, "numericUpDownFc", 300), Check = s => { Assert.InRange(L300(s), 0.115, 0.135); Assert.True(R5k(s) > 0.4); } },
            new Case { Button = "buttonEqualizer", Answer = Envelope, Check = s => { Assert.True(L300(s) > 0.4); Assert.InRange(R5k(s), 0.1, 0.45); } },
            new Case { Button = "buttonPitchChange", Check = s => { Assert.Equal(2, s[0].Length / 44100.0, 2); Assert.True(Wav.Level(s[0], 330) > 0.3); Assert.True(L300(s) < 0.1); } },
            new Case { Button = "SpeedChangebutton1", Check = s => { Assert.Equal(1.6, s[0].Length / 44100.0, 2); Assert.True(L300(s) > 0.3); } },
            new Case { Button = "buttonMixStereoChannels", Answer = d => { Set(d, "numericUpDownLeftFromLeft", 100); Set(d, "numericUpDownRightFromLeft", 0); },
                Check = s => { Assert.InRange(Wav.Level(s[0], 5000), 0.2, 0.3); Assert.True(L300(s) > 0.45); Assert.True(Wav.Level(s[1], 300) < 0.01); Assert.InRange(R5k(s), 0.2, 0.3); } },
            new Case { Button = "buttonInvert", Check = s => Assert.Equal(-Wav.Tones(100, 1), s[1][100], 3) },
            new Case { Button = "buttonReverse", Signal = Wav.Burst, Check = s => { Assert.Equal(0, Wav.Peak(s[0], 0, 60000)); Assert.Equal(0.5, Wav.Peak(s[0], 77000), 2); } },
            new Case { Button = "buttonNoiseReduction1", Signal = Noise, Answer = d => Set(d, "numericUpDownSensitivity", -25), Check = s => Assert.True(Wav.Rms(s[0]) < 0.5 * 0.1 / Math.Sqrt(3)) },
            new Case { Button = "buttonBreathNoiseReduction", Signal = Noise, Answer = d => Set(d, "numericUpDownSensitivity", -25), Check = s => Assert.True(Wav.Rms(s[0]) < 0.5 * 0.1 / Math.Sqrt(3)) },
        }.ToDictionary(c => c.Button);

        /// <summary>
        /// Turns each key of Effects into a one-element argument array for the effect theory.
        /// </summary>
        public static IEnumerable<object[]> EffectButtons() { return Effects.Keys.Select(k => new object[] { k }); }

        [Theory]
        [MemberData(nameof(EffectButtons))]
        public void Effect_ChangesTheSamplesAsSet(string button)
        {
            Case c = Effects[button];
            Open(c.Signal);
            // The four listed buttons get no queued answer. Every other case queues its Answer,
            // which may be null, before the click that opens the effect's dialog.
            if (!new[] { "buttonFadeIn1", "buttonFadOut1", "buttonInvert", "buttonReverse" }.Contains(button))
                Answer(c.Answer);
            Click(button);
            // Check receives every channel of the document after the effect has run.
            c.Check(Wav.Document());
        }

        [Fact]
        public void Resample_ChangesTheRateInTheTitle()
        {
            Open();
            // Resampling to 22050 Hz must change the rate in the title and in the document. The 2
            // s length gives 2 × 22050 = 44100 samples.
            Answer<Resample>(d => Set(d, "numericUpDownOutRate", 22050));
            Click("buttonResample");
            Assert.EndsWith("[PCM22050Hz,16bit,Stereo]", Run(() => Editor.Text));
            int rate;
            double[][] s = Wav.Document(out rate);
            Assert.Equal(22050, rate);
            Assert.Equal(44100, s[0].Length);
        }

        [Theory]
        [InlineData("buttonAmplify", typeof(Amplify))]
        [InlineData("buttonFade", typeof(CrossFade))]
        [InlineData("buttonSpeedChange", typeof(SpeedChange))]
        [InlineData("buttonNoiseReduction", typeof(NoiseReduction))]
        [InlineData("buttonNormalize", typeof(Normalize))]
        [InlineData("buttonEcho", typeof(Echo))]
        public void HomeEffectButton_OpensTheEffectsDialog(string button, Type dialog)
        {
            Open();
            string seen = null;
            // Any form that opens is answered by clicking its Cancel button, and only its type
            // name is recorded, so the test checks which dialog opened and leaves the document
            // unchanged.
            Answer<Form>(d => seen = d.GetType().Name, "buttonCancel");
            Click(button);
            Assert.Equal(dialog.Name, seen);
        }

        [Fact]
        public void EffectTree_RunsTheNodesEffectOnDoubleClick()
        {
            Open(Wav.Burst);
            Run(() =>
            {
                // The node is searched among the second-level nodes of the tree by its text, and a
                // double-click is simulated through the protected handler.
                TreeView tree = C<TreeView>("treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "Apply Reverse");
                Call(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
            });
            // The result must match the Reverse case: the 0.5 burst now peaks at the end of the
            // file.
            Assert.Equal(0.5, Wav.Peak(Wav.Document()[0], 77000), 2);
        }

        [Fact]
        public void Record_MakesANewUntitledDocument()
        {
            Open();
            // A new empty document is made first, so the recording must become its content.
            Answer<NewSample>();
            Click("buttonNewFile");
            Answer<Recording>(d =>
            {
                Find<Button>(d, "buttonRecord").PerformClick();
                Thread.Sleep(400);
            });
            Click("buttonNewRecord");
            // About 400 ms was recorded, so the document length must lie between 0.35 and 0.8 s;
            // it stays untitled, the effects become enabled and the temporary record file is gone.
            Assert.InRange(Length, 0.35, 0.8);
            Assert.StartsWith("Free Audio Editor - Untitled[PCM44100Hz", Run(() => Editor.Text));
            Assert.True(Enabled("buttonAmplify1"));
            Assert.False(File.Exists(@"C:\record.wav"));
        }

        [Fact]
        public void ImportFromVideo_WritesTheSoundTrack()
        {
            string video = Wav.Unique(".mp4"), audio = Wav.Unique(".wav");
            // ffmpeg builds a one-second test video with a 440 Hz sine soundtrack at a fresh path.
            Wav.Tool("ffmpeg", "-v error -y -f lavfi -i testsrc=d=1:s=64x48 -f lavfi -i sine=f=440:d=1 -shortest \"" + video + "\"");
            Answer<ImportAudioFromVideo>(d =>
            {
                Find<TextBox>(d, "textBoxVideo").Text = video;
                Find<TextBox>(d, "textBoxAudio").Text = audio;
                // The message answer is queued before Convert is clicked, because it is consumed
                // by whatever message box appears during the conversion.
                AnswerMessage();
                Find<Button>(d, "buttonConvert").PerformClick();
            }, "buttonClose");
            Click("buttonImportFromVideo1");
            int rate;
            double[] s = Wav.Read(audio, out rate)[0];
            // The extracted WAV must be about one second long, and the 440 Hz level is measured at
            // the file's own rate.
            Assert.InRange(s.Length / (double)rate, 0.9, 1.1);
            Assert.True(Wav.Level(s, 440, rate) > 0.05);
        }

        [Fact]
        public void EditTags_WritesTheTagsBack()
        {
            string path = Open(Wav.Tones, ext: ".mp3");
            Answer<EditID3Tags>(d =>
            {
                Find<TextBox>(d, "textBoxTitle").Text = "A title";
                Find<TextBox>(d, "textBoxArtist").Text = "An artist";
            }, "buttonSave");
            Click("buttonEditID3Tags");
            // TagLib reads the tags straight from the file, so these checks do not depend on what
            // the editor still holds in memory.
            using (TagLib.File f = TagLib.File.Create(path))
            {
                Assert.Equal("A title", f.Tag.Title);
                Assert.Equal("An artist", f.Tag.FirstPerformer);
            }
        }

        [Fact]
        public void FrequencyAnalysis_OpensWithTheSamplingRate()
        {
            // The analysis window must report 22050, the rate passed to Open, and it is closed
            // inside Run so later tests start without it.
            Open(Wav.Tones, 1, 22050, 1);
            Click("buttonFrequecyAnalisis");
            Run(() =>
            {
                FrequencyAnalysis f = Forms<FrequencyAnalysis>().Single();
                Assert.Equal(22050, f.SampleRate);
                f.Close();
            });
        }

        /// <summary>
        /// Yields one argument array for each view button and view menu item checked below.
        /// </summary>
        public static IEnumerable<object[]> Views()
        {
            foreach (string s in new[] { "buttonWaveMode", "buttonSpectralMode", "buttonLeftChannal", "buttonRightChannal", "buttonBothChannal", "menuItemHorizontalSample", "menuItemHorizontalDecimal", "menuItemHorizontalVisible", "menuItemVerticalDecibelValues", "menuItemVerticalSampleValues", "menuItemVerticalVisible" })
                yield return new object[] { s };
        }

        [Theory]
        [MemberData(nameof(Views))]
        public void View_SetsTheEnginesModeAndTheCheckMarks(string control)
        {
            Open();
            Run(() =>
            {
                PlayEngine p = PlayEngine.Instance;
                // The horizontal items toggle: the one clicked must start unchecked.
                bool sample = control != "menuItemHorizontalSample";
                // The engine modes and check marks are set to values that differ from what each
                // control should produce, so every assertion sees a change.
                p.WaveMode = 1; p.VerticalScale = 2; p.HorizontalScale = sample ? 2 : 1; p.DispMode = 3;
                C<ToolStripMenuItem>("menuItemHorizontalDecimal").Checked = !sample;
                C<ToolStripMenuItem>("menuItemHorizontalSample").Checked = sample;
                C<ToolStripMenuItem>("menuItemHorizontalVisible").Checked = true;
                C<ToolStripMenuItem>("menuItemVerticalSampleValues").Checked = false;
                C<ToolStripMenuItem>("menuItemVerticalDecibelValues").Checked = true;
                C<ToolStripMenuItem>("menuItemVerticalVisible").Checked = true;
            });
            if (control.StartsWith("button")) Click(control); else Menu(control);
            Run(() =>
            {
                PlayEngine p = PlayEngine.Instance;
                Func<string, bool> check = n => C<ToolStripMenuItem>(n).Checked;
                switch (control)
                {
                    case "buttonWaveMode": Assert.Equal(1, p.WaveMode); break;
                    case "buttonSpectralMode": Assert.Equal(2, p.WaveMode); Assert.Equal(3, p.VerticalScale); break;
                    case "buttonLeftChannal": Assert.Equal(1, p.DispMode); break;
                    case "buttonRightChannal": Assert.Equal(2, p.DispMode); break;
                    case "buttonBothChannal": Assert.Equal(3, p.DispMode); break;
                    case "menuItemHorizontalSample": Assert.Equal(2, p.HorizontalScale); Assert.True(check(control)); Assert.False(check("menuItemHorizontalDecimal")); break;
                    case "menuItemHorizontalDecimal": Assert.Equal(1, p.HorizontalScale); Assert.True(check(control)); Assert.False(check("menuItemHorizontalSample")); break;
                    case "menuItemHorizontalVisible": Assert.Equal(0, p.HorizontalScale); Assert.False(check(control)); break;
                    case "menuItemVerticalDecibelValues": Assert.Equal(2, p.VerticalScale); Assert.True(check(control)); break;
                    case "menuItemVerticalSampleValues": Assert.Equal(1, p.VerticalScale); Assert.True(check(control)); Assert.False(check("menuItemVerticalDecibelValues")); break;
                    case "menuItemVerticalVisible": Assert.Equal(0, p.VerticalScale); Assert.False(check(control)); break;
                }
                // PlayEngine.Instance and the menu check marks outlive this test, so the default
                // views are restored inside the same Run after the assertions.
                p.WaveMode = 1; p.VerticalScale = 1; p.HorizontalScale = 1; p.DispMode = 3;
                C<ToolStripMenuItem>("menuItemHorizontalDecimal").Checked = true;
                C<ToolStripMenuItem>("menuItemHorizontalSample").Checked = false;
                C<ToolStripMenuItem>("menuItemVerticalSampleValues").Checked = true;
                C<ToolStripMenuItem>("menuItemVerticalDecibelValues").Checked = false;
                C<ToolStripMenuItem>("menuItemHorizontalVisible").Checked = true;
                C<ToolStripMenuItem>("menuItemVerticalVisible").Checked = true;
            });
        }

        [Fact]
        public void Bookmarks_AreKeptAndMoveThePosition()
        {
            string path = Open();
            // The bookmark file in the temp folder is deleted so the single line read back must be
            // the bookmark added here.
            File.Delete(Path.GetTempPath() + "bookmark.dat");
            Run(() => PlayEngine.Instance.ChannelPosition = 1.5);
            Answer<SetBookmark>();
            Answer<BookmarkList>(null, "buttonClose");
            Key(Keys.Control | Keys.B);
            // A bookmark line is the file path, a slash and the position as a TimeSpan; here 1.5 s
            // gives path + "/" + "00:00:01.5000000".
            Assert.Equal(path + "/" + TimeSpan.FromSeconds(1.5), File.ReadAllLines(Path.GetTempPath() + "bookmark.dat").Single());

            Run(() => PlayEngine.Instance.ChannelPosition = 0.2);
            // From 0.2 s, choosing the first bookmark and clicking Go must move the position back
            // to 1.5 s.
            Answer<BookmarkList>(d => Find<ListBox>(d, "listBoxBookmarks").SelectedIndex = 0, "buttonGo");
            Key(Keys.Control | Keys.Shift | Keys.B);
            Assert.Equal(1.5, Run(() => PlayEngine.Instance.ChannelPosition), 3);
            // Listing bookmarks and going to one must not add a line to the file.
            Assert.Single(File.ReadAllLines(Path.GetTempPath() + "bookmark.dat"));
        }

        [Fact]
        public void Welcome_OpensARecentFileKeepsTheStartUpChoiceAndClears()
        {
            // Two files are opened in turn, so the newest, second, must head the recent list.
            string first = Open(), second = Open();
            Click("buttonWelcomeWindow");
            Run(() =>
            {
                Welcome w = Forms<Welcome>().Single();
                ListBox list = Find<ListBox>(w, "listBoxRecent");
                Assert.Equal(second, list.Items[0]);
                list.SelectedItem = first;
                // Opening a recent file must make it the engine's current file and close the
                // welcome window.
                Find<Button>(w, "buttonOpenRecent").PerformClick();
                Assert.Equal(first, PlayEngine.Instance.CurrentFile);
                Assert.Empty(Forms<Welcome>());
            });
            Click("buttonWelcomeWindow");
            Run(() =>
            {
                Welcome w = Forms<Welcome>().Single();
                Find<CheckBox>(w, "checkBoxShowStartUp").Checked = false;
                // Each change of the start-up check box must be stored at once, as the immediate
                // reads show.
                Assert.False(LogInfo.CheckShowStartUp());
                Find<CheckBox>(w, "checkBoxShowStartUp").Checked = true;
                Assert.True(LogInfo.CheckShowStartUp());
                Find<Button>(w, "buttonClear").PerformClick();
                // Clearing must remove the log entirely, so ReadAllLogs returns null, and it must
                // empty the list box too.
                Assert.Null(LogInfo.ReadAllLogs());
                Assert.Equal(0, Find<ListBox>(w, "listBoxRecent").Items.Count);
                w.Close();
            });
        }

        [Theory]
        [InlineData("buttonTextToSpeech")]
        [InlineData("buttonCDRipper")]
        [InlineData("buttonWindowsMixer")]
        public void OtherProgram_ChangesNothing(string button)
        {
            Open();
            // The number of open forms is counted before the click, so a button that starts
            // another program must leave the editor's forms, its 2 s length and its samples as
            // they were.
            int forms = Run(() => Application.OpenForms.Count);
            Click(button);
            Assert.Equal(forms, Run(() => Application.OpenForms.Count));
            Assert.Equal(2, Length, 2);
            Assert.Equal(Wav.Tones(100, 0), Wav.Document()[0][100], 3);
        }
    }
}
