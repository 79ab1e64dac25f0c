/*
 * Stand-in for bass.dll, the BASS audio library, with the seven functions that src/Audio/BASS.cs
 * declares. It reads PCM WAV files alone (8 or 16 bits, mono or stereo), where real BASS reads more
 * formats. The device is a plain stand-in and no sound goes anywhere: a playing stream's position
 * follows the clock at the file's sample rate, and its level is read from the file's samples there.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef unsigned int DWORD;
typedef int BOOL;

typedef struct Stream
{
    DWORD handle;
    short *samples; /* interleaved, 16-bit */
    long frames;
    int chans, rate, playing;
    double start; /* clock time at which frame 0 would have played */
    double pos;   /* frame reached when stopped */
    struct Stream *next;
} Stream;

static int device_open = 0;
static DWORD last_handle = 0;
static Stream *streams = NULL;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* The link that points at the stream with this handle, or at the NULL that ends the list. */
static Stream **link_to(DWORD handle)
{
    Stream **p = &streams;
    while (*p && (*p)->handle != handle)
        p = &(*p)->next;
    return p;
}

static Stream *find(DWORD handle)
{
    return *link_to(handle);
}

static unsigned le(const unsigned char *p, int bytes)
{
    unsigned v = 0;
    while (bytes--)
        v = v << 8 | p[bytes];
    return v;
}

BOOL BASS_Init(int device, DWORD freq, DWORD flags, void *win, DWORD guid)
{
    if (device_open)
        return 0;
    device_open = 1;
    return 1;
}

BOOL BASS_StreamFree(DWORD handle)
{
    Stream **p = link_to(handle);
    if (!*p)
        return 0;
    Stream *s = *p;
    *p = s->next;
    free(s->samples);
    free(s);
    return 1;
}

BOOL BASS_Free(void)
{
    if (!device_open)
        return 0;
    while (streams)
        BASS_StreamFree(streams->handle);
    device_open = 0;
    return 1;
}

/* Reads the WAV from offset; length 0 means to the end of the file. */
DWORD BASS_StreamCreateFile(BOOL mem, const char *file, DWORD offset, DWORD length, DWORD flags)
{
    if (!device_open || !file)
        return 0;
    FILE *f = fopen(file, "rb");
    if (!f)
        return 0;
    fseek(f, 0, SEEK_END);
    long size = ftell(f) - (long)offset;
    if (length && length < size)
        size = length;
    unsigned char *buf = size > 12 ? malloc(size) : NULL;
    int ok = buf && fseek(f, offset, SEEK_SET) == 0 && fread(buf, 1, size, f) == (size_t)size;
    fclose(f);

    int chans = 0, rate = 0, bits = 0;
    unsigned char *data = NULL;
    long datasize = 0;
    if (ok && memcmp(buf, "RIFF", 4) == 0 && memcmp(buf + 8, "WAVE", 4) == 0)
    {
        long at = 12;
        while (at + 8 <= size)
        {
            long len = le(buf + at + 4, 4);
            unsigned char *body = buf + at + 8;
            if (len > size - at - 8)
                len = size - at - 8;
            if (memcmp(buf + at, "fmt ", 4) == 0 && len >= 16 && le(body, 2) == 1)
            {
                chans = le(body + 2, 2);
                rate = le(body + 4, 4);
                bits = le(body + 14, 2);
            }
            else if (memcmp(buf + at, "data", 4) == 0)
            {
                data = body;
                datasize = len;
            }
            at += 8 + len + (len & 1);
        }
    }
    DWORD handle = 0;
    if (data && (chans == 1 || chans == 2) && (bits == 8 || bits == 16) && rate > 0)
    {
        Stream *s = calloc(1, sizeof(Stream));
        int bytes = bits / 8;
        long count = datasize / bytes;
        s->chans = chans;
        s->rate = rate;
        s->frames = count / chans;
        s->samples = malloc(sizeof(short) * (count ? count : 1));
        for (long i = 0; i < count; i++)
            s->samples[i] = bytes == 1 ? (short)((data[i] - 128) << 8) : (short)le(data + 2 * i, 2);
        s->handle = handle = ++last_handle;
        s->next = streams;
        streams = s;
    }
    free(buf);
    return handle;
}

static double position(Stream *s)
{
    return s->playing ? (now() - s->start) * s->rate : s->pos;
}

BOOL BASS_ChannelPlay(DWORD handle, BOOL restart)
{
    Stream *s = find(handle);
    if (!s)
        return 0;
    double pos = restart ? 0 : position(s);
    s->start = now() - pos / s->rate;
    s->playing = 1;
    return 1;
}

BOOL BASS_ChannelStop(DWORD handle)
{
    Stream *s = find(handle);
    if (!s)
        return 0;
    s->pos = position(s);
    s->playing = 0;
    return 1;
}

/* The peak over about 20 ms from the current position: left in the low word, right in the high. */
DWORD BASS_ChannelGetLevel(DWORD handle)
{
    Stream *s = find(handle);
    long pos = s ? (long)position(s) : 0;
    if (!s || !s->playing || pos >= s->frames)
        return 0xFFFFFFFF;
    long end = pos + s->rate / 50 + 1;
    if (end > s->frames)
        end = s->frames;
    DWORD peak[2] = {0, 0};
    for (long i = pos; i < end; i++)
        for (int c = 0; c < s->chans; c++)
        {
            DWORD v = abs(s->samples[i * s->chans + c]);
            if (v > peak[c])
                peak[c] = v;
        }
    if (s->chans == 1)
        peak[1] = peak[0];
    return peak[0] | peak[1] << 16;
}
