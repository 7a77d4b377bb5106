/*
 * Stand-in for the native audio engine ADSPExLib.dll, which the project does not hold (see
 * README.md). The document, files (decoded and encoded by sox and ffmpeg), selection, clipboard,
 * undo/redo, level and spectrum scans, the play and record clocks (no audio device) and the plain
 * edits. The DSP effects are in effects.c.
 */
#include "adsp.h"
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

#define UNDO_MAX 32

audio_t g_doc = {NULL, 0, 44100, 2};

static double sel_a, sel_b, vis_a, vis_b, pos;      /* seconds */
static audio_t clip, ins;                           /* clipboard; second audio of MixFile */
static audio_t undos[UNDO_MAX], redos[UNDO_MAX];
static int n_undo, n_redo, real_undo;
static _Atomic double progress = 101;
static long scan_frame, scan_bytes;
static int playing, play_done, pitch;
static double play_t0, play_p0, play_end, speed = 1, volume = 1;
static int rec_on, rec_rate = 44100, rec_ch = 2;
static double rec_t0, rec_secs;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static double doc_secs(void) { return (double)g_doc.frames / g_doc.rate; }

static long to_frame(double s)
{
    long f = lround(s * g_doc.rate);
    return f < 0 ? 0 : f > g_doc.frames ? g_doc.frames : f;
}

short clip16(double v) { return v > 32767 ? 32767 : v < -32768 ? -32768 : (short)lrint(v); }

static void clamp_state(void)
{
    double len = doc_secs();
    if (sel_a > len) sel_a = len;
    if (sel_b > len) sel_b = len;
    if (pos > len) pos = len;
}

static int has_sel(void) { return to_frame(sel_b) > to_frame(sel_a); }

void sel_frames(long *a, long *b)
{
    *a = to_frame(sel_a);
    *b = to_frame(sel_b);
    if (*b <= *a) { *a = 0; *b = g_doc.frames; }
}

static void audio_free(audio_t *a) { free(a->pcm); a->pcm = NULL; a->frames = 0; }

static audio_t audio_copy(const audio_t *a, long from, long to)
{
    audio_t c = {malloc(((to - from) * a->channels + 1) * 2), to - from, a->rate, a->channels};
    memcpy(c.pcm, a->pcm + from * a->channels, (to - from) * a->channels * 2);
    return c;
}

static void stack_push(audio_t *st, int *n, audio_t a)
{
    if (*n == UNDO_MAX) {
        audio_free(&st[0]);
        memmove(st, st + 1, (UNDO_MAX - 1) * sizeof *st);
        (*n)--;
    }
    st[(*n)++] = a;
}

static void stack_clear(audio_t *st, int *n) { while (*n) audio_free(&st[--*n]); }

void undo_push(void)
{
    stack_push(undos, &n_undo, audio_copy(&g_doc, 0, g_doc.frames));
    stack_clear(redos, &n_redo);
    real_undo++;
}

void doc_splice(long a, long b, const short *buf, long n)
{
    int ch = g_doc.channels;
    long nf = g_doc.frames - (b - a) + n;
    short *p = malloc((nf * ch + 1) * 2);
    memcpy(p, g_doc.pcm, a * ch * 2);
    if (buf) memcpy(p + a * ch, buf, n * ch * 2);
    else memset(p + a * ch, 0, n * ch * 2);
    memcpy(p + (a + n) * ch, g_doc.pcm + b * ch, (g_doc.frames - b) * ch * 2);
    free(g_doc.pcm);
    g_doc.pcm = p;
    if (nf != g_doc.frames) vis_a = vis_b = 0;
    g_doc.frames = nf;
    clamp_state();
}

void doc_replace(audio_t *a)
{
    free(g_doc.pcm);
    g_doc = *a;
    a->pcm = NULL;
    vis_a = vis_b = 0;
    clamp_state();
}

