/*
 * Singleton playback and editing model that fronts the static ADSPExAPI audio calls for a waveform
 * and spectrum UI and reports state changes through INotifyPropertyChanged. OpenFile stops
 * playback, loads the file and calls GenerateWaveformData, which fills the level and spectrogram
 * buffers and then syncs the visible range and the selection. Play, Pause, Stop and RepeatPlay
 * drive the Can* and IsPlaying flags. IsPlaying turns a 50 ms idle-priority timer on and off; the
 * timer copies the engine position into ChannelPosition and restarts play at the end when repeat
 * is on. Selection and position setters push clamped values back into ADSPExAPI, with flags
 * guarding against re-entry.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using System.ComponentModel;
using WindowsFormsSoundControlLibrary;

namespace MP3AudioEdit
{
    /// <summary>
    /// The constructor is private, so Instance is the only way to get an engine. Playback position,
    /// levels and ranges are read from ADSPExAPI calls rather than stored only here.
    /// </summary>
    internal class PlayEngine : WindowsFormsSoundControlLibrary.IWaveformPlayer, WindowsFormsSoundControlLibrary.ISpectrumPlayer, WindowsFormsSoundControlLibrary.ISoundPlayer, INotifyPropertyChanged
    {
        private const int waveformCompressedPointCount = 2000;
        private const int repeatThreshold = 1;
        /// <summary>
        /// Runs at ApplicationIdle priority, so position updates run only when the dispatcher has
        /// no higher-priority work; the interval and handler are set in Initialize.
        /// </summary>
        private readonly DispatcherTimer positionTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
        /// <summary>
        /// Number of bands requested for each spectrogram row in GenerateWaveformData, while each
        /// row is allocated with 256 floats.
        /// </summary>
        private const int spectrumSize = 128;
        private readonly int fftDataSize = 512;
        /// <summary>
        /// Count passed with the caller's buffer to ADSPExAPI.GetFFTData.
        /// </summary>
        private readonly int maxFFT = 512;
        /// <summary>
        /// Fixed here and used only for FFT bin lookup; it is separate from SampleRate, which is
        /// read from ADSPExAPI.
        /// </summary>
        private int sampleFrequency = 22050;
        /// <summary>
        /// One-element placeholders keep WaveformData and SpectrogramData non-null before the first
        /// file is processed; GenerateWaveformData sets both to null when the channel length is
        /// zero or less.
        /// </summary>
        private float[] waveformData = new float[1];
        private float[][] spectrogramData = new float[1][];
        private static PlayEngine instance;

        /// <summary>
        /// Set to -1 together by SetRepeatRange when the requested range is reversed; nothing in
        /// this class assigns another value.
        /// </summary>
        public long startPos = -1;
        public long endPos = -1;
        /// <summary>
        /// Backs CurrentFile; the constructor sets it to "Untitled" and a successful OpenFile sets
        /// it to the path.
        /// </summary>
        public string strPreOpenedFile = "";
        private int nDispMode = (int)enDispMode.ALL;
        private int nWaveMode = (int)enWaveMode.WAVE;
        private int nVerticalScale = (int)enVerticalScale.AMPLITUDE;
        private int nHorizontalScale = (int)enHorizontalScale.TIME;
        private bool canPlay;
        private bool canPause;
        private bool isPlaying;
        private bool canStop;
        private double channelLength;
        private double prevChannelLength;
        private double currentChannelPosition;
        /// <summary>
        /// Re-entry guard for ChannelPosition: a set that arrives while another set is running, for
        /// example from a PropertyChanged handler, is dropped.
        /// </summary>
        private bool inChannelSet;
        /// <summary>
        /// True only while positionTimer_Tick copies the engine position, so the ChannelPosition
        /// setter stores it without seeking the channel back to it.
        /// </summary>
        private bool inChannelTimerUpdate;
        /// <summary>
        /// repeatStart and repeatStop hold the clamped selection; curRepeatStart and curRepeatStop
        /// hold the last applied values, which SelectionBegin compares against to notify only on
        /// change.
        /// </summary>
        private TimeSpan repeatStart;
        private TimeSpan curRepeatStart;
        private TimeSpan repeatStop;
        private TimeSpan curRepeatStop;
        /// <summary>
        /// Shared by both selection setters, so while either one runs, any nested set of
        /// SelectionBegin or SelectionEnd is ignored.
        /// </summary>
        private bool inRepeatSet;
        private TimeSpan startTime;
        private TimeSpan endTime;
        /// <summary>
        /// Frame length in seconds handed to ADSPExAPI.SetFrameSize before levels and spectra are
        /// read.
        /// </summary>
        public double dblFramePeriod = 0.02;

        public int dspStreamHandle = 0;
        public float flSpeed = 0;
        public float fPitch = 0;
        /// <summary>
        /// Taken once from ADSPExAPI.GetHandle in the constructor; StopRepeat checks this cached
        /// value, while most other methods call GetHandle again.
        /// </summary>
        private int hDspProc = 0;
        private bool bOpenFile = false;
        /// <summary>
        /// Set by RepeatPlay and cleared by Stop; while it is true, positionTimer_Tick restarts
        /// playback when the sound is done.
        /// </summary>
        private bool bRepeat = false;

        /// <summary>
        /// Vertical scale last chosen in wave mode, restored by the WaveMode setter.
        /// </summary>
        private int nWaveVerticalScale;

        /// <summary>
        /// Starts true in the constructor; SaveFile replaces it with the result of each save
        /// attempt.
        /// </summary>
        private bool bSaved;
        public bool Saved
        {
            get { return bSaved; }
            set { bSaved = value; }
        }

        /// <summary>
        /// Maps a frequency to an FFT bin using the fixed 512-point size and the 22050 value held
        /// in fields, not SampleRate.
        /// </summary>
        public int GetFFTFrequencyIndex(int frequency)
        {
            return ADSPExAPI.FFTFrequency2Index(frequency, fftDataSize, sampleFrequency);
        }

        /// <summary>
        /// Passes maxFFT as the count and returns true only when ADSPExAPI returns a value above
        /// zero.
        /// </summary>
        public bool GetFFTData(float[] fftDataBuffer)
        {
            return ADSPExAPI.GetFFTData(fftDataBuffer, maxFFT) > 0;
        }

        public int GetProcHandle()
        {
            return ADSPExAPI.GetHandle();
        }

        public string CurrentFile
        {
            get { return strPreOpenedFile; }
            set { strPreOpenedFile = value; }
        }

        /// <summary>
        /// Negative values become zero, and a notification is raised only when the clamped start
        /// differs from the last applied one. The value is then handed with the current end to
        /// SetRepeatRange, and the playback position jumps to the new start. Example: setting -2 s
        /// stores 0 s and moves the position to 0 s.
        /// </summary>
        public TimeSpan SelectionBegin { get { return repeatStart; } set
            {
                if (!inRepeatSet)
                {
                    inRepeatSet = true;
                    repeatStart = value;

                    if (repeatStart < TimeSpan.Zero)
                        repeatStart = TimeSpan.Zero;

                    if (curRepeatStart != repeatStart)
                        NotifyPropertyChanged("SelectionBegin");

                    SetRepeatRange(value, SelectionEnd);
                    curRepeatStart = repeatStart;
                    ChannelPosition = repeatStart.TotalSeconds;
                    inRepeatSet = false;
                }      
            }
        }
        /// <summary>
        /// Clamped to the range 0 to ChannelLength seconds and announced on every non-nested set,
        /// even when unchanged. After the range is applied the position returns to the selection
        /// start, not the end. Example: with a 180 s channel, setting 200 s stores 180 s.
        /// </summary>
        public TimeSpan SelectionEnd { get { return repeatStop; } set 
            {
                if (!inRepeatSet)
                {
                    inRepeatSet = true;
                    repeatStop = value;

                    if (repeatStop < TimeSpan.Zero)
                        repeatStop = TimeSpan.Zero;

                    if (repeatStop > TimeSpan.FromSeconds(this.ChannelLength))
                        repeatStop = TimeSpan.FromSeconds(this.ChannelLength);

                    NotifyPropertyChanged("SelectionEnd");
                    SetRepeatRange(SelectionBegin, value);
                    curRepeatStop = repeatStop;
                    ChannelPosition = repeatStart.TotalSeconds;
                    inRepeatSet = false;
                }
            }
        }

        /// <summary>
        /// Raises StartTime and pushes the visible range to ADSPExAPI only when the value actually
        /// changes.
        /// </summary>
        public TimeSpan StartTime { get { return startTime; } set 
            {
                TimeSpan existing = startTime;
                startTime = value;
                if (existing != this.StartTime)
                {
                    NotifyPropertyChanged("StartTime");
                    SetVisibleRange(startTime, EndTime);
                }
            }
        }
        /// <summary>
        /// An end of zero is read as unset and replaced with the current channel length on read;
        /// once it is nonzero it is kept until set again.
        /// </summary>
        public TimeSpan EndTime { get {
            if (this.endTime == TimeSpan.Zero)
            {
                this.endTime = TimeSpan.FromSeconds(this.channelLength);
            }
            return endTime; } 
            set 
            {
                TimeSpan existing = endTime;
                endTime = value;
                if (existing != this.endTime)
                {
                    NotifyPropertyChanged("EndTime");
                    SetVisibleRange(this.StartTime, this.endTime);
                }
            }
        }

        /// <summary>
        /// Protected setter: GenerateWaveformData sets it from the channel byte length converted to
        /// seconds.
        /// </summary>
        public double ChannelLength
        {
            get { return channelLength; }
            protected set
            {
                prevChannelLength = channelLength;
                channelLength = value;
                if (prevChannelLength != channelLength)
                {
                    NotifyPropertyChanged("ChannelLength");
                }
            }
        }
        /// <summary>
        /// Seeks through ADSPExAPI and stores the clamped value. Example: with a 60 s channel, 75
        /// becomes 60 and -1 becomes 0. Values coming from the timer skip the seek, and nested sets
        /// are dropped by inChannelSet.
        /// </summary>
        public double ChannelPosition
        {
            get { return currentChannelPosition; }
            set
            {            
                if (!inChannelSet)
                {
                    inChannelSet = true;

                    double existing = currentChannelPosition;
                    double newPos = Math.Max(0, Math.Min(value, this.ChannelLength));
                    if (!inChannelTimerUpdate)
                        ADSPExAPI.ChannelSetPosition(newPos);

                    currentChannelPosition = newPos;
                    if (existing != currentChannelPosition)
                    {
                        NotifyPropertyChanged("ChannelPosition");
                    }

                    inChannelSet = false;
                }
            }
        }

        /// <summary>
        /// Raises ChangedDispMode, not the property name, when the mode changes; reading it on a
        /// mono file overwrites the stored mode with LEFT without a notification.
        /// </summary>
        public int DispMode
        {
            get {
                // A mono file always reports the left channel, whatever was assigned.
                if (ADSPExAPI.GetChannels() == 1)
                {
                    nDispMode = (int)enDispMode.LEFT;
                }

                return nDispMode; 
            }
            set {
                int prev = nDispMode;
                nDispMode = value;
                if (prev != nDispMode)
                {
                    NotifyPropertyChanged("ChangedDispMode");
                }
            }
        }

        /// <summary>
        /// Raises ChangedVerticalScale, not the property name, only when the value changes.
        /// </summary>
        public int VerticalScale
        {
            get { return nVerticalScale; }
            set
            {
                int prev = nVerticalScale;
                nVerticalScale = value;

                // In wave mode the scale is remembered so that switching back to wave mode restores
                // it.
                if(WaveMode == (int)enWaveMode.WAVE) {
                    nWaveVerticalScale = nVerticalScale;
                }

                if (prev != nVerticalScale)
                {
                    NotifyPropertyChanged("ChangedVerticalScale");
                }
            }
        }
        public int HorizontalScale
        {
            get { return nHorizontalScale; }
            set { 
                int prev = nHorizontalScale;
                nHorizontalScale = value;
                if (prev != nHorizontalScale)
                {
                    NotifyPropertyChanged("ChangedHorizontalScale");
                }        
            }
        }
        /// <summary>
        /// SampleRate and Channels are read live from ADSPExAPI on each access and never raise a
        /// notification.
        /// </summary>
        public double SampleRate
        {
            get { return ADSPExAPI.GetSamplingRate(); }
        }

        public int Channels
        {
            get { return ADSPExAPI.GetChannels(); }
        }

        /// <summary>
        /// Switching to WAVE restores the scale saved in nWaveVerticalScale without raising
        /// ChangedVerticalScale; only ChangedWaveMode is raised, and only on a change.
        /// </summary>
        public int WaveMode
        {
            get
            {
                return nWaveMode;
            }
            set
            {
                int prev = nWaveMode;
                nWaveMode = value;
                if (nWaveMode == (int)enWaveMode.WAVE)
                {
                    nVerticalScale = nWaveVerticalScale;
                }

                if (prev != nWaveMode)
                {
                    NotifyPropertyChanged("ChangedWaveMode");
                }
            }
        }

        /// <summary>
        /// Notifies only when a different array reference is assigned; changing elements of the
        /// same array raises nothing.
        /// </summary>
        public float[] WaveformData
        {
            get { return waveformData; }
            protected set
            {
                float[] existing = waveformData;
                waveformData = value;
                if (existing != waveformData)
                {
                    NotifyPropertyChanged("WaveformData");
                }
            }
        }

        public float[][] SpectrogramData
        {
            get { return spectrogramData; }
            protected set
            {
                float[][] existing = spectrogramData;
                spectrogramData = value;
                // Replacing the data is only announced while the spectrogram mode is shown.
                if (existing != spectrogramData && WaveMode == (int)enWaveMode.SPECTROGRAM)
                {
                    NotifyPropertyChanged("SpectrogramData");
                }
            }
        }

        /// <summary>
        /// Converts seconds to a channel byte count through ADSPExAPI.
        /// </summary>
        public int Second2Length(double second)
        {
            return ADSPExAPI.ChannelSecond2Bytes(second);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises synchronously on the calling thread with the given name, which is either a
        /// property name or a tag such as "Stop" or "AudioPropertyChanged"; with no subscribers it
        /// does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Creates the engine on first read and returns the same object afterwards.
        /// </summary>
        public static PlayEngine Instance
        {
            get {
                if (instance == null)
                {
                    instance = new PlayEngine();
                }
                return instance;
            }
        }

        private PlayEngine()
        {
            // Runs first so the position timer is wired and running before any file is opened.
            this.Initialize();

            //객체생성
            hDspProc = ADSPExAPI.GetHandle();
            bOpenFile = false;
            bRepeat = false;
            nDispMode = (int)enDispMode.ALL;
            // Seeds the value WaveMode restores, so returning to wave mode before any scale change
            // keeps the initial scale.
            nWaveVerticalScale = nVerticalScale;
            CurrentFile = "Untitled";
            bSaved = true;
        }

        /// <summary>
        /// Does everything StopRepeat does and also clears the repeat flag, so the timer will not
        /// restart playback.
        /// </summary>
        public void Stop()
        {
            StopRepeat();
            bRepeat = false;
        }

        /// <summary>
        /// Leaves the repeat flag alone, which is why positionTimer_Tick calls this at the end of
        /// the sound and can then call Play again. Afterwards the position sits at the selection
        /// start and only Play is enabled.
        /// </summary>
        public void StopRepeat()
        {
            IsPlaying = false;
            if (hDspProc != 0)
                ADSPExAPI.Stop();
            ChannelPosition = SelectionBegin.TotalSeconds;
            CanStop = false;
            CanPlay = true;
            CanPause = false;
            NotifyPropertyChanged("Stop");
        }

        /// <summary>
        /// Does nothing unless playing and pausable; afterwards Play is enabled again while CanStop
        /// stays true.
        /// </summary>
        public void Pause()
        {
            if (IsPlaying && CanPause)
            {
                ADSPExAPI.Pause();
                IsPlaying = false;
                CanPlay = true;
                CanPause = false;
            }
        }

        /// <summary>
        /// Ignored while CanPlay is false, which is the case before OpenFile finds a valid handle
        /// and while already playing. Setting IsPlaying also enables the position timer.
        /// </summary>
        public void Play()
        {
            if (CanPlay)
            {
                ADSPExAPI.Play();
                IsPlaying = true;
                CanPause = true;
                CanPlay = false;
                CanStop = true;
            }
        }
        /// <summary>
        /// Sets the repeat flag before playing so the timer restarts playback each time the sound
        /// is done, until Stop clears it.
        /// </summary>
        public void RepeatPlay()
        {
            bRepeat = true;
            Play();
        }
        //OpenFile을 하면서 곡의 길이를 얻어오고 WaveformData 얻어옴
        public bool OpenFile(string path)
        {
            // Stopping first also clears repeat mode and moves the position back to the current
            // selection start.
            Stop();
            if (!File.Exists(path))
            {
                MessageBox.Show("No exists " + path);
                return false;
            }
            
            // The path is passed as a null-terminated char array.
            if (!ADSPExAPI.OpenAudioFile((path + "\0").ToCharArray()))
                return false;
            
            bOpenFile = true;
            
            if (ADSPExAPI.GetChannels() == 1)
            {
                DispMode = (int)enDispMode.LEFT; /*Mono*/
            }
            else
            {
                DispMode = (int)enDispMode.ALL; /*Stereo*/
            }

            //dblFramePeriod 얻으면서 wavefromData를 얻음
            GenerateWaveformData();
            
            // CanPlay is only set here, never cleared, so a zero handle leaves its previous value.
            if (ADSPExAPI.GetHandle() != 0)
                CanPlay = true;

            strPreOpenedFile = path;
            LogInfo.AppendLogs(strPreOpenedFile);
            
            return true;
        }

        /// <summary>
        /// Accepts only the wav, m4a, mp3 and wma extensions written fully in lower or upper case,
        /// so "song.Mp3" is rejected; with no dot the whole path is compared as the extension. A
        /// wait form is shown during the blocking save, and Saved records the result, which is also
        /// returned.
        /// </summary>
        public bool SaveFile(string path)
        {
            string strSaveFileExtName;
            int pos = path.LastIndexOf('.');
            strSaveFileExtName = path.Substring(pos + 1);

            if (strSaveFileExtName == "wav" || strSaveFileExtName == "WAV" || strSaveFileExtName == "m4a" || strSaveFileExtName == "M4A" ||
                strSaveFileExtName == "mp3" || strSaveFileExtName == "MP3" || strSaveFileExtName == "wma" || strSaveFileExtName == "WMA")
            {
                WaitForm waitform = new WaitForm();
                waitform.Show();
                waitform.Refresh();

                if (ADSPExAPI.Save((path + "\0").ToCharArray()))
                {
                    waitform.Hide();
                    Saved = true;
                }
                else
                    Saved = false;

                waitform.Close();
            }
            else
            {
                MessageBox.Show("Input Correctly the extension of a file");
                Saved = false;
            }

            return Saved;    
        }

        /// <summary>
        /// Uses the same extension rule as SaveFile, but saves through ADSPExAPI.SaveSelected and
        /// reports success with a message box.
        /// </summary>
        public bool SaveFileSelected(string path)
        {
            // A local, so saving a selection never changes the Saved property.
            bool saved = false;
            string strSaveFileExtName;
            int pos = path.LastIndexOf('.');
            strSaveFileExtName = path.Substring(pos + 1);

            if (strSaveFileExtName == "wav" || strSaveFileExtName == "WAV" || strSaveFileExtName == "m4a" || strSaveFileExtName == "M4A" ||
                strSaveFileExtName == "mp3" || strSaveFileExtName == "MP3" || strSaveFileExtName == "wma" || strSaveFileExtName == "WMA")
            {
                WaitForm waitform = new WaitForm();
                waitform.Show();
                waitform.Refresh();

                if (ADSPExAPI.SaveSelected((path + "\0").ToCharArray()))
                {
                    waitform.Hide();
                    MessageBox.Show("Successfully saved!");
                    saved = true;
                }

                waitform.Close();
            }
            else
            {
                MessageBox.Show("Input Correctly the extension of a file");
            }
            return saved;    
        }

        private class WaveformGenerationParams
        {
            public WaveformGenerationParams(int points)
            {
                this.Points = points;
            }

            public int Points { get; protected set; }
            public string Path { get; protected set; }
        }

        //여기서 WaveformData를 얻음
        public void GenerateWaveformData()
        {
            // The length in seconds comes from the byte length; a zero or negative length clears
            // both data sets and returns before any handle check.
            ChannelLength = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength());

            if (ChannelLength <= 0)
            {
                WaveformData = null;
                SpectrogramData = null;
                return;
            }

            // Without a processing handle, the previous data and ranges are left in place.
            if (ADSPExAPI.GetHandle() == 0)
            {
                return;
            }
            ADSPExAPI.SetFrameSize(this.dblFramePeriod);
            // Spreads the file over about 12000 level frames: 120 s gives 0.01 s per frame, which
            // is converted to bytes for the division below.
            double dblCompressRate = ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()) / 12000;
            int nFrameBytes = ADSPExAPI.ChannelSecond2Bytes(dblCompressRate);
            
            // A very short file can give zero bytes per frame; using 1 avoids dividing by zero and
            // selects the reset branch at the end.
            if (nFrameBytes == 0)
                nFrameBytes = 1;
            
            int nFrames = ADSPExAPI.ChannelGetLength() / nFrameBytes;
            
            // Two floats per frame, filled from level[0] and level[1] by one ChannelGetLevel call
            // per frame.
            int dataSizeInFloat = nFrames * 2;
            float[] dataBuffer = new float[dataSizeInFloat];
            float[] level = new float[2];
            int i = 0;
            while (i < dataSizeInFloat)
            {
                //dataBUffer[i], dataBuffer[i+1] <- 채널의 볼륨값을 얻어옴(정해진 framedms에 대한 scale값)
                ADSPExAPI.ChannelGetLevel(level);
                dataBuffer[i] = level[0];
                dataBuffer[i+1] = level[1];
                i += 2;
            }
            WaveformData = dataBuffer;

            // One spectrogram row for every ten level frames: 12000 frames give 1200 rows. Each
            // row has 256 floats, while spectrumSize bands are requested.
            int iChunkCompress = 10;
            float[][] dataBufferSpec = new float[(nFrames / iChunkCompress)][];
            for (i = 0; i < nFrames / iChunkCompress; i++)
            {
                dataBufferSpec[i] = new float[256];
            }

            ADSPExAPI.SetFrameSize(this.dblFramePeriod);
            ADSPExAPI.ChannelSecond2Bytes((iChunkCompress * dblCompressRate));

            for (i = 0; i < nFrames / iChunkCompress; i++)
            {
                ADSPExAPI.ChannelGetSpectrumLevel(dataBufferSpec[i], PlayEngine.spectrumSize);
            }
            // Raises SpectrogramData only when the spectrogram mode is active.
            SpectrogramData = dataBufferSpec;
 
            // In the one-byte-per-frame case, the visible range and the selection are reset to the
            // whole file with the position at 0; otherwise both ranges are read back from
            // ADSPExAPI.
            if (nFrameBytes == 1)
            {
                this.StartTime = TimeSpan.Zero;
                this.EndTime = TimeSpan.FromSeconds(ADSPExAPI.ChannelBytes2Seconds(ADSPExAPI.ChannelGetLength()));

                this.SelectionBegin = TimeSpan.Zero;
                this.SelectionEnd = this.EndTime;
                ChannelPosition = 0;
            }
            else
            {
                double[] dblRange = new double[2];
                ADSPExAPI.GetVisibleRange(dblRange);
                this.StartTime = TimeSpan.FromSeconds(dblRange[0]);
                this.EndTime = TimeSpan.FromSeconds(dblRange[1]);

                // A zero end reported by ADSPExAPI is replaced with the full channel length.
                if (this.EndTime == TimeSpan.Zero)
                {
                    this.EndTime = TimeSpan.FromSeconds(this.ChannelLength);
                }
                
                ADSPExAPI.GetSelectionRange(dblRange);
                this.SelectionBegin = TimeSpan.FromSeconds(dblRange[0]);
                this.SelectionEnd = TimeSpan.FromSeconds(dblRange[1]);
            }

            bOpenFile = false;
            // A single summary notification for listeners that redraw after the data is
            // regenerated.
            NotifyPropertyChanged("AudioPropertyChanged");
        }
        

        /// <summary>
        /// Does nothing while the length is zero; otherwise it selects from 0 to the end, and each
        /// setter moves the position to the start.
        /// </summary>
        public void SelectAll()
        {
            if (channelLength == 0)
                return;

            SelectionBegin = TimeSpan.FromSeconds(0);
            SelectionEnd = TimeSpan.FromSeconds(channelLength);
        }
        /// <summary>
        /// The Can* and IsPlaying setters are protected and raise their own name only when the
        /// value changes.
        /// </summary>
        public bool CanPlay
        {
            get
            {
                return canPlay;
            }
            protected set
            {
                bool existing = canPlay;
                canPlay = value;
                if (existing != canPlay)
                {
                    NotifyPropertyChanged("CanPlay");
                }
            }
        }

        public bool CanPause
        {
            get
            {
                return canPause;
            }
            protected set
            {
                bool existing = canPause;
                canPause = value;
                if (existing != canPause)
                {
                    NotifyPropertyChanged("CanPause");
                }
            }
        }

        public bool CanStop
        {
            get
            {
                return canStop;
            }
            protected set
            {
                bool existing = canStop;
                canStop = value;
                if (existing != canStop)
                {
                    NotifyPropertyChanged("CanStop");
                }
            }
        }

        /// <summary>
        /// Also turns the position timer on or off on every set, even when the value does not
        /// change.
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                return isPlaying;
            }
            protected set
            {
                bool existing = isPlaying;
                isPlaying = value;
                if (existing != isPlaying)
                {
                    NotifyPropertyChanged("IsPlaying");
                }
                positionTimer.IsEnabled = value;
            }
        }

        /// <summary>
        /// Runs every 50 ms while enabled; with no handle, the position is reset to 0.
        /// </summary>
        private void positionTimer_Tick(object sender, EventArgs e)
        {
            if (ADSPExAPI.GetHandle() == 0)
            {
                ChannelPosition = 0;
                return;
            }

            // The flag stops the ChannelPosition setter from seeking to the position it has just
            // read.
            inChannelTimerUpdate = true;
            ChannelPosition = ADSPExAPI.ChannelGetPosition();
            inChannelTimerUpdate = false;

            if (IsPlaying)
            {
                // When the sound is done, StopRepeat resets the position to the selection start,
                // and if repeat is on, Play starts again from there.
                if (ADSPExAPI.CheckDoneSoundPlay())
                {
                    StopRepeat();
                    if (bRepeat)
                        Play();
                }
            }
        }

        /// <summary>
        /// Raw channel length in bytes, widened to long.
        /// </summary>
        public long GetChannelLen()
        {
            return ADSPExAPI.ChannelGetLength();
        }

        /// <summary>
        /// Builds an entry of the form path/position, where the position uses TimeSpan.ToString;
        /// for example, 75.5 s gives "00:01:15.5000000". The entry is appended only when the dialog
        /// returns OK, and the bookmark list is shown afterwards either way.
        /// </summary>
        public void SetBookmark()
        {
            string strBookmark;
            SetBookmark setBookmark = new SetBookmark();
            setBookmark.FileName = strPreOpenedFile;
            strBookmark = strPreOpenedFile;
            strBookmark = strBookmark.Insert(strBookmark.Length, "/");
            TimeSpan position = TimeSpan.FromSeconds(ChannelPosition);
            strBookmark = strBookmark.Insert(strBookmark.Length, position.ToString());

            if (setBookmark.ShowDialog() == DialogResult.OK)
            {
                LogInfo.AppendBookMark(strBookmark);
            }
            setBookmark.Dispose();

            BookmarkList bookmarkList = new BookmarkList();
            bookmarkList.ShowDialog();
            bookmarkList.Dispose();
        }

        /// <summary>
        /// Called from the constructor: sets a 50 ms interval, attaches the tick handler and starts
        /// the timer at once.
        /// </summary>
        private void Initialize()
        {
            positionTimer.Interval = TimeSpan.FromMilliseconds(50);
            positionTimer.Tick += new EventHandler(positionTimer_Tick);
            positionTimer.IsEnabled = true;
        }

        /// <summary>
        /// Only a negative start is corrected. A start after the end clears the engine range and
        /// resets startPos and endPos to -1; for example, a begin of 5 s with an end of 3 s clears
        /// it. Otherwise ADSPExAPI receives the current SelectionBegin and SelectionEnd property
        /// values rather than the parameters.
        /// </summary>
        private void SetRepeatRange(TimeSpan startTime, TimeSpan endTime)
        {        
            if (startTime.TotalMilliseconds < 0)
            {
                startTime = TimeSpan.FromMilliseconds(0);
            }

            if ((endTime.TotalMilliseconds - startTime.TotalMilliseconds) >= 0)
            {
                ADSPExAPI.ChannelSelectedRange(SelectionBegin.TotalSeconds, SelectionEnd.TotalSeconds);
                ChannelPosition = SelectionBegin.TotalSeconds;
            }
            else
            {
                ClearRepeatRange();

                startPos = endPos = -1;
                return;
            }
            
        }
        /// <summary>
        /// Requires a strictly positive span, so an empty or reversed range is ignored. After the
        /// range is applied, the position moves to the selection start.
        /// </summary>
        private void SetVisibleRange(TimeSpan startTime, TimeSpan endTime)
        {
            if (startTime.TotalMilliseconds < 0)
            {
                startTime = TimeSpan.FromMilliseconds(0);
            }
            
            if ((endTime.TotalMilliseconds - startTime.TotalMilliseconds) > 0)
            {
                ADSPExAPI.SelectVisibleRange(startTime.TotalSeconds, endTime.TotalSeconds);
                ChannelPosition = SelectionBegin.TotalSeconds;
            }
        }

        private void ClearRepeatRange()
        {
            ADSPExAPI.ChannelClearRange();
        }

        /// <summary>
        /// Speed, pitch, volume and PlayCurrentStream reach ADSPExAPI only while a processing
        /// handle exists; otherwise the call does nothing.
        /// </summary>
        public void setSpeed(float flSpeed)
        {
            if (GetProcHandle() != 0)
                ADSPExAPI.SetSpeed(flSpeed);
        }

        public void setPitch(int nPitch)
        {
            if (GetProcHandle() != 0)
                ADSPExAPI.SetPitch(nPitch);
        }

        public void setVolume(float flVolume)
        {
            if (GetProcHandle() != 0)
                ADSPExAPI.SetVolume(flVolume);
        }

        private void PlayCurrentStream()
        {
            if (GetProcHandle() != 0)
                ADSPExAPI.Play();
        }
    }
}
