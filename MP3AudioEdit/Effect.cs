/*
 * Applies edit operations and effects to the loaded audio through the native ADSPExAPI layer, then
 * redraws the waveform display. Most effect methods share one sequence: show a parameter dialog,
 * show and repaint a Progress form, make one blocking ADSPExAPI call, hide it, then show a
 * WaitForm while PlayEngine.Instance.GenerateWaveformData rebuilds the waveform from the changed
 * audio. The static flag bIsProgress is shared by every edit method, so a second operation cannot
 * start while one is running. Selection and position are read from and written to the PlayEngine
 * singleton, whose times are in seconds or TimeSpan.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MP3AudioEdit
{
    /// <summary>
    /// Static-only holder of the edit and effect commands; it keeps no per-instance state, and its
    /// only shared state is bIsProgress.
    /// </summary>
    class Effect
    {
        /// <summary>
        /// Busy flag shared by the edit methods: each one returns at once while it is true, sets it
        /// before working, and clears it again on each of its return paths. The Select methods
        /// never touch it.
        /// </summary>
        public static bool bIsProgress = false;
        /// <summary>
        /// Asks for a gain in the Amplify dialog and scales the audio by it; a cancelled dialog
        /// changes nothing but still clears the flag.
        /// </summary>
        public static void Amplify()
        {
            // Returning here without touching the flag leaves the running operation's ownership of
            // it intact.
            if (bIsProgress)
                return;

            bIsProgress = true;
            // ShowDialog is modal, so nothing below runs until the user closes the dialog.
            Amplify dlg = new Amplify();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                // The native call below runs synchronously on the UI thread, so the form would
                // never paint while it runs; Refresh forces it to draw first.
                pro.Show();
                pro.Refresh();

                // The dialog gives the gain as a percentage that is divided by 100 into a factor,
                // for example nGain 150 becomes 1.5f and 50 becomes 0.5f; the other two arguments
                // are passed as fixed values.
                ADSPExAPI.Amplify(dlg.nGain / 100.0f, 0.0f, false);

                pro.Hide();
                // Clearing the reference is all the cleanup done; the form is hidden, not closed.
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                // The waveform view is rebuilt from the changed audio, so it matches the edit only
                // after this call returns.
                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            // Reached whether the dialog was confirmed or cancelled.
            bIsProgress = false;
        }
        /// <summary>
        /// Fades in without a parameter dialog, then rebuilds the waveform.
        /// </summary>
        public static void FadeIn()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Progress pro = new Progress();
            pro.Show();
            pro.Refresh();

            ADSPExAPI.FadeIn();

            pro.Hide();
            pro = null;


            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();

            bIsProgress = false;
        }
        /// <summary>
        /// Mirror of FadeIn using the native fade-out; FadeOutTrim reuses the same call.
        /// </summary>
        public static void FadeOut()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Progress pro = new Progress();
            pro.Show();
            pro.Refresh();

            ADSPExAPI.FadeOut();

            pro.Hide();
            pro = null;


            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();

            bIsProgress = false;
        }
        /// <summary>
        /// Fades from the dialog's starting amplitude to its final amplitude through the native
        /// Fade call.
        /// </summary>
        public static void CrossFade()
        {
            if (bIsProgress)
                return;


            bIsProgress = true;
            CrossFade dlg = new CrossFade();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                ADSPExAPI.Fade(dlg.InitAmp, dlg.FinalAmp);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void Compressor()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Compressor dlg = new Compressor();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // All seven dialog values go to the native compressor in this order; the last two
                // are flags taken straight from the dialog.
                ADSPExAPI.Compressor(dlg.dblThresholdDB,
                    dlg.dblNoiseFloorDB,
                    dlg.dblRatio,
                    dlg.dblAttackTime,
                    dlg.dblDecayTime,
                    dlg.fNormalize, dlg.fUsePeak);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void Envelope()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            // Label that the native call gets as the name of this step.
            String title = "unnamed";
            Envelop dlg = new Envelop();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // The title gets a trailing NUL so the native side receives a terminated character
                // array. The gain range is fixed at -20 to 20 dB, and the point count is taken
                // from dblWhen.Length, so the dialog's time and gain arrays are expected to line
                // up point for point.
                ADSPExAPI.Envelope((title + "\0").ToCharArray(),        // Title in Undo/Redo menus
                                               -20.0,                         // Minimum value allowed on envelope
                                               20.0,                          // Maximum value allowed on envelope
                                               dlg.dblWhen,                   // Array of times in seconds from start of selection
                                               dlg.dblGainDB,			      // Array of gains in dB
                                               dlg.dblWhen.Length);		      // Number of elements in the arrays above

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        /// <summary>
        /// Passes the Normalize dialog's options and target level to the native Normalize call.
        /// </summary>
        public static void Normalize()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            Normalize dlg = new Normalize();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();


                ADSPExAPI.Normalize(dlg.fGain,
                                    dlg.fDC,
                                    dlg.dblLevel,
                                    dlg.fStereoInd);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Echo()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Echo dlg = new Echo();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // DecayFactor is narrowed to float because the native Echo takes a
                // single-precision decay.
                ADSPExAPI.Echo(dlg.DelayTime, (float)dlg.DecayFactor);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Vibrato()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Vibrato dlg = new Vibrato();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Depth, frequency and phase from the Vibrato dialog go to the native call named
                // Vibrator.
                ADSPExAPI.Vibrator(dlg.flDepth, dlg.flFreq, dlg.flPhase);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void BandPassFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            BandPassFilter dlg = new BandPassFilter();
            // The dialog's caption is set here in code before it is shown; the other filter
            // methods below do the same with their own captions.
            dlg.Text = "BandPass Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Centre frequency and steepness, as the dialog holds them, go to the band-pass
                // call.
                ADSPExAPI.BandPassFilter(dlg.dblFc, dlg.dblStepness);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void HighPassFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            HighPassFilter dlg = new HighPassFilter();
            dlg.Text = "HighPass Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // The high-pass filter takes only a cutoff frequency, unlike the shelf and peak
                // filters that also take steepness and gain.
                ADSPExAPI.HighPassFilter(dlg.dblFc);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void HighShelfFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            HighShelfFilter dlg = new HighShelfFilter();
            dlg.Text = "HighShelf Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Shelf filters add a gain in dB to the cutoff and steepness; LowShelfFilter below
                // passes the same three values.
                ADSPExAPI.HighShelfFilter(dlg.dblFc, dlg.dblStepness, dlg.dblGainDB);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void LowPassFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;

            LowPassFilter dlg = new LowPassFilter();
            dlg.Text = "LowPass Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Same shape as the band-pass and notch calls: cutoff plus steepness, with no
                // gain.
                ADSPExAPI.LowPassFilter(dlg.dblFc, dlg.dblStepness);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void LowShelfFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            LowShelfFilter dlg = new LowShelfFilter();
            dlg.Text = "LowShelf Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                ADSPExAPI.LowShelfFilter(dlg.dblFc, dlg.dblStepness, dlg.dblGainDB);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void NotchFilter()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            NotchFilter dlg = new NotchFilter();
            dlg.Text = "Notch Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // The notch filter is given a centre frequency and steepness, like the band-pass
                // filter.
                ADSPExAPI.NotchFilter(dlg.dblFc, dlg.dblStepness);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void PeakEQ_Filter()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            PeakEQ dlg = new PeakEQ();
            dlg.Text = "PeakEQ Filter";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Peak EQ takes frequency, steepness and gain in dB, the same set as the shelf
                // filters.
                ADSPExAPI.PeakEQFilter(dlg.dblFc, dlg.dblStepness, dlg.dblGainDB);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        /// <summary>
        /// Applies a multi-point equalization curve drawn in the Equalizer dialog.
        /// </summary>
        public static void Equalizer()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            String title = "unnamed";
            Equalizer dlg = new Equalizer();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Same calling shape as Envelope, but with a narrower fixed range of -18 to 18 dB,
                // and the point count comes from the dialog's nStepNum rather than from the array
                // length.
                ADSPExAPI.Equalization((title + "\0").ToCharArray(),			// Title in Undo/Redo menus
                                               -18.0, // Minimum value allowed on envelope
                                               18.0,                    // Maximum value allowed on envelope
                                               dlg.dblWhen,// Array of times in seconds from start of selection
                                               dlg.dblGainDB,                		// Array of gains in dB
                                               dlg.nStepNum);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Chorus()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Chorus dlg = new Chorus();
            dlg.Text = "Chorus";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Six values from the Chorus dialog, passed in the order the native Chorus
                // expects.
                ADSPExAPI.Chorus(dlg.dblDelayRate,
                    dlg.dblDepth,
                    dlg.dblGain,
                    dlg.dblSweepDepth,
                    dlg.dblSweepRate,
                    dlg.dblSweepPhase);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Flanger()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            // The Chorus dialog is reused for the flanger; only its caption differs, and its six
            // values go to the native Flanger instead.
            Chorus dlg = new Chorus();
            dlg.Text = "Flanger";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                ADSPExAPI.Flanger(dlg.dblDelayRate,
                    dlg.dblDepth,
                    dlg.dblGain,
                    dlg.dblSweepDepth,
                    dlg.dblSweepRate,
                    dlg.dblSweepPhase);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void NoiseReduction()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            NoiseReduction dlg = new NoiseReduction();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // The noise-removal call takes sensitivity, noise gain, frequency smoothing in Hz,
                // attack/decay time and the leave-noise flag.
                ADSPExAPI.NoiseRemoval(dlg.dblSensitivity,
                    dlg.dblNoiseGain,
                    dlg.dblFreqSmoothingHz,
                    dlg.dblAttckDecayTime,
                    dlg.bLeaveNoise);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void BreathNoiseReduction()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            // The same NoiseReduction dialog and the same NoiseRemoval call as NoiseReduction
            // above; only the dialog caption is different.
            NoiseReduction dlg = new NoiseReduction();
            dlg.Text = "Breath Noise Reduction";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                ADSPExAPI.NoiseRemoval(dlg.dblSensitivity,
                    dlg.dblNoiseGain,
                    dlg.dblFreqSmoothingHz,
                    dlg.dblAttckDecayTime,
                    dlg.bLeaveNoise);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Phaser()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Phaser dlg = new Phaser();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Phaser parameters go across in this order: frequency, start phase, feedback,
                // depth, stage count and dry/wet mix.
                ADSPExAPI.Phaser(
                    dlg.flFreq,
                    dlg.flStartPhase,
                    dlg.flFb,
                    dlg.nDepth,
                    dlg.nStages,
                    dlg.nDrywet);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Reverb()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Reverb dlg = new Reverb();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Ten values from the Reverb dialog; the final flag chooses wet-only output.
                ADSPExAPI.Reverb(dlg.dblRoomSize,
                    dlg.dblDelay,
                    dlg.dblReverberance,
                    dlg.dblHfDamping,
                    dlg.dblToneLow,
                    dlg.dblToneHigh,
                    dlg.dblWetGain,
                    dlg.dblDryGain,
                    dlg.dblStereoWidth,
                    dlg.bWetOnly);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void ChannelMixer()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            MixStereoChannel dlg =
               new MixStereoChannel();
            dlg.Text = "Mix Stereo Channels";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Four mix coefficients form a 2x2 matrix: each output channel is built from a
                // share of the left and of the right input, so the order of these arguments
                // matters.
                ADSPExAPI.ChannelMixer(
                    dlg.dblLeftFromLeft,
                    dlg.dblLeftFromRight,
                    dlg.dblRightFromLeft,
                    dlg.dblRightFromRight);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }
        public static void PitchChange()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            PitchChange dlg =
                new PitchChange();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Pitch changes without a tempo change on the native side; the value is passed as
                // the dialog holds it.
                ADSPExAPI.ChangePitch(dlg.dblPitch);

                pro.Hide();
                pro = null;


                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void ChangeTempo()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            SpeedChange dlg = new SpeedChange();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                // Tempo is changed from the SpeedChange dialog's value through the native
                // ChangeTempo call.
                ADSPExAPI.ChangeTempo(dlg.dblSpeed);

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void InsertFile()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            // This is the WPF-style dialog from Microsoft.Win32, not the Windows Forms one, so
            // ShowDialog returns a nullable bool.
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            // Comparing with true treats both a cancel (false) and no result (null) as "do
            // nothing".
            if (ofd.ShowDialog() == true)
            {
                string strInsertFile = ofd.FileName;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                // The path is NUL-terminated for the native side. On a failed insert the wait
                // window is hidden and the flag cleared before returning, and the waveform is left
                // as it was.
                if (!ADSPExAPI.InsertFile((strInsertFile + "\0").ToCharArray()))
                {
                    WaitWnd.Hide();
                    bIsProgress = false;
                    return;
                }

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            ofd = null;
            bIsProgress = false;
        }

        /// <summary>
        /// Mixes a chosen file into the current audio in two native steps: OpenInsertFile loads it,
        /// then MixFile blends it using the volumes from the PasteMix dialog.
        /// </summary>
        public static void MixFile()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "(*.mp3, *.m4a, *.wav, *.wma)|*.mp3;*.m4a;*.wav;*.wma";
            if (ofd.ShowDialog() == true)
            {
                string strInsertFile = ofd.FileName;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                // If the file cannot be opened the method leaves before the mix dialog is ever
                // shown.
                if (!ADSPExAPI.OpenInsertFile((strInsertFile + "\0").ToCharArray()))
                {
                    WaitWnd.Hide();
                    bIsProgress = false;
                    return;
                }
                // The wait window is hidden before the modal PasteMix dialog, so the two do not
                // sit on screen together.
                WaitWnd.Hide();
                PasteMix dlg = new PasteMix();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Progress pro = new Progress();
                    pro.Show();
                    pro.Refresh();

                    // The dialog gives volumes for the current selection and for the second audio,
                    // plus a flag that goes to the native call unchanged; a false return skips the
                    // waveform rebuild.
                    if (!ADSPExAPI.MixFile(dlg.SelectionVolume,
                        dlg.Audio2Volume,
                        dlg.IncreaseOrInsertSilence))
                    {
                        pro.Hide();
                        pro = null;
                        bIsProgress = false;
                        return;
                    }

                    pro.Hide();
                    pro = null;

                    WaitForm wfWnd = new WaitForm();
                    wfWnd.Show();
                    wfWnd.Refresh();

                    PlayEngine.Instance.GenerateWaveformData();

                    wfWnd.Hide();
                }
            }
            ofd = null;
            bIsProgress = false;
        }

        /// <summary>
        /// Does the same mix as MixFile, but reads the second audio from a fixed path instead of
        /// asking for a file.
        /// </summary>
        public static void PasteMix()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            string strInsertFile = @"C:\ct.wav";
            // A missing file ends the method quietly, without a message and before any native
            // call.
            if (!System.IO.File.Exists(strInsertFile))
            {
                bIsProgress = false;
                return;
            }

            if (!ADSPExAPI.OpenInsertFile((strInsertFile + "\0").ToCharArray()))
            {
                bIsProgress = false;
                return;
            }

            PasteMix dlg = new PasteMix();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Progress pro = new Progress();
                pro.Show();
                pro.Refresh();

                if (!ADSPExAPI.MixFile(dlg.SelectionVolume,
                    dlg.Audio2Volume,
                    dlg.IncreaseOrInsertSilence))
                {
                    pro.Hide();
                    pro = null;
                    bIsProgress = false;
                    return;
                }

                pro.Hide();
                pro = null;

                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        public static void Silence()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            // Inserts silence of the length the dialog gives; only a WaitForm is shown, with no
            // Progress form.
            Silence dlg = new Silence();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                ADSPExAPI.Silence(dlg.dblSilenceTime);

                PlayEngine.Instance.GenerateWaveformData();

                WaitWnd.Hide();
            }
            bIsProgress = false;
        }

        /// <summary>
        /// Inverts the audio with no dialog, using the same Progress-then-WaitForm sequence as the
        /// fades.
        /// </summary>
        public static void ApplyInvert()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;

            Progress pro = new Progress();
            pro.Show();
            pro.Refresh();

            ADSPExAPI.Invert();

            pro.Hide();
            pro = null;


            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();
            bIsProgress = false;
        }
        /// <summary>
        /// Reverses the audio with no dialog, in the same way as ApplyInvert.
        /// </summary>
        public static void ApplyReverse()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            Progress pro = new Progress();
            pro.Show();
            pro.Refresh();

            ADSPExAPI.Reverse();

            pro.Hide();
            pro = null;


            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();
            bIsProgress = false;
        }
        /// <summary>
        /// Mutes through the native call; only the wait window is shown.
        /// </summary>
        public static void ApplyMute()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            ADSPExAPI.Mute();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();
            bIsProgress = false;
        }

        /// <summary>
        /// Converts to the output sample rate chosen in the dialog.
        /// </summary>
        public static void Resample()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            Resample dlg = new Resample();
            dlg.Text = "Convert Sample Rate";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                WaitForm WaitWnd = new WaitForm();
                WaitWnd.Show();
                WaitWnd.Refresh();

                // This is the one effect wrapped in try/catch: if the resample or the waveform
                // rebuild throws, the wait window is hidden and the flag cleared, and the
                // exception is swallowed.
                try
                {

                    ADSPExAPI.ResampleEx(dlg.nOutRate);
                    PlayEngine.Instance.GenerateWaveformData();
                    WaitWnd.Hide();
                }
                catch (Exception)
                {
                    WaitWnd.Hide();
                    bIsProgress = false;
                    return;
                }
            }
            bIsProgress = false;
        }

        /// <summary>
        /// Returns the native Cut result, or false when another operation holds the flag; the
        /// waveform is rebuilt even when the cut fails.
        /// </summary>
        public static bool Cut()
        {
            if (bIsProgress)
                return false;

            bIsProgress = true;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            bool bRet = ADSPExAPI.Cut();

            PlayEngine.Instance.GenerateWaveformData();
            wfWnd.Hide();
            bIsProgress = false;

            return bRet;
        }

        /// <summary>
        /// Copy leaves the audio unchanged, so unlike Cut it skips the waveform rebuild; it returns
        /// false when busy or when the native copy fails.
        /// </summary>
        public static bool Copy()
        {
            if (bIsProgress)
                return false;

            bIsProgress = true;
            bool bRet = false;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            bRet = ADSPExAPI.Copy();

            wfWnd.Hide();
            bIsProgress = false;
            return bRet;
        }

        /// <summary>
        /// Pastes and then rebuilds the waveform; RepeatLoop calls this in a loop, so it must stay
        /// callable once the flag is clear.
        /// </summary>
        public static void Paste()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            ADSPExAPI.Paste();

            PlayEngine.Instance.GenerateWaveformData();
            wfWnd.Hide();
            bIsProgress = false;
        }

        public static void Delete()
        {
            if (bIsProgress)
                return;
            bIsProgress = true;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            ADSPExAPI.Delete();

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;
        }

        /// <summary>
        /// Passes the current selection to the native ToNew and redraws the waveform; Crop uses the
        /// same call after a copy.
        /// </summary>
        public static void ToNew()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            ADSPExAPI.ToNew();
            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;
        }

        /// <summary>
        /// Copies the selection once, then pastes it RepeatNumber times, each time at the selection
        /// end.
        /// </summary>
        public static void RepeatLoop()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            RepeatLoop dlg = new RepeatLoop();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                WaitForm wfWnd = new WaitForm();
                wfWnd.Show();
                wfWnd.Refresh();

                // The copy goes to the native clipboard once; every later Paste reuses it, and if
                // the copy fails nothing is pasted.
                if (!ADSPExAPI.Copy())
                {
                    wfWnd.Hide();
                    bIsProgress = false;
                    return;
                }

                wfWnd.Hide();

                int n = dlg.RepeatNumber;
                // Paste checks bIsProgress and would return at once, so the flag has to be cleared
                // here before the loop.
                bIsProgress = false;
                // Runs RepeatNumber times, for example 3 gives three pastes; zero or a negative
                // number gives none.
                for (; n > 0; n--)
                {
                    // The play position is moved to SelectionEnd (converted to seconds) before
                    // each paste, so the paste happens there.
                    PlayEngine.Instance.ChannelPosition = PlayEngine.Instance.SelectionEnd.TotalSeconds;

                    Paste();
                }
            }
            bIsProgress = false;
        }

        /// <summary>
        /// Returns the native Undo result, or 0 without calling it when busy, so callers cannot
        /// tell a busy skip from a native 0.
        /// </summary>
        public static int Undo()
        {
            if (bIsProgress)
                return 0;

            bIsProgress = true;
            int nRet;

            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            nRet = ADSPExAPI.Undo();

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;

            return nRet;
        }
        /// <summary>
        /// Same shape as Undo: 0 when busy, otherwise the native Redo result, after the waveform
        /// has been rebuilt.
        /// </summary>
        public static int Redo()
        {
            if (bIsProgress)
                return 0;
            bIsProgress = true;
            int nRet;

            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            nRet = ADSPExAPI.Redo();

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;

            return nRet;
        }

        public static void TrimStart()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            // Needs at least 0.02 s between the position and the end; for example a length of
            // 10.00 s with the position at 9.99 s leaves 0.01 s, so a message is shown and nothing
            // is trimmed.
            if ((PlayEngine.Instance.ChannelLength - PlayEngine.Instance.ChannelPosition < 0.02))
            {
                MessageBox.Show("The position is more or less forward");
                bIsProgress = false;
                return;
            }

            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            // True picks the start-trim mode of the native Trim; TrimEnd and FadeOutTrim pass
            // false.
            ADSPExAPI.Trim(true);

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();

            bIsProgress = false;
        }

        public static void TrimEnd()
        {
            if (bIsProgress)
                return;

            bIsProgress = true;
            // The position must be at least 0.02 s from the start; a position of 0.01 s shows the
            // message and skips the trim.
            if (PlayEngine.Instance.ChannelPosition < 0.02)
            {
                MessageBox.Show("The position is greater than 20ms");
                bIsProgress = false;
                return;
            }

            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            ADSPExAPI.Trim(false);

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;
        }
        /// <summary>
        /// Fades out the selection and then trims with the end-trim mode at the selection's end.
        /// </summary>
        public static void FadeOutTrim()
        {
            // Does nothing while playback runs or when no audio is loaded, and this is checked
            // before the busy flag.
            if (PlayEngine.Instance.IsPlaying
                || PlayEngine.Instance.ChannelLength <= 0)
            {
                return;
            }

            if (bIsProgress)
                return;

            bIsProgress = true;
            Progress pro = new Progress();
            pro.Show();
            pro.Refresh();

            // The fade must run before the selection is collapsed, because the next line shrinks
            // the selection to a single point.
            ADSPExAPI.FadeOut();
            // Setting the start equal to the end leaves a zero-length selection at the old end,
            // which is then used by Trim(false).
            PlayEngine.Instance.SelectionBegin = PlayEngine.Instance.SelectionEnd;
            ADSPExAPI.Trim(false);

            pro.Hide();
            pro = null;


            WaitForm WaitWnd = new WaitForm();
            WaitWnd.Show();
            WaitWnd.Refresh();

            PlayEngine.Instance.GenerateWaveformData();

            WaitWnd.Hide();

            bIsProgress = false;
        }

        /// <summary>
        /// Copies the selection and passes it to ToNew, stopping at the first native failure, with
        /// the same playing and empty-audio checks as FadeOutTrim.
        /// </summary>
        public static void Crop()
        {
            if (PlayEngine.Instance.IsPlaying
                || PlayEngine.Instance.ChannelLength <= 0)
                return;

            if (bIsProgress)
                return;

            bIsProgress = true;
            WaitForm wfWnd = new WaitForm();
            wfWnd.Show();
            wfWnd.Refresh();

            bool blRet = ADSPExAPI.Copy();
            if (!blRet)
            {
                wfWnd.Hide();
                bIsProgress = false;
                return;
            }

            blRet = ADSPExAPI.ToNew();
            if (!blRet)
            {
                wfWnd.Hide();
                bIsProgress = false;
                return;
            }

            PlayEngine.Instance.GenerateWaveformData();

            wfWnd.Hide();
            bIsProgress = false;
        }

        /// <summary>
        /// Selects from time zero to the play position; an empty channel leaves the selection
        /// unchanged.
        /// </summary>
        public static void SelectToStart()
        {
            if (PlayEngine.Instance.ChannelLength <= 0)
                return;

            // The end is set before the start, so the new range goes from zero up to the position
            // in seconds.
            PlayEngine.Instance.SelectionEnd = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelPosition);
            PlayEngine.Instance.SelectionBegin = TimeSpan.Zero;

        }

        /// <summary>
        /// Selects from the play position to the channel end; an empty channel is ignored.
        /// </summary>
        public static void SelectToEnd()
        {
            if (PlayEngine.Instance.ChannelLength <= 0)
                return;

            PlayEngine.Instance.SelectionBegin = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelPosition);
            PlayEngine.Instance.SelectionEnd = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelLength);
        }

        /// <summary>
        /// Selects the whole channel from zero to its length; unlike the other Select methods there
        /// is no empty-channel check, so with no audio both ends become zero.
        /// </summary>
        public static void SelectAll()
        {
            PlayEngine.Instance.SelectionBegin = TimeSpan.Zero;
            PlayEngine.Instance.SelectionEnd = TimeSpan.FromSeconds(PlayEngine.Instance.ChannelLength);
        }

        /// <summary>
        /// Seeds the SelectionTime dialog with the current selection and applies the edited range
        /// only on OK.
        /// </summary>
        public static void SelectSpecified()
        {
            SelectionTime dlg = new SelectionTime();
            dlg.StartTime = PlayEngine.Instance.SelectionBegin;
            dlg.EndTime = PlayEngine.Instance.SelectionEnd;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only a length of exactly zero blocks the update here, where other methods test
                // for less than or equal to zero.
                if (PlayEngine.Instance.ChannelLength == 0)
                    return;

                PlayEngine.Instance.SelectionBegin = dlg.StartTime;
                PlayEngine.Instance.SelectionEnd = dlg.EndTime;
            }
        }

        /// <summary>
        /// Closes the current file through the native layer and rebuilds the waveform, with no wait
        /// window; it does nothing when no audio is loaded or when busy.
        /// </summary>
        public static void CloseFile()
        {
            if (PlayEngine.Instance.ChannelLength <= 0)
                return;

            if (bIsProgress)
                return;

            bIsProgress = true;
            ADSPExAPI.CloseCurrentFile();
            PlayEngine.Instance.GenerateWaveformData();
            bIsProgress = false;
        }
    }
}