/* A new document (open, new, close): nothing selected, no undo. */
static void doc_reset(audio_t a)
{
    playing = play_done = 0;
    free(g_doc.pcm);
    g_doc = a;
    stack_clear(undos, &n_undo);
    stack_clear(redos, &n_redo);
    real_undo = 0;
    sel_a = sel_b = vis_a = vis_b = pos = 0;
    scan_frame = 0;
}

static void put16(unsigned char *p, unsigned v) { p[0] = v; p[1] = v >> 8; }
static void put32(unsigned char *p, unsigned long v) { put16(p, v & 0xffff); put16(p + 2, v >> 16); }
static unsigned get16(const unsigned char *p) { return p[0] | p[1] << 8; }
static unsigned long get32(const unsigned char *p) { return get16(p) | (unsigned long)get16(p + 2) << 16; }

int wav_write(const char *path, const short *pcm, long frames, int rate, int channels)
{
    unsigned char h[44];
    unsigned long data = frames * channels * 2;
    FILE *f = fopen(path, "wb");
    int ok;
    if (!f) return 0;
    memcpy(h, "RIFF", 4);
    put32(h + 4, 36 + data);
    memcpy(h + 8, "WAVEfmt ", 8);
    put32(h + 16, 16);
    put16(h + 20, 1);
    put16(h + 22, channels);
    put32(h + 24, rate);
    put32(h + 28, rate * channels * 2);
    put16(h + 32, channels * 2);
    put16(h + 34, 16);
    memcpy(h + 36, "data", 4);
    put32(h + 40, data);
    ok = fwrite(h, 1, 44, f) == 44 && fwrite(pcm, 2, frames * channels, f) == (size_t)(frames * channels);
    return fclose(f) == 0 && ok;
}

int wav_read(const char *path, audio_t *out)
{
    unsigned char h[12], c[8], fmt[16];
    int have_fmt = 0, ok = 0;
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    if (fread(h, 1, 12, f) == 12 && !memcmp(h, "RIFF", 4) && !memcmp(h + 8, "WAVE", 4))
        while (fread(c, 1, 8, f) == 8) {
            unsigned long n = get32(c + 4), skip = n + (n & 1);
            if (!memcmp(c, "fmt ", 4) && n >= 16) {
                if (fread(fmt, 1, 16, f) != 16) break;
                have_fmt = 1;
                skip -= 16;
            } else if (!memcmp(c, "data", 4)) {
                unsigned tag = get16(fmt), ch = get16(fmt + 2);
                long start = ftell(f), avail;
                if (!have_fmt || (tag != 1 && tag != 0xFFFE) || get16(fmt + 14) != 16 || !ch) break;
                fseek(f, 0, SEEK_END);
                avail = ftell(f) - start;
                fseek(f, start, SEEK_SET);
                if (n > (unsigned long)avail) n = avail;
                out->channels = ch;
                out->rate = get32(fmt + 4);
                out->frames = n / (2 * ch);
                out->pcm = malloc((out->frames * ch + 1) * 2);
                ok = fread(out->pcm, 2, out->frames * ch, f) == (size_t)(out->frames * ch);
                if (!ok) free(out->pcm);
                break;
            }
            if (fseek(f, skip, SEEK_CUR)) break;
        }
    fclose(f);
    return ok;
}

int run_argv(char *const argv[])
{
    int st;
    pid_t p = fork();
    if (p < 0) return 0;
    if (p == 0) {
        int fd = open("/dev/null", O_RDONLY);
        dup2(fd, STDIN_FILENO);
        dup2(STDERR_FILENO, STDOUT_FILENO);
        execvp(argv[0], argv);
        _exit(127);
    }
    while (waitpid(p, &st, 0) < 0)
        if (errno != EINTR) return 0;
    return WIFEXITED(st) && WEXITSTATUS(st) == 0;
}

void tmp_path(char *buf, size_t n, const char *suffix)
{
    const char *d = getenv("TMPDIR");
    int fd;
    snprintf(buf, n, "%s/adsp-XXXXXX%s", d && *d ? d : "/tmp", suffix);
    fd = mkstemps(buf, strlen(suffix));
    if (fd >= 0) close(fd);
}

