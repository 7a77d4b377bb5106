using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MP3AudioEdit.Tests
{
    /// <summary>
    /// One editor for the whole run, on one UI thread with a message loop, as Program.Main joins
    /// it to PlayEngine.Instance (there is one PlayEngine per process).
    /// </summary>
    static class App
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Control marshal;
        public static readonly MP3AudioEditor Editor;
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "mp3audioedit-tests");
        // What the editor showed right after it was made, for the start-up test.
        public static readonly string StartTitle;
        public static readonly bool StartAmplifyEnabled, StartOpenEnabled, StartWelcomeShown;

        static App()
        {
            Directory.CreateDirectory(Dir);
            foreach (string f in new[] { "cs.dat", "rf.dat", "bookmark.dat" })
                File.Delete(Path.GetTempPath() + f);
            var ready = new ManualResetEventSlim();
            Control c = null;
            Exception failed = null;
            var t = new Thread(() =>
            {
                try
                {
                    c = new Control();
                    c.CreateControl();
                    IntPtr h = c.Handle;
                }
                catch (Exception e) { failed = e; }
                ready.Set();
                if (failed == null) Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            if (!ready.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("the UI thread did not start");
            if (failed != null) throw new InvalidOperationException("the UI thread did not start", failed);
            marshal = c;
            // The UI thread must not touch App's statics while this constructor runs.
            object[] start = Run(() =>
            {
                var e = new MP3AudioEditor();
                e.Show();
                // Painted once, as on screen: SingleTimer cannot draw a time before its first paint.
                Application.DoEvents();
                Func<string, bool> enabled = n => ((Control)typeof(MP3AudioEditor).GetField(n, Any).GetValue(e)).Enabled;
                Welcome[] welcome = Application.OpenForms.OfType<Welcome>().ToArray();
                foreach (Welcome w in welcome) w.Close();
                return new object[] { e, e.Text, enabled("buttonAmplify1"), enabled("buttonOpen"), welcome.Length > 0 };
            });
            Editor = (MP3AudioEditor)start[0];
            StartTitle = (string)start[1];
            StartAmplifyEnabled = (bool)start[2];
            StartOpenEnabled = (bool)start[3];
            StartWelcomeShown = (bool)start[4];
        }

        /// <summary>Runs f on the UI thread and gives its result or exception.</summary>
        public static T Run<T>(Func<T> f)
        {
            if (!marshal.InvokeRequired) return f();
            T result = default(T);
            Exception error = null;
            IAsyncResult ar = marshal.BeginInvoke(new Action(() =>
            {
                try { result = f(); } catch (Exception e) { error = e; }
            }));
            if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)))
            {
                // A window nobody answers: close it, so that the next tests find the editor free.
                string open = "";
                marshal.BeginInvoke(new Action(() =>
                {
                    foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    {
                        open += x.GetType().Name + " ";
                        x.Close();
                    }
                }));
                ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                throw new TimeoutException("left open: " + open);
            }
            if (answerError != null)
            {
                error = answerError;
                answerError = null;
            }
            if (error is TargetInvocationException && error.InnerException != null) error = error.InnerException;
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static void Run(Action a) { Run(() => { a(); return 0; }); }

        /// <summary>A control or component of the editor, by its field name.</summary>
        public static T C<T>(string name) { return (T)Field(Editor, name); }

        /// <summary>A field of any object, by its name.</summary>
        public static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }

        public static object Call(object o, string method, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o is Type ? null : o, args);
            }
            throw new MissingMethodException(method);
        }

        public static IEnumerable<T> Forms<T>() { return Application.OpenForms.Cast<Form>().OfType<T>().ToList(); }

        /// <summary>Shows the button's tab page, as the user does, then presses it.</summary>
        public static void Click(string button)
        {
            Run(() =>
            {
                Button b = C<Button>(button);
                for (Control p = b.Parent; p != null; p = p.Parent)
                    if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
                b.PerformClick();
            });
        }

        public static void Menu(string item) { Run(() => C<ToolStripMenuItem>(item).PerformClick()); }

        /// <summary>Presses a key on the editor, through its KeyDown event.</summary>
        public static void Key(Keys keys) { Run(() => Call(Editor, "OnKeyDown", new KeyEventArgs(keys))); }

        /// <summary>One tick of PlayEngine's position timer, which never ticks under Mono.</summary>
        public static void Tick() { Run(() => Call(PlayEngine.Instance, "positionTimer_Tick", null, EventArgs.Empty)); }

        /// <summary>
        /// Answers the next window of type T that opens (a modal dialog, while the call that opens
        /// it runs): set fills its inputs, then its OK (or Cancel) button is pressed.
        /// </summary>
        public static void Answer<T>(Action<T> set = null, string button = "buttonOk") where T : Form
        {
            When(f => f is T && f.Modal && f.GetType().Name != "MessageBoxForm", f =>
            {
                if (set != null) set((T)f);
                if (button != null) Find<Button>(f, button).PerformClick();
            });
        }

        /// <summary>Answers the next message box; its text goes to Messages.</summary>
        public static void AnswerMessage() { When(f => f.GetType().Name == "MessageBoxForm", f => { Messages.Add(MessageText(f)); f.Close(); }); }

        public static readonly List<string> Messages = new List<string>();

        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetFields(Any).FirstOrDefault(x => x.FieldType == typeof(string) && x.Name.Contains("text"));
            return fi == null ? f.Text : (string)fi.GetValue(f);
        }

        // Answers wait in line: only the first is looked for, so they go to the windows in order.
        static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        static System.Windows.Forms.Timer answerTimer;
        static Exception answerError;

        static void When(Func<Form, bool> match, Action<Form> act)
        {
            Run(() =>
            {
                answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
                if (answerTimer != null) return;
                answerTimer = new System.Windows.Forms.Timer { Interval = 30 };
                answerTimer.Tick += (s, e) =>
                {
                    if (answers.Count == 0) return;
                    KeyValuePair<Func<Form, bool>, Action<Form>> a = answers[0];
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && a.Key(x));
                    if (f == null) return;
                    answers.RemoveAt(0);
                    // Later, from the message loop: Mono does not tick a timer again while its
                    // Tick runs, and the answer may open a window that needs answering too.
                    f.BeginInvoke(new Action(() =>
                    {
                        try { a.Value(f); }
                        catch (Exception ex) { answerError = ex; f.Close(); }
                    }));
                };
                answerTimer.Start();
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true).Single(); }

        /// <summary>
        /// Opens a fresh copy of a fixture as the user's recent list would, and stops whatever runs.
        /// </summary>
        public static string Open(Func<int, int, double> signal, double seconds = 2, int rate = 44100, int channels = 2, string ext = ".wav")
        {
            string path = Wav.Unique(ext);
            Wav.Write(path, rate, channels, seconds, signal);
            Run(() =>
            {
                answers.Clear();
                Effect.bIsProgress = false;
                PlayEngine.Instance.Stop();
                Editor.OpenFile(path);
            });
            return path;
        }

        public static string Open() { return Open(Wav.Tones); }

        public static void Select(double begin, double end)
        {
            Run(() =>
            {
                PlayEngine.Instance.SelectionBegin = TimeSpan.FromSeconds(begin);
                PlayEngine.Instance.SelectionEnd = TimeSpan.FromSeconds(end);
            });
        }

        public static double Length { get { return Run(() => PlayEngine.Instance.ChannelLength); } }
    }

    /// <summary>16-bit PCM WAV fixtures made in the test, and the document read back.</summary>
    static class Wav
    {
        static int n;

        public static string Unique(string ext) { return Path.Combine(App.Dir, "t" + (++n) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ext); }

        /// <summary>300 Hz in the left channel, 5 kHz in the right, each at half scale.</summary>
        public static double Tones(int i, int ch) { return 0.5 * Math.Sin(2 * Math.PI * (ch == 0 ? 300 : 5000) * i / 44100.0); }

        /// <summary>A 440 Hz burst in the first quarter second, then silence.</summary>
        public static double Burst(int i, int ch) { return i < 11025 ? 0.5 * Math.Sin(2 * Math.PI * 440 * i / 44100.0) : 0; }

        public static void Write(string path, int rate, int channels, double seconds, Func<int, int, double> signal)
        {
            int frames = (int)(rate * seconds);
            if (Path.GetExtension(path) != ".wav")
            {
                string wav = path + ".wav";
                Write(wav, rate, channels, seconds, signal);
                Tool("sox", "-q \"" + wav + "\" \"" + path + "\"");
                return;
            }
            using (var w = new BinaryWriter(File.Create(path)))
            {
                int bytes = frames * channels * 2;
                w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate);
                w.Write(rate * channels * 2); w.Write((short)(channels * 2)); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(bytes);
                for (int i = 0; i < frames; i++)
                    for (int c = 0; c < channels; c++)
                        w.Write((short)Math.Round(Math.Max(-1, Math.Min(1, signal(i, c))) * 32767));
            }
        }

        public static void Tool(string name, string args)
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(name, args) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>Samples of a WAV file: [channel][frame], in -1..1.</summary>
        public static double[][] Read(string path, out int rate)
        {
            byte[] b = File.ReadAllBytes(path);
            int pos = 12, channels = 0, bits = 16;
            rate = 0;
            while (pos + 8 <= b.Length)
            {
                string id = System.Text.Encoding.ASCII.GetString(b, pos, 4);
                int size = BitConverter.ToInt32(b, pos + 4);
                if (id == "fmt ")
                {
                    channels = BitConverter.ToInt16(b, pos + 10);
                    rate = BitConverter.ToInt32(b, pos + 12);
                    bits = BitConverter.ToInt16(b, pos + 22);
                }
                if (id == "data")
                {
                    Assert.Equal(16, bits);
                    size = Math.Min(size, b.Length - pos - 8);
                    int frames = size / (2 * channels);
                    var s = new double[channels][];
                    for (int c = 0; c < channels; c++) s[c] = new double[frames];
                    for (int i = 0; i < frames; i++)
                        for (int c = 0; c < channels; c++)
                            s[c][i] = BitConverter.ToInt16(b, pos + 8 + 2 * (i * channels + c)) / 32768.0;
                    return s;
                }
                pos += 8 + size + (size & 1);
            }
            throw new InvalidDataException(path);
        }

        /// <summary>The current document, saved through the engine and read back.</summary>
        public static double[][] Document()
        {
            int rate;
            return Document(out rate);
        }

        public static double[][] Document(out int rate)
        {
            string path = Unique(".wav");
            Assert.True(App.Run(() => ADSPExAPI.Save((path + "\0").ToCharArray())));
            return Read(path, out rate);
        }

        public static double Peak(double[] s, int from = 0, int to = -1)
        {
            if (to < 0) to = s.Length;
            double p = 0;
            for (int i = from; i < to; i++) p = Math.Max(p, Math.Abs(s[i]));
            return p;
        }

        public static double Rms(double[] s, int from = 0, int to = -1)
        {
            if (to < 0) to = s.Length;
            double sum = 0;
            for (int i = from; i < to; i++) sum += s[i] * s[i];
            return Math.Sqrt(sum / Math.Max(1, to - from));
        }

        /// <summary>Amplitude of one frequency in a channel (Goertzel).</summary>
        public static double Level(double[] s, double hz, int rate = 44100)
        {
            double w = 2 * Math.PI * hz / rate, k = 2 * Math.Cos(w), a = 0, b = 0;
            foreach (double x in s) { double c = x + k * a - b; b = a; a = c; }
            return Math.Sqrt(a * a + b * b - k * a * b) * 2 / s.Length;
        }
    }
}
