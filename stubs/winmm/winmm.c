/* Stand-in for winmm.dll's mciSendString, for running the client on Linux under Mono. Build: gcc -shared -fPIC -o libwinmm.so winmm.c */
/*
 * Mono 6.8 resolves [DllImport("winmm.dll")] to "libwinmm.so", found beside the .exe or through
 * LD_LIBRARY_PATH. CharSet.Auto strings and StringBuilder are marshalled as UTF-8 char* on Linux.
 * Understands: open "FILE" alias NAME | play NAME | stop NAME | close NAME |
 * status NAME length (ms, from the WAV header). Makes no sound.
 * Every command is logged, one line each, to the file named by $WINMM_LOG (appended), else stderr.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Real MCI error codes (MCIERR_BASE 256 + n). */
#define ERR_UNRECOGNIZED_KEYWORD 259
#define ERR_UNRECOGNIZED_COMMAND 261
#define ERR_INVALID_DEVICE_NAME  263
#define ERR_OUT_OF_MEMORY        264
#define ERR_MISSING_PARAMETER    273
#define ERR_FILE_NOT_FOUND       275
#define ERR_DUPLICATE_ALIAS      289
#define ERR_INVALID_FILE         296

#define MAX_ALIASES 32

struct device { int used; char name[4096]; char file[4096]; unsigned long long length_ms; };
static struct device devices[MAX_ALIASES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void log_command(const char *command)
{
    const char *path = getenv("WINMM_LOG");
    FILE *f = (path && *path) ? fopen(path, "a") : NULL;
    fprintf(f ? f : stderr, "%s\n", command);
    if (f) fclose(f); else fflush(stderr);
}

/* Copies the next word (or "quoted string") of *p into out; returns 0 when there is none. */
static int next_token(const char **p, char *out, size_t size)
{
    const char *s = *p;
    size_t n = 0;
    char end = ' ';
    while (*s == ' ' || *s == '\t') s++;
    if (!*s) return 0;
    if (*s == '"') { end = '"'; s++; }
    while (*s && *s != end && !(end == ' ' && *s == '\t')) { if (n + 1 < size) out[n++] = *s; s++; }
    if (end == '"' && *s == '"') s++;
    out[n] = '\0';
    *p = s;
    return 1;
}

static uint32_t le32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }

/* Walks the RIFF chunks of a WAV file; returns 0 and the length in ms, or an MCI error code. */
static int wav_length(const char *file, unsigned long long *length_ms)
{
    unsigned char h[12], fmt[16];
    uint32_t byte_rate = 0, data_size = 0;
    int have_fmt = 0, have_data = 0;
    FILE *f = fopen(file, "rb");
    if (!f) return ERR_FILE_NOT_FOUND;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) { fclose(f); return ERR_INVALID_FILE; }
    while (!(have_fmt && have_data) && fread(h, 1, 8, f) == 8) {
        uint32_t size = le32(h + 4);
        long skip = (long)size + (size & 1);            /* chunks are padded to an even size */
        if (!memcmp(h, "fmt ", 4)) {
            if (size < 16 || fread(fmt, 1, 16, f) != 16) break;
            byte_rate = le32(fmt + 8);
            have_fmt = 1;
            skip -= 16;
        } else if (!memcmp(h, "data", 4)) {
            data_size = size;
            have_data = 1;
        }
        if (fseek(f, skip, SEEK_CUR) != 0) break;
    }
    fclose(f);
    if (!have_fmt || !have_data || byte_rate == 0) return ERR_INVALID_FILE;
    *length_ms = (unsigned long long)data_size * 1000 / byte_rate;
    return 0;
}

static struct device *find(const char *name)
{
    for (int i = 0; i < MAX_ALIASES; i++)
        if (devices[i].used && !strcasecmp(devices[i].name, name)) return &devices[i];
    return NULL;
}

static int run(const char *command, char *ret, int ret_len)
{
    char verb[32], file[4096], name[4096], word[128];
    const char *p = command;
    struct device *d;

    if (!next_token(&p, verb, sizeof verb)) return ERR_UNRECOGNIZED_COMMAND;

    if (!strcasecmp(verb, "open")) {
        unsigned long long length_ms;
        int err;
        if (!next_token(&p, file, sizeof file)) return ERR_MISSING_PARAMETER;
        for (char *c = file; *c; c++) if (*c == '\\') *c = '/';   /* Windows paths, as winmm takes them */
        snprintf(name, sizeof name, "%s", file);      /* without an alias the file is the name */
        while (next_token(&p, word, sizeof word))
            if (!strcasecmp(word, "alias") && !next_token(&p, name, sizeof name)) return ERR_MISSING_PARAMETER;
        if (find(name)) return ERR_DUPLICATE_ALIAS;
        if ((err = wav_length(file, &length_ms)) != 0) return err;
        for (int i = 0; i < MAX_ALIASES; i++) {
            if (devices[i].used) continue;
            d = &devices[i];
            d->used = 1;
            d->length_ms = length_ms;
            snprintf(d->name, sizeof d->name, "%s", name);
            snprintf(d->file, sizeof d->file, "%s", file);
            return 0;
        }
        return ERR_OUT_OF_MEMORY;
    }

    if (!next_token(&p, name, sizeof name)) return ERR_MISSING_PARAMETER;
    if (strcasecmp(verb, "play") && strcasecmp(verb, "stop") && strcasecmp(verb, "close") && strcasecmp(verb, "status"))
        return ERR_UNRECOGNIZED_COMMAND;
    if (!(d = find(name))) return ERR_INVALID_DEVICE_NAME;

    if (!strcasecmp(verb, "close")) memset(d, 0, sizeof *d);
    else if (!strcasecmp(verb, "status")) {
        if (!next_token(&p, word, sizeof word)) return ERR_MISSING_PARAMETER;
        if (strcasecmp(word, "length")) return ERR_UNRECOGNIZED_KEYWORD;
        snprintf(ret, ret_len, "%llu", d->length_ms);
    }
    return 0;
}

int mciSendString(const char *command, char *ret, int ret_len, void *window)
{
    char scratch[1];
    int err;
    (void)window;
    if (!ret || ret_len <= 0) { ret = scratch; ret_len = 1; }
    ret[0] = '\0';
    if (!command) return ERR_UNRECOGNIZED_COMMAND;
    pthread_mutex_lock(&lock);
    log_command(command);
    err = run(command, ret, ret_len);
    pthread_mutex_unlock(&lock);
    return err;
}