void progress_set(double pct) { progress = pct; }
void progress_done(void) { progress = 101; }

static void prog(long i, long n) { if (!(i & 0xffff) && n > 0) progress_set(100.0 * i / n); }

static int ext_is(const char *path, const char *ext)
{
    const char *d = strrchr(path, '.'), *s = strrchr(path, '/');
    return d && (!s || d > s) && !strcasecmp(d + 1, ext);
}

/* Decodes any file sox or ffmpeg reads into 16-bit PCM at its own rate, at most 2 channels. */
static int decode(const char *path, audio_t *out)
{
    char t[256];
    int ok = 0;
    if (access(path, R_OK)) return 0;
    if (ext_is(path, "wav") && wav_read(path, out)) ok = 1;
    else {
        tmp_path(t, sizeof t, ".wav");
        if (!ext_is(path, "m4a") && !ext_is(path, "wma")) {
            char *sox[] = {"sox", (char *)path, "-b", "16", "-e", "signed-integer", t, NULL};
            ok = run_argv(sox) && wav_read(t, out);
        }
        if (!ok) {
            char *ff[] = {"ffmpeg", "-v", "error", "-y", "-i", (char *)path, "-acodec", "pcm_s16le", t, NULL};
            ok = run_argv(ff) && wav_read(t, out);
        }
        unlink(t);
    }
    if (ok && out->channels > 2) {
        int ch = out->channels;
        short *p = malloc((out->frames * 2 + 1) * 2);
        for (long i = 0; i < out->frames; i++)
            for (int c = 0; c < 2; c++) {
                double s = 0;
                for (int k = c; k < ch; k += 2) s += out->pcm[i * ch + k];
                p[i * 2 + c] = clip16(s / ((ch - c + 1) / 2));
            }
        free(out->pcm);
        out->pcm = p;
        out->channels = 2;
    }
    return ok;
}

/* Encodes by the path's extension: wav here, m4a and wma by ffmpeg, the rest (mp3) by sox. */
static int encode(const char *path, const short *pcm, long frames)
{
    char t[256];
    int ok;
    if (ext_is(path, "wav")) return wav_write(path, pcm, frames, g_doc.rate, g_doc.channels);
    tmp_path(t, sizeof t, ".wav");
    ok = wav_write(t, pcm, frames, g_doc.rate, g_doc.channels);
    if (ok && (ext_is(path, "m4a") || ext_is(path, "wma"))) {
        char *ff[] = {"ffmpeg", "-v", "error", "-y", "-i", t, (char *)path, NULL};
        ok = run_argv(ff);
    } else if (ok) {
        char *sox[] = {"sox", t, (char *)path, NULL};
        ok = run_argv(sox);
    }
    unlink(t);
    return ok;
}

/* Converts a to the given rate (sox) and channel count. */
static int conform(audio_t *a, int rate, int ch)
{
    if (a->rate != rate) {
        char t1[256], t2[256], r[16];
        audio_t b;
        int ok;
        tmp_path(t1, sizeof t1, ".wav");
        tmp_path(t2, sizeof t2, ".wav");
        snprintf(r, sizeof r, "%d", rate);
        char *sox[] = {"sox", "-q", "-V1", "-D", t1, "-b", "16", "-r", r, t2, NULL};
        ok = wav_write(t1, a->pcm, a->frames, a->rate, a->channels) && run_argv(sox) && wav_read(t2, &b);
        unlink(t1);
        unlink(t2);
        if (!ok) return 0;
        audio_free(a);
        *a = b;
    }
    if (a->channels != ch) {
        short *p = malloc((a->frames * ch + 1) * 2);
        for (long i = 0; i < a->frames; i++)
            if (ch == 1) p[i] = (a->pcm[2 * i] + a->pcm[2 * i + 1]) / 2;
            else p[2 * i] = p[2 * i + 1] = a->pcm[i];
        free(a->pcm);
        a->pcm = p;
        a->channels = ch;
    }
    return 1;
}

