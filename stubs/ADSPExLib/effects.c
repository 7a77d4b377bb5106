/*
 * Stand-in for the native audio engine ADSPExLib.dll, which the project does not hold (see
 * README.md): the effects. Each works on the selection (the whole document when it is empty) and
 * hands the DSP on to sox or ffmpeg through temporary WAV files; echo and the phaser are small
 * loops of its own. Units are the dialogs' own.
 */
#include <math.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "adsp.h"

/* The running edit: frames [ja, jb) of the document and its temporary files. */
static long ja, jb;
static char jin[256], jout[256], jrate[16], jch[16];

static double clampd(double v, double lo, double hi) { return v < lo ? lo : v > hi ? hi : v; }

/* A number as text for a tool's argv (a few live at once). */
static const char *fmt(const char *f, double v)
{
    static char pool[16][32];
    static int k;
    char *s = pool[k++ & 15];
    snprintf(s, 32, f, v);
    return s;
}

/* A frequency the biquads accept at the document's rate. */
static const char *hz(double f) { return fmt("%g", clampd(f, 1, g_doc.rate * 0.499)); }

/* Start phase (degrees) of an LFO at freq Hz as frames of silence to run the effect in on. */
static long preroll(double deg, double freq)
{
    return freq > 0 ? lrint(clampd(deg, 0, 360) / 360 / freq * g_doc.rate) : 0;
}

/* Starts an edit (undo step, selection to jin when files); 0 when there is nothing to do. */
static int begin(int files)
{
    sel_frames(&ja, &jb);
    if (jb <= ja) { progress_done(); return 0; }
    undo_push();
    progress_set(1);
    if (!files) return 1;
    tmp_path(jin, sizeof jin, ".wav");
    tmp_path(jout, sizeof jout, ".wav");
    snprintf(jrate, sizeof jrate, "%d", g_doc.rate);
    snprintf(jch, sizeof jch, "%d", g_doc.channels);
    if (wav_write(jin, g_doc.pcm + ja * g_doc.channels, jb - ja, g_doc.rate, g_doc.channels)) {
        progress_set(10);
        return 1;
    }
    unlink(jin);
    unlink(jout);
    progress_done();
    return 0;
}

/* Reads the tool's result (ok: it ran) and drops the temporary files. */
static int fetch(int ok, audio_t *r)
{
    ok = ok && wav_read(jout, r);
    unlink(jin);
    unlink(jout);
    if (ok && (r->rate != g_doc.rate || r->channels != g_doc.channels)) { free(r->pcm); ok = 0; }
    progress_set(90);
    return ok;
}

/* sox jin -> jout at the document's format, with the effects fx (NULL-terminated). */
static int sox(const char **fx, audio_t *r)
{
    const char *argv[48] = {"sox", "-q", "-V1", "-D", jin, "-b", "16", "-r", jrate, "-c", jch, jout};
    int n = 12;
    while (*fx && n < 47) argv[n++] = *fx++;
    argv[n] = NULL;
    return fetch(run_argv((char *const *)argv), r);
}

/* ffmpeg jin -> jout at the document's format, through the filter graph af. */
static int ffmpeg(const char *af, audio_t *r)
{
    const char *argv[] = {"ffmpeg", "-nostdin", "-v", "error", "-y", "-i", jin, "-af", af,
        "-ar", jrate, "-ac", jch, "-c:a", "pcm_s16le", "-map_metadata", "-1", "-fflags", "+bitexact", jout, NULL};
    return fetch(run_argv((char *const *)argv), r);
}

/* Cuts or pads (with silence) r to the selection's length. */
static void fit(audio_t *r)
{
    long n = jb - ja, ch = g_doc.channels;
    if (r->frames < n) {
        r->pcm = realloc(r->pcm, (n * ch + 1) * 2);
        memset(r->pcm + r->frames * ch, 0, (n - r->frames) * ch * 2);
    }
    r->frames = n;
}

/* Writes r over the selection (keeping the selection's length when keep) and ends the edit. */
static void put(audio_t *r, int keep)
{
    if (keep) fit(r);
    doc_splice(ja, jb, r->pcm, r->frames);
    free(r->pcm);
    progress_done();
}

