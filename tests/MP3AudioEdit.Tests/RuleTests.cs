/*
 * xUnit tests that drive the editor through the App helpers and check the rules and error paths of
 * its commands. Each test opens a document and acts through clicks, keys or direct calls, with
 * replies to dialogs and message boxes set up before the action. It then compares messages, the
 * title, undo and redo state, lengths and samples on disk with the document. The message count is
 * taken before acting, so Skip(n) leaves only the messages that action produced. UndoState and
 * Cancelling at the end reduce the button states, and any modal windows that open, to values that
 * are easy to compare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsSoundControlLibrary;
using Xunit;
using static MP3AudioEdit.Tests.App;

namespace MP3AudioEdit.Tests
{
    /// <summary>The rules and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void Open_AMissingFileGivesTheMessageAndChangesNothing()
        {
            string path = Open();
            string title = Run(() => Editor.Text), missing = Path.Combine(Dir, "missing.wav");
            // Counting first lets Skip(n) below hold only the messages raised by the failed open.
            int n = Messages.Count;
            // The reply is set up before the call that shows the message box.
            AnswerMessage();
            Run(() => Editor.OpenFile(missing));
            Assert.Equal(new[] { "No exists " + missing }, Messages.Skip(n));
            Assert.Equal(title, Run(() => Editor.Text));
            // The recent list still ends with the file opened before, so a failed open adds no
            // entry.
            Assert.Equal(path, LogInfo.ReadAllLogs().Last());
            Assert.False(Run(() => Effect.bIsProgress));
            // The samples read back from the opened file must still equal the editor's document.
            Assert.Equal(Wav.Read(path, out _), Wav.Document());
        }

        [Fact]
        public void Save_AWrongExtensionGivesTheMessageAndKeepsTheFile()
        {
            // The file has an .aiff extension. Invert marks the document changed, so Ctrl+S
            // attempts a save that the extension check then refuses.
            string path = Open(Wav.Tones, ext: ".aiff");
            byte[] before = File.ReadAllBytes(path);
            Click("buttonInvert");
            int n = Messages.Count;
            AnswerMessage();
            Key(Keys.Control | Keys.S);
            Assert.Equal(new[] { "Input Correctly the extension of a file" }, Messages.Skip(n));
            // Identical bytes show the refused save wrote nothing, and the title keeps its "*".
            Assert.Equal(before, File.ReadAllBytes(path));
            Assert.StartsWith("Free Audio Editor - *" + path, Run(() => Editor.Text));
        }

        [Fact]
        public void Save_AFailedWriteIsNoSuccessAndKeepsTheStar()
        {
            string path = Open();
            Click("buttonInvert");
            Key(Keys.Control | Keys.S);
            // After one good save, a directory replaces the file under the same path, so the next
            // write to that path has to fail.
            File.Delete(path);
            Directory.CreateDirectory(path);
            // SaveFile reports the failure by returning false.
            Assert.False(Run(() => PlayEngine.Instance.SaveFile(path)));
            Click("buttonInvert");
            Key(Keys.Control | Keys.S);
            // After the second save fails, the title still starts with the "*" marker, so the
            // failure is not treated as a save.
            Assert.StartsWith("Free Audio Editor - *" + path, Run(() => Editor.Text));
        }

        [Fact]
        public void Compressor_HandsOnTheValuesItsLabelsShow()
        {
            Open();
            double[] shown = null;
            Compressor dialog = null;
            // For each label, the text before the first space or colon is parsed with the
            // invariant culture, so "." is always the decimal point whatever the machine's
            // culture. For example, a text "3:1" gives 3.
            Answer<Compressor>(d =>
            {
                dialog = d;
                shown = new[] { "labelThreshold", "labelNoiseFloor", "labelRatio", "labelAttackTime", "labelDecayTime" }
                    .Select(n => double.Parse(Find<Label>(d, n).Text.Split(' ', ':')[0], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            });
            Click("buttonCompressor");
            // The dialog's public fields are listed in the same order as the label names, so the
            // two arrays compare element by element.
            Assert.Equal(shown, new[] { dialog.dblThresholdDB, dialog.dblNoiseFloorDB, dialog.dblRatio, dialog.dblAttackTime, dialog.dblDecayTime });
        }

        [Fact]
        public void EmptyDocument_HandlersRefuseLessThanOneFrame()
        {
            Open();
            Answer<NewSample>();
            Click("buttonNewFile");
            // The new-sample dialog is answered with no changes, and the resulting document has
            // zero length.
            Assert.Equal(0, Length);
            // Play and Resample stay enabled, so any refusal has to come from the handlers rather
            // than from disabled buttons.
            Assert.True(Run(() => C<Button>("buttonPlay").Enabled && C<Button>("buttonResample").Enabled));
            // An empty list means none of the three actions opened a modal window.
            Assert.Empty(Cancelling(() =>
            {
                DoubleClickNode("Amplify");
                Click("buttonResample");
                Click("buttonPlay");
            }));
            Assert.False(Run(() => PlayEngine.Instance.IsPlaying));
            Assert.Equal(0, Length);
        }

        [Fact]
        public void Busy_ASecondCommandIsRefused()
        {
            // The second file exists, so a refused OpenFile can only be due to the busy flag.
            string path = Open(), other = Wav.Unique(".wav");
            Wav.Write(other, 22050, 1, 1, Wav.Tones);
            Select(0.5, 1);
            string title = Run(() => Editor.Text);
            Assert.True(Run(() => C<Button>("buttonDelete1").Enabled));
            List<string> seen;
            // Setting bIsProgress by hand stands for a running effect. The finally clears it even
            // if Cancelling throws, so later tests are not left busy.
            Run(() => Effect.bIsProgress = true);
            try
            {
                seen = Cancelling(() =>
                {
                    Click("buttonAmplify1");
                    Click("buttonDelete1");
                    Run(() => Editor.OpenFile(other));
                });
            }
            finally { Run(() => Effect.bIsProgress = false); }
            Assert.Empty(seen);
            Assert.Equal(title, Run(() => Editor.Text));
            // The third argument is a precision of three decimal places, and the document stays at
            // 2 s.
            Assert.Equal(2.0, Length, 3);
            Assert.Equal(Wav.Read(path, out _), Wav.Document());
        }

        [Fact]
        public void Trim_RefusesWithin20msOfEitherEnd()
        {
            Open();
            int n = Messages.Count;
            // At 1.99 s, 10 ms before the end of the 2 s document, Trim Start is refused. At 0.01
            // s, 10 ms after the start, Trim End is refused. The messages come in click order.
            Run(() => PlayEngine.Instance.ChannelPosition = 1.99);
            AnswerMessage();
            Click("buttonTrimStart");
            Run(() => PlayEngine.Instance.ChannelPosition = 0.01);
            AnswerMessage();
            Click("buttonTrimEnd");
            Assert.Equal(new[] { "The position is more or less forward", "The position is greater than 20ms" }, Messages.Skip(n));
            Assert.Equal(2.0, Length, 3);
            // "----" means no undo or redo button is enabled and there is no star, so nothing was
            // recorded.
            Assert.Equal("----", UndoState());
        }

        [Fact]
        public void SelectionEndAndPosition_AreClampedToTheDocument()
        {
            Open();
            Run(() =>
            {
                PlayEngine p = PlayEngine.Instance;
                p.SelectionBegin = TimeSpan.FromSeconds(0.5);
                // A 7 s end on a 2 s document is clamped to 2 s in the engine and in the selection
                // display.
                p.SelectionEnd = TimeSpan.FromSeconds(7);
                Assert.Equal(TimeSpan.FromSeconds(2), p.SelectionEnd);
                Assert.Equal(TimeSpan.FromSeconds(2), C<TimeInfo>("timeInfoSelection").SelectionEnd);
                // -1 clamps to 0 and 9 clamps to 2. Each result is checked in the engine, in
                // ADSPExAPI's channel position to three places, and in the timeCurrent display.
                foreach (double pos in new[] { -1.0, 9.0 })
                {
                    p.ChannelPosition = pos;
                    double want = pos < 0 ? 0 : 2;
                    Assert.Equal(want, p.ChannelPosition);
                    Assert.Equal(want, ADSPExAPI.ChannelGetPosition(), 3);
                    Assert.Equal(TimeSpan.FromSeconds(want), C<SingleTimer>("timeCurrent").CurrentTime);
                }
            });
        }

        [Fact]
        public void UndoRedo_EnabledByTheCountsAndTheTitleStar()
        {
            Open();
            // Opening leaves the editor's last real-undo count as it was; Select All's
            // CheckUndoRedo brings it in line with the new document (see the report).
            Click("buttonSelectAll");
            // After Select All, no undo or redo button is enabled and the title has no star.
            Assert.Equal("----", UndoState());
            Click("buttonInvert");
            // Invert enables both undo buttons and stars the title. Undo swaps to both redo
            // buttons and clears the star, and Ctrl+Z behaves like the Undo button.
            Assert.Equal("UU--*", UndoState());
            Click("buttonUndo1");
            Assert.Equal("--RR", UndoState());
            Click("buttonRedo1");
            Assert.Equal("UU--*", UndoState());
            Key(Keys.Control | Keys.Z);
            Assert.Equal("--RR", UndoState());
        }

        [Fact]
        public void PasteMix_VolumesAreClampedTo0Through100()
        {
            string path = Open();
            Select(0.5, 1);
            Click("buttonCopy1");
            // Copying a selection is what enables Paste Mix.
            Assert.True(Run(() => C<Button>("buttonPasteMix").Enabled));
            var shown = new List<string>();
            // Each volume box gets four texts, and the box's text is read back after each one: 150
            // becomes 100, -5 and "abc" become 0, and 40 stays. The dialog is then left with
            // buttonCancel.
            Answer<PasteMix>(d =>
            {
                foreach (string box in new[] { "textBoxSelectPart", "textBoxAudio2" })
                    foreach (string typed in new[] { "150", "-5", "abc", "40" })
                    {
                        TextBox t = Find<TextBox>(d, box);
                        t.Text = typed;
                        shown.Add(t.Text);
                    }
            }, "buttonCancel");
            Click("buttonPasteMix");
            Assert.Equal(new[] { "100", "0", "0", "40", "100", "0", "0", "40" }, shown);
            // The cancelled mix leaves the length and samples as they were.
            Assert.Equal(2.0, Length, 3);
            Assert.Equal(Wav.Read(path, out _), Wav.Document());
        }

        [Fact]
        public void RecentList_KeepsTenAndNoRepeatedLastEntry()
        {
            // The log is emptied first, so the list holds only what this test opens.
            LogInfo.DeleteAllLogs();
            string first = Open(), path = Open();
            // Reopening the path already last in the list adds no second copy.
            Run(() => Editor.OpenFile(path));
            Assert.Equal(new[] { first, path }, LogInfo.ReadAllLogs());
            // Eleven names are appended after the two opened files. Only the last ten remain, so
            // the opened files and f1 drop out.
            string[] names = Enumerable.Range(1, 11).Select(i => "f" + i + ".wav").ToArray();
            foreach (string name in names) LogInfo.AppendLogs(name);
            Assert.Equal(names.Skip(1), LogInfo.ReadAllLogs());
        }

        [Fact]
        public void EditTags_AnUntitledRecordingGetsAMessage()
        {
            Open();
            Answer<NewSample>();
            Click("buttonNewFile");
            // The handler starts a recording and waits 200 ms before returning.
            Answer<Recording>(d => { Find<Button>(d, "buttonRecord").PerformClick(); System.Threading.Thread.Sleep(200); });
            Click("buttonNewRecord");
            int n = Messages.Count;
            AnswerMessage();
            // The tags dialog opens with Save disabled and is left with Cancel.
            Answer<EditID3Tags>(d => Assert.False(Find<Button>(d, "buttonSave").Enabled), "buttonCancel");
            Click("buttonEditID3Tags");
            // Single requires exactly one new message, which must start with the Untitled text.
            Assert.StartsWith("Cannot read the tags of Untitled", Messages.Skip(n).Single());
        }

        [Theory]
        [InlineData("buttonAmplify1", "Amplify")]
        [InlineData("InsertSilenceMenu_Current", "Silence")]
        [InlineData("buttonResample", "Resample")]
        [InlineData("buttonRepeat1", "RepeatLoop")]
        [InlineData("buttonNewFile", "NewSample")]
        public void Cancel_InADialogChangesNothing(string control, string dialog)
        {
            string path = Open();
            Select(0.5, 1);
            string title = Run(() => Editor.Text);
            Assert.Equal(new[] { dialog }, Cancelling(() =>
            {
                if (control.StartsWith("button")) Click(control); else Menu(control);
            }));
            Assert.Equal(title, Run(() => Editor.Text));
            Assert.Equal("----", UndoState());
            Assert.True(Run(() => C<Button>("buttonAmplify1").Enabled));
            Assert.Equal(2.0, Length, 3);
            int rate;
            // The rate is checked as well, since Resample and New File could change it without
            // changing the samples.
            Assert.Equal(Wav.Read(path, out _), Wav.Document(out rate));
            Assert.Equal(44100, rate);
        }

        [Fact]
        public void Controls_TakeASettingBeforeOrBetweenPaints()
        {
            Form form = null;
            WaveForm wave = null;
            Run(() =>
            {
                // The timer is never shown, so the setting is read back before any paint.
                var timer = new SingleTimer();
                timer.CurrentTime = TimeSpan.FromSeconds(3);
                Assert.Equal(TimeSpan.FromSeconds(3), timer.CurrentTime);
                timer.Dispose();

                var analyzer = C<SpectrumAnalyzer>("spectrumAnalyzer");
                try
                {
                    // The tick is invoked through reflection at 256 bars. The finally restores
                    // 128, so the shared analyzer is left as before.
                    analyzer.BarCount = 256;
                    Call(analyzer, "animationTimer_Tick", null, EventArgs.Empty);
                }
                finally { analyzer.BarCount = 128; }

                // The waveform is registered with the shared engine but is never shown, so it only
                // ever hears the mono file and the spectral switch.
                form = new Form();
                wave = new WaveForm { Dock = DockStyle.Fill };
                form.Controls.Add(wave);
                wave.RegisterSoundPlayer(PlayEngine.Instance);
            });
            // A waveform that has only ever shown one pane, for a mono file, in spectral view.
            try
            {
                Open(Wav.Tones, 1.7, channels: 1);
                Run(() => PlayEngine.Instance.WaveMode = 2);
            }
            finally
            {
                Run(() =>
                {
                    // A delegate built from this instance and its private handler compares equal
                    // to the one registered, so -= removes it. WaveMode is then reset to 1.
                    PlayEngine.Instance.PropertyChanged -= (PropertyChangedEventHandler)Delegate.CreateDelegate(typeof(PropertyChangedEventHandler), wave,
                        typeof(WaveForm).GetMethod("soundPlayer_PropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance));
                    PlayEngine.Instance.WaveMode = 1;
                    form.Dispose();
                });
            }
        }

        [Fact]
        public void Controls_ScaleToTheirRangeSizeAndView()
        {
            // Ten labelled ticks across the time axis, whatever the length of the view, each
            // label reading the time of its tick.
            foreach (double seconds in new[] { 0.5, 2 })
            {
                // For 0.5 s and 2 s views, label i, parsed after the colon, reads i × seconds /
                // 10. For example, label 3 of the 2 s view reads 0.6.
                Open(Wav.Tones, seconds);
                var labels = Run(() => (List<string>)Field(C<WaveForm>("waveForm"), "listTimeStr"));
                Assert.InRange(labels.Count, 10, 11);
                for (int i = 0; i < labels.Count; i++)
                    Assert.Equal(i * seconds / 10, double.Parse(labels[i].Split(':')[1], System.Globalization.CultureInfo.InvariantCulture), 6);
            }
            // The right channel alone: its amplitude scale has 0 at the middle of the pane.
            Click("buttonRightChannal");
            try
            {
                // The Y of amplitude point 4, plus 11, must lie within 5 px of the middle of the
                // right pane.
                var zero = Run(() => ((List<PointF>)Field(C<WaveForm>("waveForm"), "listRightAmpPt"))[4].Y + 11);
                var pane = Run(() => (Rectangle)Field(C<WaveForm>("waveForm"), "rtRightWave"));
                Assert.InRange(zero, pane.Y + pane.Height / 2 - 5, pane.Y + pane.Height / 2 + 5);
            }
            finally { Click("buttonBothChannal"); }
            // Spectral view, then the right channel alone: its spectrogram is sized to the pane.
            Click("buttonSpectralMode");
            Click("buttonRightChannal");
            try
            {
                WaveForm w = C<WaveForm>("waveForm");
                // In spectral view with the right channel alone, the bitmap and the pane have the
                // same size.
                Assert.Equal(Run(() => ((Rectangle)Field(w, "rtRightWave")).Size), Run(() => ((Bitmap)Field(w, "bmpRight")).Size));
            }
            finally { Click("buttonBothChannal"); Click("buttonWaveMode"); }
            Run(() =>
            {
                var form = new Form { ClientSize = new Size(500, 300) };
                // Value 100 on a 50–150 range is half of the 200 px bar. Pixel 30 falls in the
                // filled part, and pixel 170 past it stays black.
                var progress = new GradientProgress { Size = new Size(200, 20), Min = 50, Max = 150 };
                var envelope = new Envelope { Size = new Size(441, 226), Top = 30 };
                form.Controls.Add(progress);
                form.Controls.Add(envelope);
                try
                {
                    form.Show();
                    progress.Value = 100;
                    var shown = new Bitmap(200, 20);
                    // The control's back buffer is rendered into a bitmap through reflection so
                    // its pixels can be read.
                    using (Graphics g = Graphics.FromImage(shown)) ((BufferedGraphics)Field(progress, "bgrpThis")).Render(g);
                    Assert.NotEqual(Color.Black.ToArgb(), shown.GetPixel(30, 10).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(170, 10).ToArgb());

                    envelope.Refresh();
                    // A press and release at x 208 give points with times 0, 10 and 20 after
                    // rounding.
                    Call(envelope, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 208, 50, 0));
                    Call(envelope, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 208, 50, 0));
                    Func<double[], IEnumerable<double>> round = a => a.Select(x => Math.Round(x, 2));
                    double[] when = envelope.EnvelopeWhens, gain = envelope.EnvelopeGain;
                    Assert.Equal(new[] { 0, 10, 20.0 }, round(when));
                    // Resizing the envelope must keep every time and gain, compared to two places.
                    envelope.Size = new Size(300, 150);
                    envelope.Refresh();
                    Assert.Equal(round(when), round(envelope.EnvelopeWhens));
                    Assert.Equal(round(gain), round(envelope.EnvelopeGain));
                }
                finally { form.Dispose(); }
            });
        }

        /// <summary>Undo, Undo1, Redo, Redo1 as U/R when enabled, then "*" if the title has it.</summary>
        static string UndoState()
        {
            // Substring(6, 1) takes the letter after "button": "buttonUndo1" gives "U" and
            // "buttonRedo" gives "R". Disabled buttons give "-", and the star is added if the
            // title carries it.
            return Run(() => string.Concat(new[] { "buttonUndo", "buttonUndo1", "buttonRedo", "buttonRedo1" }
                .Select(b => C<Button>(b).Enabled ? b.Substring(6, 1) : "-"))
                + (Editor.Text.StartsWith("Free Audio Editor - *") ? "*" : ""));
        }

        /// <summary>
        /// Selects the first node, in depth-first order, whose text matches, and raises a
        /// double-click on the tree through reflection. First throws if no node matches.
        /// </summary>
        static void DoubleClickNode(string text)
        {
            Run(() =>
            {
                TreeView tree = C<TreeView>("treeView1");
                // The variable is declared first so the lambda can call itself for child nodes.
                Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
                all = c => c.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(all(x.Nodes)));
                tree.SelectedNode = all(tree.Nodes).First(x => x.Text == text);
                Call(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            });
        }

        /// <summary>Runs a, pressing Cancel (or closing) every modal window it opens; gives their types.</summary>
        static List<string> Cancelling(Action a)
        {
            // The timer is made on the UI thread through Run. Every 30 ms it takes the visible
            // modal forms not yet seen and records each one before clicking its buttonCancel,
            // found anywhere in the form, or closing it when there is none. Recording first keeps
            // a closing form from being handled twice.
            var seen = new List<Form>();
            Timer timer = Run(() =>
            {
                var t = new Timer { Interval = 30 };
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && !seen.Contains(x)).ToList())
                    {
                        seen.Add(f);
                        Button b = f.Controls.Find("buttonCancel", true).OfType<Button>().FirstOrDefault();
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                };
                t.Start();
                return t;
            });
            // Ticks still arrive while a modal dialog is up, because its modal loop pumps the UI
            // thread's messages. The finally disposes the timer even if a throws.
            try { a(); }
            finally { Run(() => timer.Dispose()); }
            // The names come in the order the windows were first seen.
            return seen.Select(f => f.GetType().Name).ToList();
        }
    }
}