/* The whole document to rate Hz. */
API BOOL ResampleEx(int rate)
{
    audio_t r = audio_copy(&g_doc, 0, g_doc.frames);
    int ok;
    undo_push();
    progress_set(1);
    ok = conform(&r, rate, r.channels) && r.rate == rate;
    if (ok) doc_replace(&r);
    else audio_free(&r);
    progress_done();
    return ok;
}

API int GetHandle(void) { return 1; }

API BOOL OpenAudioFile(const char *path)
{
    audio_t a;
    if (!decode(path, &a)) return 0;
    doc_reset(a);
    return 1;
}

API void NewFile(int rate, BOOL stereo)
{
    audio_t a = {NULL, 0, rate, stereo ? 2 : 1};
    doc_reset(a);
}

API void CloseCurrentFile(void)
{
    audio_t a = {NULL, 0, g_doc.rate, g_doc.channels};
    doc_reset(a);
}

API BOOL Save(const char *path)
{
    if (!encode(path, g_doc.pcm, g_doc.frames)) return 0;
    real_undo = 0;
    return 1;
}

API BOOL SaveSelected(const char *path)
{
    long a, b;
    sel_frames(&a, &b);
    return encode(path, g_doc.pcm + a * g_doc.channels, b - a);
}

API int GetChannels(void) { return g_doc.channels; }
API double GetSamplingRate(void) { return g_doc.rate; }
API int ChannelGetLength(void) { return (int)(g_doc.frames * g_doc.channels * 2); }
API double ChannelBytes2Seconds(int b) { return (double)(b / (2 * g_doc.channels)) / g_doc.rate; }

API int ChannelSecond2Bytes(double s)
{
    long f = (long)floor(s * g_doc.rate + 1e-6);
    scan_bytes = (f > 0 ? f : 0) * 2 * g_doc.channels;
    return (int)scan_bytes;
}

API void SetFrameSize(double s) { (void)s; scan_frame = 0; }

static long scan_step(void)
{
    long f = scan_bytes / (2 * g_doc.channels);
    return f > 0 ? f : 1;
}

API BOOL ChannelGetLevel(float *l)
{
    long a = scan_frame, b = a + scan_step();
    int ch = g_doc.channels, pk[2] = {0, 0};
    l[0] = l[1] = 0;
    if (a >= g_doc.frames) return 0;
    if (b > g_doc.frames) b = g_doc.frames;
    for (long i = a * ch; i < b * ch; i++) {
        int v = abs(g_doc.pcm[i]), c = i % ch;
        if (v > pk[c]) pk[c] = v;
    }
    l[0] = pk[0] / 32768.f;
    l[1] = pk[ch - 1] / 32768.f;
    scan_frame += scan_step();
    return 1;
}

static int next_pow2(int n)
{
    int N = 1;
    while (N < n) N <<= 1;
    return N;
}

static void fft(double *re, double *im, int n)
{
    for (int i = 1, j = 0; i < n; i++) {
        int bit = n >> 1;
        for (; j & bit; bit >>= 1) j ^= bit;
        j ^= bit;
        if (i < j) {
            double t = re[i]; re[i] = re[j]; re[j] = t;
            t = im[i]; im[i] = im[j]; im[j] = t;
        }
    }
    for (int len = 2; len <= n; len <<= 1) {
        double a = -2 * M_PI / len;
        for (int i = 0; i < n; i += len)
            for (int k = 0; k < len / 2; k++) {
                double wr = cos(a * k), wi = sin(a * k);
                double *ur = re + i + k, *ui = im + i + k, *vr = ur + len / 2, *vi = ui + len / 2;
                double xr = *vr * wr - *vi * wi, xi = *vr * wi + *vi * wr;
                *vr = *ur - xr; *vi = *ui - xi;
                *ur += xr; *ui += xi;
            }
    }
}