/* A sox edit of the selection: effect arguments, NULL-terminated. */
static void sox_edit(int keep, ...)
{
    const char *fx[40];
    int n = 0;
    audio_t r;
    va_list ap;
    va_start(ap, keep);
    while (n < 39 && (fx[n] = va_arg(ap, const char *))) n++;
    va_end(ap);
    fx[n] = NULL;
    if (!begin(1)) return;
    if (sox(fx, &r)) put(&r, keep);
    else progress_done();
}

/* An ffmpeg edit of the selection through the filter graph af; the length stays. */
static void ffmpeg_edit(const char *af)
{
    audio_t r;
    if (!begin(1)) return;
    if (ffmpeg(af, &r)) put(&r, 1);
    else progress_done();
}

/* r (the tool's output, fitted) = gx x the selection + gy x r. */
static void mix(audio_t *r, double gx, double gy)
{
    const short *x = g_doc.pcm + ja * g_doc.channels;
    fit(r);
    for (long i = 0; i < r->frames * g_doc.channels; i++) r->pcm[i] = clip16(gx * x[i] + gy * r->pcm[i]);
}

/* Each repeat delay seconds later, decay times the one before. */
API void Echo(float delay, float decay)
{
    int ch = g_doc.channels;
    long n, d = lrint(delay * g_doc.rate);
    float *y;
    short *out;
    if (!begin(0)) return;
    n = (jb - ja) * ch;
    if (d < 1) d = 1;
    d *= ch;
    y = malloc((n + 1) * sizeof *y);
    out = malloc((n + 1) * 2);
    for (long i = 0; i < n; i++) {
        y[i] = g_doc.pcm[ja * ch + i] + (i >= d ? decay * y[i - d] : 0);
        out[i] = clip16(y[i]);
    }
    doc_splice(ja, jb, out, jb - ja);
    free(y);
    free(out);
    progress_done();
}

/* Delay swing of ffmpeg's vibrato (depth = its d, 0..1); phase by a run-in of silence. */
API void Vibrator(float depth, float freq, float phase)
{
    char af[160];
    double f = clampd(freq, 0.1, 20000);
    long p = preroll(phase, f);
    snprintf(af, sizeof af, "adelay=delays=%ldS:all=1,vibrato=f=%g:d=%g,atrim=start_sample=%ld",
        p, f, clampd(depth, 0, 1), p);
    ffmpeg_edit(af);
}

/* gain x dry + depth x the input delayed by delayRate + sweepDepth x (LFO 0..1) ms. */
API void Chorus(double delayRate, double depth, double gain, double sweepDepth, double sweepRate, double sweepPhase)
{
    char af[200];
    double f = clampd(sweepRate, 0.01, 100);
    long p = preroll(sweepPhase, f);
    snprintf(af, sizeof af, "adelay=delays=%ldS:all=1,chorus=in_gain=%g:out_gain=1:delays=%g:decays=%g:speeds=%g:depths=%g,"
        "atrim=start_sample=%ld", p, clampd(gain, 0, 1), clampd(delayRate, 0.1, 1000), clampd(depth, 0, 1), f,
        clampd(sweepDepth, 0, 1000), p);
    ffmpeg_edit(af);
}

/* sox's flanger (its ranges: delay 0..30 ms, sweep 0..10 ms, 0.1..10 Hz), no regeneration, at
   width 100 % it gives (x + wet) / 2; the mix then makes gain x dry + depth x wet. */
API void Flanger(double delayRate, double depth, double gain, double sweepDepth, double sweepRate, double sweepPhase)
{
    double f = clampd(sweepRate, 0.1, 10);
    const char *pad = fmt("%.0fs", preroll(sweepPhase, f));
    const char *fx[] = {"pad", pad, "flanger", fmt("%g", clampd(delayRate, 0, 30)), fmt("%g", clampd(sweepDepth, 0, 10)),
        "0", "100", fmt("%g", f), "sine", "0", "lin", "trim", pad, NULL};
    audio_t r;
    if (!begin(1)) return;
    if (!sox(fx, &r)) { progress_done(); return; }
    mix(&r, gain - depth, 2 * depth);
    put(&r, 1);
}

