/*
 * Stand-in for the native audio engine ADSPExLib.dll, which the project does not hold (see
 * README.md). Shared internals of core.c (the document, files, selection, clipboard, undo/redo,
 * scans, play and record clocks) and effects.c (the DSP, handed on to sox and ffmpeg where they
 * do it).
 */
#ifndef ADSP_H
#define ADSP_H

#include <stddef.h>

/* Every exported entry is marked API; the rest stays hidden (-fvisibility=hidden). */
#define API __attribute__((visibility("default")))

/* C# bool is marshalled as a 4-byte int. */
typedef int BOOL;

/* Audio as interleaved 16-bit PCM. */
typedef struct {
    short *pcm;
    long frames;
    int rate;
    int channels;
} audio_t;

/* The current document. */
extern audio_t g_doc;

/* The selection in frames, [*a, *b); the whole document when the selection is empty. */
void sel_frames(long *a, long *b);

/* Called before an edit changes the document: snapshots it for Undo and clears Redo. */
void undo_push(void);

/* Replaces frames [a, b) of the document by the n frames of buf (document's rate and channels).
   The selection is kept clamped to the new length. */
void doc_splice(long a, long b, const short *buf, long n);

/* Replaces the whole document by *a (taking its buffer), e.g. after a rate change. */
void doc_replace(audio_t *a);

/* A sample value rounded and held to the 16-bit range. */
short clip16(double v);

/* 16-bit PCM WAV files. Both return 1 on success. */
int wav_write(const char *path, const short *pcm, long frames, int rate, int channels);
int wav_read(const char *path, audio_t *out);

/* Runs a program (argv[0] looked up on PATH) with its output on stderr; 1 when it exits 0. */
int run_argv(char *const argv[]);

/* A fresh temporary file name ending in suffix (such as ".wav"), in buf. */
void tmp_path(char *buf, size_t n, const char *suffix);

/* Percent done of the running edit, read by GetProgress from another thread; progress_done()
   when the edit ends (GetProgress then reports above 100). */
void progress_set(double pct);
void progress_done(void);

#endif