/* mag[0..N/2-1]: Hann-windowed magnitudes of N frames from frame a of channel c (-1: both mixed),
   scaled so that a full-scale sine gives 1. */
static void spectrum(long a, int c, int N, double *mag)
{
    double *re = calloc(N, sizeof *re), *im = calloc(N, sizeof *im);
    int ch = g_doc.channels;
    for (int i = 0; i < N && a + i < g_doc.frames; i++) {
        const short *f = g_doc.pcm + (a + i) * ch;
        double v = c >= 0 ? f[c] : (f[0] + f[ch - 1]) / 2.0;
        re[i] = v / 32768 * (0.5 - 0.5 * cos(2 * M_PI * i / N));
    }
    fft(re, im, N);
    for (int i = 0; i < N / 2; i++) {
        mag[i] = 4 * hypot(re[i], im[i]) / N;
        if (mag[i] > 1) mag[i] = 1;
    }
    free(re);
    free(im);
}

/* n bands over 0..rate/2 per channel, averaged over up to 8 windows across the step; 0..1 on an
   80 dB scale. */
API BOOL ChannelGetSpectrumLevel(float *l, int n)
{
    long step = scan_step(), a = scan_frame;
    int N = next_pow2(2 * n), k = step / N;
    double *mag, *sum;
    memset(l, 0, 2 * n * sizeof *l);
    if (a >= g_doc.frames) return 0;
    k = k < 1 ? 1 : k > 8 ? 8 : k;
    mag = malloc(N / 2 * sizeof *mag);
    sum = malloc(n * sizeof *sum);
    for (int c = 0; c < 2; c++) {
        memset(sum, 0, n * sizeof *sum);
        for (int j = 0; j < k; j++) {
            spectrum(a + j * step / k, g_doc.channels == 1 ? 0 : c, N, mag);
            for (int b = 0; b < n; b++) {
                double m = 0;
                for (int i = b * (N / 2) / n; i < (b + 1) * (N / 2) / n; i++)
                    if (mag[i] > m) m = mag[i];
                sum[b] += m / k;
            }
        }
        for (int b = 0; b < n; b++)
            l[c * n + b] = sum[b] > 1e-4 ? 1 + 20 * log10(sum[b]) / 80 : 0;
    }
    free(mag);
    free(sum);
    scan_frame += step;
    return 1;
}

API void ChannelSelectedRange(double a, double b)
{
    double len = doc_secs();
    sel_a = a < 0 ? 0 : a > len ? len : a;
    sel_b = b < sel_a ? sel_a : b > len ? len : b;
}

API void ChannelClearRange(void) { sel_a = sel_b = 0; }
API void GetSelectionRange(double *r) { r[0] = sel_a; r[1] = sel_b; }
API void SelectVisibleRange(double a, double b) { vis_a = a; vis_b = b; }
API void GetVisibleRange(double *r) { r[0] = vis_a; r[1] = vis_b; }

/* The play clock: moves the position and stops at the end. */
static void play_update(void)
{
    if (!playing) return;
    pos = play_p0 + (now() - play_t0) * speed;
    if (pos >= play_end) {
        pos = play_end;
        playing = 0;
        play_done = 1;
    }
}

API BOOL ChannelSetPosition(double s)
{
    double len = doc_secs();
    play_update();
    pos = s < 0 ? 0 : s > len ? len : s;
    play_p0 = pos;
    play_t0 = now();
    return 1;
}

API double ChannelGetPosition(void) { play_update(); return pos; }

API void Play(void)
{
    play_update();
    if (playing) return;
    play_end = sel_b > sel_a && pos >= sel_a && pos < sel_b ? sel_b : doc_secs();
    play_p0 = pos;
    play_t0 = now();
    playing = 1;
    play_done = 0;
    play_update();
}

API void Pause(void) { play_update(); playing = 0; }
API void Stop(void) { play_update(); playing = play_done = 0; }
API BOOL CheckDoneSoundPlay(void) { play_update(); return play_done; }