/* Allpass stages swept by an LFO, with feedback; depth and drywet 0..255, fb percent. */
API void Phaser(float freq, float startPhase, float fb, int depth, int stages, int drywet)
{
    int ch = g_doc.channels;
    long n;
    short *out;
    if (!begin(0)) return;
    n = jb - ja;
    out = malloc((n * ch + 1) * 2);
    if (stages > 24) stages = 24;
    for (int c = 0; c < ch; c++) {
        double old[24] = {0}, fbout = 0, w = 2 * M_PI * freq / g_doc.rate, ph = startPhase * M_PI / 180;
        for (long i = 0; i < n; i++) {
            double in = g_doc.pcm[(ja + i) * ch + c], m = in + fbout * fb / 100;
            double lfo = (1 + cos(w * i + ph)) / 2, g = 1 - (exp(lfo * 4) - 1) / (exp(4) - 1) * depth / 255;
            for (int j = 0; j < stages; j++) {
                double t = old[j];
                old[j] = g * t + m;
                m = t - g * old[j];
            }
            fbout = clampd(m, -32768, 32767);
            out[i * ch + c] = clip16((m * drywet + in * (255 - drywet)) / 255);
        }
        progress_set(100.0 * (c + 1) / ch);
    }
    doc_splice(ja, jb, out, n);
    free(out);
    progress_done();
}

/* sox's reverb (wet only), tone low / high as high / low passes on the wet part (0 %: 523 Hz,
   100 %: 33 Hz / 8.4 kHz), then the wet and dry gains mixed here. */
API void Reverb(double room, double delay, double reverberance, double hfDamping, double toneLow, double toneHigh,
    double wetGain, double dryGain, double stereoWidth, BOOL wetOnly)
{
    const char *fx[] = {"reverb", "-w", fmt("%g", clampd(reverberance, 0, 100)), fmt("%g", clampd(hfDamping, 0, 100)),
        fmt("%g", clampd(room, 0, 100)), fmt("%g", clampd(stereoWidth, 0, 100)), fmt("%g", clampd(delay, 0, 500)), "0",
        "highpass", hz(440 * pow(2, (3 - clampd(toneLow, 0, 100) * 0.48) / 12)),
        "lowpass", hz(440 * pow(2, (3 + clampd(toneHigh, 0, 100) * 0.48) / 12)), NULL};
    audio_t r;
    if (!begin(1)) return;
    if (!sox(fx, &r)) { progress_done(); return; }
    mix(&r, wetOnly ? 0 : pow(10, dryGain / 20), pow(10, wetGain / 20));
    put(&r, 1);
}

API void BandPassFilter(double Fc, double steep) { sox_edit(1, "bandpass", hz(Fc), fmt("%gq", steep), NULL); }
API void HighPassFilter(double Fc) { sox_edit(1, "highpass", "-2", hz(Fc), "0.7071q", NULL); }
API void LowPassFilter(double Fc, double steep) { sox_edit(1, "lowpass", "-2", hz(Fc), fmt("%gq", steep), NULL); }
API void NotchFilter(double Fc, double steep) { sox_edit(1, "bandreject", hz(Fc), fmt("%gq", steep), NULL); }
API void HighShelfFilter(double Fc, double steep, double gainDB)
{
    sox_edit(1, "treble", fmt("%g", gainDB), hz(Fc), fmt("%gq", steep), NULL);
}
API void LowShelfFilter(double Fc, double steep, double gainDB)
{
    sox_edit(1, "bass", fmt("%g", gainDB), hz(Fc), fmt("%gq", steep), NULL);
}
API void PeakEQFilter(double Fc, double steep, double gainDB)
{
    sox_edit(1, "equalizer", hz(Fc), fmt("%gq", steep), fmt("%g", gainDB), NULL);
}

