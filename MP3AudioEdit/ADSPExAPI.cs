/*
 * Declares managed entry points for a native audio library and two Windows kernel32 calls, with no
 * logic of its own: each method is a static extern whose behaviour lives in native code. Values
 * cross the boundary as primitives, as character arrays for paths and names, and as primitive
 * arrays that the native side reads or fills, such as ranges, FFT data, levels and samples. A
 * typical session opens or creates a file, sets a selection, applies edits or effects, plays it
 * and saves it, with undo and redo counts available between steps.
 */
namespace MP3AudioEdit
{
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Thin P/Invoke surface over the native ADSPExLib.dll; every entry here must match the native
    /// export's name, argument order and cdecl calling convention exactly, or the stack is
    /// corrupted on return. Most calls act on one current file held inside the native library, so
    /// open or create a file before calling the editing and playback functions.
    /// </summary>
    internal class ADSPExAPI
    {
        /// <summary>
        /// The path is passed as a char array rather than a string, so the marshaller sends it as a
        /// character buffer; the native side needs its own way to find the end, so callers should
        /// append a terminating zero character.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool OpenAudioFile(char[] chFile);
        /// <summary>
        /// Takes nothing and returns nothing, so the caller gets no report of whether a file was
        /// open when it ran.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CloseCurrentFile();
        /// <summary>
        /// Unlike OpenAudioFile this returns void, so a rejected sample rate is not reported;
        /// bStereo, like every bool here, uses default bool marshalling as a 4-byte Win32 BOOL, so
        /// the native side must use that width.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void NewFile(int nSampleRate, bool bStereo);
        /// <summary>
        /// Each path is a separate char array, so each needs its own trailing zero character; the
        /// bool result is the only sign that conversion succeeded.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ConvertVideoToAudio(char[] chVideo, char[] chAudio);
        /// <summary>
        /// The path follows the same zero-terminated char array rule as OpenAudioFile, and a false
        /// result means no second source is available for a later mix.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool OpenInsertFile(char[] chFile);
        /// <summary>
        /// Play, Stop and Pause take no arguments and report nothing, so code that must know
        /// playback state has to ask separately, for example through CheckDoneSoundPlay and
        /// ChannelGetPosition.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Play();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Stop();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Pause();
        /// <summary>
        /// Save and SaveSelected share the same signature and return false on failure, so they
        /// differ only in which data the native side writes.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool Save(char[] chFile);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool SaveSelected(char[] chFile);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetHandle();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetChannels();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void SetFrameSize(double dblFrameTime);
        /// <summary>
        /// Byte positions are int on this side, so no offset above 2,147,483,647 bytes can be
        /// passed in or returned.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern double ChannelBytes2Seconds(int pos);
        /// <summary>
        /// The result is an int, so any fractional byte is dropped; converting seconds to bytes and
        /// back through the previous call may not give the starting value.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ChannelSecond2Bytes(double pos);
        /// <summary>
        /// Start comes before end, and both are doubles passed by value; GetSelectionRange reads
        /// the current selection back.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ChannelSelectedRange(double dblStart, double dblEnd);
        /// <summary>
        /// Takes the same start-then-end pair as ChannelSelectedRange; GetVisibleRange reads the
        /// visible range back.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void SelectVisibleRange(double dblStart, double dblEnd);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ChannelClearRange();
        /// <summary>
        /// double is blittable, so the array is pinned and native code writes straight into it
        /// without an [Out] attribute; size it to hold the start and end values the native side
        /// writes.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void GetSelectionRange(double[] pdblRange);
        /// <summary>
        /// Same in-place array rule as GetSelectionRange.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void GetVisibleRange(double[] pdblRange);
        /// <summary>
        /// All three arguments are ints, so a fractional frequency must be rounded by the caller
        /// before the call.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int FFTFrequency2Index(int frequency, int length, int samplerate);
        /// <summary>
        /// The float array reaches native code as a pinned pointer with no length of its own, so
        /// the length argument is the only size the native side receives and the array must be at
        /// least that long.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetFFTData(float[] buffer, int length);
        /// <summary>
        /// Position is set in seconds as a double, not in the int byte units of
        /// ChannelSecond2Bytes; the bool result shows whether the seek was accepted.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ChannelSetPosition(double seconds);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern double ChannelGetPosition();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ChannelGetLength();
        /// <summary>
        /// The float array is blittable and filled in place; no size is passed, so the array must
        /// already be as long as the native side expects.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ChannelGetLevel(float[] level);
        /// <summary>
        /// nOneSize is the only size information passed with the level array, which native code
        /// fills in place.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ChannelGetSpectrumLevel(float[] level, int nOneSize);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern double GetSamplingRate();
        /// <summary>
        /// SetPitch takes an int and SetSpeed a float, while ChangePitch and ChangeTempo take a
        /// double percentage; these are separate exports, so do not assume they share units.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool SetPitch(int pitch);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool SetSpeed(float speed);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool SetVolume(float volume);
        /// <summary>
        /// short is blittable, so samples go straight into the pinned array; length is the only
        /// size native code learns, and the int result is whatever the native call returns.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ChannelGetData(short[] buffer, int length);
        /// <summary>
        /// Returns a bool that can be polled, since Play itself gives no completion signal.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool CheckDoneSoundPlay();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern double GetProgress();
        /// <summary>
        /// ratio and peak are floats, unlike the doubles most other effects take, so double values
        /// must be cast down before the call.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Amplify(float ratio, float peak, bool noclip);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ChangePitch(double dblPercentChange);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ChangeTempo(double dblPercentChange);
        /// <summary>
        /// The four weights must stay in this exact order, because the native export reads them by
        /// position and all four share one type, so a reorder would still compile.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ChannelMixer(double dblLeftFromLeft, double dblLeftFromRight, double dblRightFromLeft, double dblRightFromRight);
        /// <summary>
        /// Five doubles come before the two bools; the native side must take them in this type
        /// order.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Compressor(double dblThresholdDB, double dblNoiseFloorDB, double dblRatio, double dblAttackTime, double dblDecayTime, bool fNormalize, bool fUsePeak);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Echo(float delay, float decay);
        /// <summary>
        /// Vibrator's attributes and the following declaration share a line; the DllImport
        /// attribute at the end of it belongs to Copy, not to Vibrator.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Vibrator(float flDepth, float flFreq, float flPhase); [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool Copy();
        /// <summary>
        /// char is not blittable, so the array is copied rather than pinned, and the [Out]
        /// attribute is what brings the native text back into it; allocate it large enough
        /// beforehand, since no size is passed.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool GetCopyCutName([Out] char[] chFile);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool Cut();
        /// <summary>
        /// The file name is a zero-terminated char array like the other paths, and the bool reports
        /// whether the write succeeded.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool SaveCopyCutData(char[] chFileName);
        /// <summary>
        /// Delete and Paste return void, unlike Copy and Cut, so their failure is not reported.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Delete();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Paste();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ToNew();
        /// <summary>
        /// Undo, Redo and the count queries return int; GetUndoNum and GetRealUndoNum are separate
        /// exports, so the two counts may differ.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Undo();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetUndoNum();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetRealUndoNum();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Redo();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int GetRedoNum();
        /// <summary>
        /// pdblWhen and pdblGainDB share one count, nEnveopeSize, because each reaches native code
        /// as a bare pointer; for a three-point curve, pass two arrays of at least three elements
        /// each and 3.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Equalization(char[] chCurveName, double dblDBMin, double dblDBMax, double[] pdblWhen, double[] pdblGainDB, int nEnveopeSize);
        /// <summary>
        /// Same argument layout as Equalization, so the same shared-count rule for the two arrays
        /// applies.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Envelope(char[] chCurveName, double dblDBMin, double dblDBMax, double[] pdblWhen, double[] pdblGainDB, int nEnveopeSize);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void FadeIn();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void FadeOut();
        /// <summary>
        /// FadeIn and FadeOut take no amplitudes, while Fade takes both end values explicitly.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Fade(double dblIniAmp, double dblEndAmp);
        /// <summary>
        /// Takes the path directly, unlike MixFile, which relies on a file loaded earlier.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool InsertFile(char[] chFileName);
        /// <summary>
        /// MixFile takes no file name, so the second audio must already be loaded through
        /// OpenInsertFile first.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool MixFile(double dblSelectionVolume, double dblAudio2Volume, bool bIncreaseOrInsertSilence);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Invert();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Mute();
        /// <summary>
        /// Four doubles then a bool; the native export must read them in exactly this order.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void NoiseRemoval(double dblSensitivity, double dblNoiseGain, double dblFreqSmoothingHz, double dblAttckDecayTime, bool bLeaveNoise);
        /// <summary>
        /// The argument order is bool, bool, double, bool, and each bool crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Normalize(bool fGain, bool fDC, double dblLevel, bool fStereoInd);
        /// <summary>
        /// Three floats followed by three ints; the native export must match this type order, since
        /// a float read from an int slot gives unrelated bits.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Phaser(float flFreq, float flStartPhase, float flFb, int nDepth, int nStages, int nDrywet);
        /// <summary>
        /// Nine doubles and a trailing bool, all by position, so a swapped pair of doubles would
        /// still compile but reach the wrong native parameter.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Reverb(double dblRoomSize, double dblDelay, double dblReverberance, double dblHfDamping, double dblToneLow, double dblToneHigh, double dblWetGain, double dblDryGain, double dblStereoWidth, bool bWetOnly);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Reverse();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Silence(double dblSilenceTime);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Trim(bool bStart);
        /// <summary>
        /// The filters share Fc as their first argument; HighShelfFilter, LowShelfFilter and
        /// PeakEQFilter add a dblGainDB as a third.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void BandPassFilter(double Fc, double dblStepness);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void HighPassFilter(double Fc);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void HighShelfFilter(double Fc, double dblStepness, double dblGainDB);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void LowPassFilter(double Fc, double dblStepness);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void LowShelfFilter(double Fc, double dblStepness, double dblGainDB);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void NotchFilter(double Fc, double dblStepness);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void PeakEQFilter(double Fc, double dblStepness, double dblGainDB);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Chorus(double dblDelayRate, double dblDepth, double dblGain, double dblSweepDepth, double dblSweepRate, double dblSweepPhase);
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Flanger(double dblDelayRate, double dblDepth, double dblGain, double dblSweepDepth, double dblSweepRate, double dblSweepPhase);
        /// <summary>
        /// Returns void, so a rejected output rate is not reported to the caller.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Resample(int nOutRate);
        /// <summary>
        /// Resample returns nothing, while ResampleEx reports success, so use the latter when the
        /// caller must know whether the conversion happened.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool ResampleEx(int nOutFreq);
        /// <summary>
        /// Recording is begun here, ended with StopRecord, and then either kept with KeepRecord or
        /// thrown away with DiscardRecord.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool StartRecord(int nSampleRate, bool bStereo);
        /// <summary>
        /// The bool reports whether recording stopped; KeepRecord and DiscardRecord return void.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool StopRecord();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void KeepRecord();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void DiscardRecord();
        /// <summary>
        /// The float array is blittable and filled in place, as with ChannelGetLevel.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool GetRecordLevel(float[] pflLevel);
        /// <summary>
        /// The file name is a char array needing the trailing zero, and no result is returned.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void PlayMedia(char[] chFileName);
        /// <summary>
        /// Of the launcher calls from here to RunWindowsMixer, only RunWindowsMixer returns a
        /// value; all the others take nothing and return nothing.
        /// </summary>
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunVoiceCombine();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunCDBurn();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunCDRipper();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunDiscEraser();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunWmaInfo();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunImportAudioFromVideo();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void GetFromYouTube();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void RunHelpContent();
        [DllImport("ADSPExLib.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern bool RunWindowsMixer();
        /// <summary>
        /// Uses the ANSI entry point explicitly, so the string and StringBuilder arguments are
        /// marshalled as ANSI text; the buffer sizes must be given in characters and must not
        /// exceed the StringBuilder capacity.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetVolumeInformationA")]
        public static extern int GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, int nVolumeNameSize, out int lpVolumeSerialNumber, out int lpMaximumComponentLength, out int lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);
        /// <summary>
        /// Also bound to the ANSI entry point; the returned int is the Win32 drive type code for
        /// the given root path.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetDriveTypeA")]
        public static extern int GetDriveType(string lpRootPathName);
    }
}