/* Speed as a percent change (0 = normal), as PlayEngine's flSpeed starts at 0. */
API BOOL SetSpeed(float s)
{
    play_update();
    play_p0 = pos;
    play_t0 = now();
    speed = 1 + s / 100.0;
    if (speed < 0.1) speed = 0.1;
    return 1;
}

API BOOL SetPitch(int p) { pitch = p; return 1; }
API BOOL SetVolume(float v) { volume = v; return 1; }

API int GetFFTData(float *buf, int n)
{
    int N = next_pow2(2 * n);
    double *mag;
    play_update();
    if (!playing) return 0;
    mag = malloc(N / 2 * sizeof *mag);
    spectrum(to_frame(pos), -1, N, mag);
    for (int i = 0; i < n; i++) buf[i] = mag[i];
    free(mag);
    return n;
}

API int FFTFrequency2Index(int f, int n, int rate)
{
    int i = (int)((double)f * 2 * n / rate);
    return i < 0 ? 0 : i > n - 1 ? n - 1 : i;
}

API BOOL StartRecord(int rate, BOOL stereo)
{
    rec_rate = rate;
    rec_ch = stereo ? 2 : 1;
    rec_t0 = now();
    rec_secs = 0;
    rec_on = 1;
    return 1;
}

API BOOL StopRecord(void)
{
    if (!rec_on) return 0;
    rec_secs = now() - rec_t0;
    rec_on = 0;
    return 1;
}

API BOOL GetRecordLevel(float *l) { l[0] = l[1] = 0; return 1; }

/* No input device: the take is silence of the recorded length. */
API void KeepRecord(void)
{
    long n;
    short *p;
    StopRecord();
    n = lround(rec_secs * rec_rate);
    p = calloc(n * rec_ch + 1, 2);
    wav_write("C:\\record.wav", p, n, rec_rate, rec_ch);
    free(p);
    rec_secs = 0;
}

API void DiscardRecord(void) { rec_on = 0; rec_secs = 0; }

API double GetProgress(void) { return progress; }

API void RunVoiceCombine(void) { fprintf(stderr, "ADSPExLib stand-in: RunVoiceCombine (the text-to-speech program) is not available here\n"); }
API void RunCDBurn(void) { fprintf(stderr, "ADSPExLib stand-in: RunCDBurn (the CD burner) is not available here\n"); }
API void RunCDRipper(void) { fprintf(stderr, "ADSPExLib stand-in: RunCDRipper (the CD ripper) is not available here\n"); }
API void RunHelpContent(void) { fprintf(stderr, "ADSPExLib stand-in: RunHelpContent (the help viewer) is not available here\n"); }
API void GetFromYouTube(void) { fprintf(stderr, "ADSPExLib stand-in: GetFromYouTube (the YouTube download) is not available here\n"); }

API BOOL RunWindowsMixer(void)
{
    fprintf(stderr, "ADSPExLib stand-in: RunWindowsMixer (the Windows volume mixer) is not available here\n");
    return 0;
}

API BOOL Copy(void)
{
    long a, b;
    if (!has_sel()) return 0;
    sel_frames(&a, &b);
    audio_free(&clip);
    clip = audio_copy(&g_doc, a, b);
    wav_write("C:\\ct.wav", clip.pcm, clip.frames, clip.rate, clip.channels);
    return 1;
}

static void delete_range(long a, long b)
{
    undo_push();
    doc_splice(a, b, NULL, 0);
    sel_b = sel_a;
    clamp_state();
}

API BOOL Cut(void)
{
    long a, b;
    if (!Copy()) return 0;
    sel_frames(&a, &b);
    delete_range(a, b);
    return 1;
}

API void Delete(void)
{
    long a, b;
    sel_frames(&a, &b);
    delete_range(a, b);
}

/* Inserts a (converted to the document's format) at the position. */
static int insert_audio(audio_t *a)
{
    long p = to_frame(pos);
    if (!conform(a, g_doc.rate, g_doc.channels)) return 0;
    undo_push();
    doc_splice(p, p, a->pcm, a->frames);
    return 1;
}