/* ffmpeg's firequalizer: gain in dB linear between the points (when in Hz), held at the ends. */
API void Equalization(char *name, double dbMin, double dbMax, double *when, double *gainDB, int n)
{
    char *af = malloc(n * 64 + 64);
    int k = sprintf(af, "firequalizer=delay=0.05:gain_entry='");
    for (int i = 0; i < n; i++)
        k += sprintf(af + k, "%sentry(%g,%g)", i ? ";" : "", when[i], clampd(gainDB[i], dbMin, dbMax));
    strcpy(af + k, "'");
    if (n > 0) ffmpeg_edit(af);
    free(af);
}

/* sox's compand: above thrDB ratio:1, 1:1 below. Its points stay M under 0 dB (room for
   ratios under 1), given back by its gain, or by the normalization that follows, in which case the
   make-up gain G is taken off again under floorDB (1:1 there). Its level follows the peaks; without
   usePeak the levels are read as RMS (a sine's, 3 dB under its peak). attack and decay: seconds. */
static double comp_thr, comp_ratio, comp_off;
static double comp_curve(double v)
{
    v -= comp_off;
    return (v < comp_thr ? v : comp_thr + (v - comp_thr) / comp_ratio) + comp_off;
}

API void Compressor(double thrDB, double floorDB, double ratio, double attack, double decay, BOOL normalize, BOOL usePeak)
{
    double off = usePeak ? 0 : 3.0103, G = 0, M, prev = -90, x[3] = {floorDB + off, thrDB + off, 0};
    char pts[200], ad[64];
    int k;
    comp_thr = thrDB, comp_ratio = ratio, comp_off = off;
    M = fmax(comp_curve(0), 0);
    if (normalize) {
        long a, b;
        int peak = 0;
        sel_frames(&a, &b);
        for (long i = a * g_doc.channels; i < b * g_doc.channels; i++)
            if (abs(g_doc.pcm[i]) > peak) peak = abs(g_doc.pcm[i]);
        if (peak) G = -comp_curve(20 * log10(peak / 32768.0));
    }
    k = sprintf(pts, "0:-90,%g", -90 - G - M);
    for (int i = 0; i < 3; i++)
        if (x[i] > prev && x[i] <= 0) {
            k += sprintf(pts + k, ",%g,%g", x[i], (i ? comp_curve(x[i]) : x[i] - G) - M);
            prev = x[i];
        }
    snprintf(ad, sizeof ad, "%g,%g", attack, decay);
    sox_edit(1, "compand", ad, pts, fmt("%g", normalize ? 0 : M), "-90", normalize ? "gain" : NULL, "-n", NULL);
}

API void ChangePitch(double pct) { sox_edit(1, "pitch", fmt("%g", 1200 * log2(1 + pct / 100)), NULL); }
API void ChangeTempo(double pct) { sox_edit(0, "tempo", fmt("%g", 1 + pct / 100), NULL); }

/* ffmpeg's afftdn: sensitivity = its noise floor, noiseGain = its reduction, the smoothing in Hz
   as its gain smoothing radius in bins, the attack/decay time as its adaptivity per 12.5 ms frame. */
API void NoiseRemoval(double sensitivity, double noiseGain, double smoothingHz, double attackDecay, BOOL leaveNoise)
{
    char af[160];
    int fft = 1;
    while (fft <= 3 * (g_doc.rate / 80)) fft <<= 1;
    snprintf(af, sizeof af, "afftdn=nf=%g:nr=%g:gs=%ld:ad=%g:om=%s", clampd(sensitivity, -80, -20),
        clampd(noiseGain, 0.01, 97), lrint(clampd(smoothingHz * fft / g_doc.rate, 0, 50)),
        attackDecay > 0 ? exp(-1 / (80 * attackDecay)) : 0, leaveNoise ? "n" : "o");
    ffmpeg_edit(af);
}

/* The video's sound track into audio, its format by audio's extension; the document stays. */
API BOOL ConvertVideoToAudio(char *video, char *audio)
{
    char *argv[] = {"ffmpeg", "-nostdin", "-v", "error", "-y", "-i", video, "-vn", audio, NULL};
    return run_argv(argv);
}