API void Paste(void)
{
    audio_t c;
    if (!clip.frames) return;
    c = audio_copy(&clip, 0, clip.frames);
    insert_audio(&c);
    audio_free(&c);
}

API BOOL ToNew(void)
{
    audio_t c;
    if (!clip.frames) return 0;
    c = audio_copy(&clip, 0, clip.frames);
    undo_push();
    doc_replace(&c);
    sel_a = sel_b = pos = 0;
    return 1;
}

/* Makes the snapshot a the document, keeping the document as the top of stack st. */
static void swap_in(audio_t a, audio_t *st, int *n)
{
    if (a.frames != g_doc.frames || a.rate != g_doc.rate) vis_a = vis_b = 0;
    stack_push(st, n, g_doc);
    g_doc = a;
    clamp_state();
}

API int Undo(void)
{
    if (n_undo) {
        swap_in(undos[--n_undo], redos, &n_redo);
        if (real_undo > 0) real_undo--;
    }
    return n_undo;
}

API int Redo(void)
{
    if (n_redo) {
        swap_in(redos[--n_redo], undos, &n_undo);
        real_undo++;
    }
    return n_redo;
}

API int GetUndoNum(void) { return n_undo; }
API int GetRedoNum(void) { return n_redo; }
API int GetRealUndoNum(void) { return real_undo; }

API BOOL InsertFile(const char *path)
{
    audio_t a;
    int ok;
    if (!decode(path, &a)) return 0;
    ok = insert_audio(&a);
    audio_free(&a);
    return ok;
}

API BOOL OpenInsertFile(const char *path)
{
    audio_t a;
    if (!decode(path, &a)) return 0;
    audio_free(&ins);
    ins = a;
    return 1;
}

/* Mixes the second audio in from the selection start (or the position), the document scaled by
   sp% and the second audio by ap%; with inc it runs past the selection end (and the document). */
API BOOL MixFile(double sp, double ap, BOOL inc)
{
    long a, b, n;
    short *d;
    if (!ins.frames || !conform(&ins, g_doc.rate, g_doc.channels)) return 0;
    if (has_sel()) sel_frames(&a, &b);
    else a = to_frame(pos), b = g_doc.frames;
    n = inc || ins.frames < b - a ? ins.frames : b - a;
    undo_push();
    progress_set(0);
    if (a + n > g_doc.frames) doc_splice(g_doc.frames, g_doc.frames, NULL, a + n - g_doc.frames);
    d = g_doc.pcm + a * g_doc.channels;
    n *= g_doc.channels;
    for (long i = 0; i < n; i++) {
        d[i] = clip16(d[i] * sp / 100 + ins.pcm[i] * ap / 100);
        prog(i, n);
    }
    progress_done();
    return 1;
}

API void Silence(double s)
{
    long p = to_frame(pos), n = lround(s * g_doc.rate);
    if (n <= 0) return;
    undo_push();
    doc_splice(p, p, NULL, n);
}

API void Trim(BOOL start)
{
    long p = to_frame(pos);
    if (start) {
        delete_range(0, p);
        pos = 0;
    } else delete_range(p, g_doc.frames);
}

/* Sample edits on the selection (whole document if none): each sample v of channel c at frame i
   of n becomes f(v, i, n, c). k0, k1 and the arrays below are their settings. */
static double k0, k1, dcv[2], gv[2], env_min, env_max, env_g;
static const double *env_when, *env_db;
static int env_n, env_k;

static void each(double (*f)(double, long, long, int))
{
    long a, b;
    int ch = g_doc.channels;
    sel_frames(&a, &b);
    undo_push();
    progress_set(0);
    for (long i = a; i < b; i++) {
        for (int c = 0; c < ch; c++) {
            short *s = g_doc.pcm + i * ch + c;
            *s = clip16(f(*s, i - a, b - a, c));
        }
        prog(i - a, b - a);
    }
    progress_done();
}

static double f_gain(double v, long i, long n, int c) { return v * k0; }
static double f_ramp(double v, long i, long n, int c) { return v * (k0 + (k1 - k0) * (n > 1 ? (double)i / (n - 1) : 0)); }
static double f_norm(double v, long i, long n, int c) { return (v - dcv[c]) * gv[c]; }

API void Mute(void) { k0 = 0; each(f_gain); }
API void Invert(void) { k0 = -1; each(f_gain); }
API void Amplify(float ratio, float peak, BOOL noclip) { k0 = ratio; each(f_gain); }
API void Fade(double a, double b) { k0 = a / 100; k1 = b / 100; each(f_ramp); }
API void FadeIn(void) { Fade(0, 100); }
API void FadeOut(void) { Fade(100, 0); }

API void Normalize(BOOL gain, BOOL dc, double db, BOOL ind)
{
    long a, b;
    int ch = g_doc.channels;
    double sum[2] = {0, 0}, pk[2] = {0, 0}, t = 32767 * pow(10, db / 20), m;
    sel_frames(&a, &b);
    if (b <= a) return;
    for (long i = a * ch; i < b * ch; i++) sum[i % ch] += g_doc.pcm[i];
    for (int c = 0; c < ch; c++) dcv[c] = dc ? sum[c] / (b - a) : 0;
    for (long i = a * ch; i < b * ch; i++) {
        double v = fabs(g_doc.pcm[i] - dcv[i % ch]);
        if (v > pk[i % ch]) pk[i % ch] = v;
    }
    m = pk[0] > pk[ch - 1] ? pk[0] : pk[ch - 1];
    for (int c = 0; c < ch; c++) {
        double p = ind ? pk[c] : m;
        gv[c] = gain && p > 0 ? t / p : 1;
    }
    each(f_norm);
}

static double env_clamp(double g) { return g < env_min ? env_min : g > env_max ? env_max : g; }

static double f_env(double v, long i, long n, int c)
{
    if (c == 0) {
        double t = (double)i / g_doc.rate, g;
        while (env_k < env_n && env_when[env_k] <= t) env_k++;
        if (env_k == 0) g = env_clamp(env_db[0]);
        else if (env_k == env_n) g = env_clamp(env_db[env_n - 1]);
        else {
            double u = (t - env_when[env_k - 1]) / (env_when[env_k] - env_when[env_k - 1]);
            g = env_clamp(env_db[env_k - 1]) + u * (env_clamp(env_db[env_k]) - env_clamp(env_db[env_k - 1]));
        }
        env_g = pow(10, g / 20);
    }
    return v * env_g;
}

API void Envelope(const char *name, double min, double max, const double *when, const double *db, int n)
{
    if (n <= 0) return;
    env_min = min;
    env_max = max;
    env_when = when;
    env_db = db;
    env_n = n;
    env_k = 0;
    each(f_env);
}

API void Reverse(void)
{
    long a, b;
    int ch = g_doc.channels;
    sel_frames(&a, &b);
    undo_push();
    progress_set(0);
    for (long i = a, j = b - 1; i < j; i++, j--) {
        for (int c = 0; c < ch; c++) {
            short t = g_doc.pcm[i * ch + c];
            g_doc.pcm[i * ch + c] = g_doc.pcm[j * ch + c];
            g_doc.pcm[j * ch + c] = t;
        }
        prog(2 * (i - a), b - a);
    }
    progress_done();
}

API void ChannelMixer(double ll, double lr, double rl, double rr)
{
    long a, b;
    int ch = g_doc.channels;
    sel_frames(&a, &b);
    undo_push();
    progress_set(0);
    for (long i = a; i < b; i++) {
        short *s = g_doc.pcm + i * ch;
        double l = s[0], r = s[ch - 1];
        s[0] = clip16((ll * l + lr * r) / 100);
        if (ch == 2) s[1] = clip16((rl * l + rr * r) / 100);
        prog(i - a, b - a);
    }
    progress_done();
}
