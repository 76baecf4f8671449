/*
 * Stand-in for the device's native updater library XviUpdaterDLL.dll, built as
 * libXviUpdaterDLL.so (see CombineFirmwareUpdate/CombineFirmwareUpdate.csproj).
 * The device's flash is a file beside the updater file: "<updater path>.flash".
 * xvi_start_updater writes the loaded file into it block by block, one block per percent;
 * xvi_get_result reads it back and compares it with the loaded file.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef void (*percent_cb)(int per);
typedef void (*pass_cb)(void);

static unsigned char *data;
static long size;
static char flash[4096];
static int per;

void xvi_unload_updater(void)
{
    free(data);
    data = NULL;
    size = 0;
}

/* The path comes as the C# code builds it ("...\\Config\\Name.bin"): '\\' becomes '/'. */
void xvi_load_updater(const char *path)
{
    char file[4000];
    xvi_unload_updater();
    per = 0;
    snprintf(file, sizeof file, "%s", path);
    for (char *c = file; *c; c++)
        if (*c == '\\')
            *c = '/';
    snprintf(flash, sizeof flash, "%s.flash", file);
    remove(flash);
    FILE *f = fopen(file, "rb");
    if (!f)
        return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    data = malloc(size > 0 ? size : 1);
    if (fread(data, 1, size, f) != (size_t)size)
        xvi_unload_updater();
    fclose(f);
}

static int update(percent_cb on_per, pass_cb on_pass)
{
    if (size <= 0)
        return 0;
    FILE *f = fopen(flash, "wb");
    if (!f)
        return 0;
    for (int p = 1; p <= 100; p++) {
        long from = size * (p - 1) / 100, to = size * p / 100;
        fwrite(data + from, 1, to - from, f);
        usleep(10000);                          /* a flash write takes its time */
        per = p;
        if (on_per)
            on_per(p);
    }
    fclose(f);
    if (on_pass)
        on_pass();
    return 1;
}

int xvi_start_updater(percent_cb on_per, pass_cb on_pass)
{
    return update(on_per, on_pass);
}

void xvi_start_updater_no_callback(void)
{
    update(NULL, NULL);
}

int xvi_get_per(void)
{
    return per;
}

int xvi_get_result(void)
{
    if (size <= 0)
        return 0;
    FILE *f = fopen(flash, "rb");
    if (!f)
        return 0;
    unsigned char *back = malloc(size + 1);
    long n = fread(back, 1, size + 1, f);
    fclose(f);
    int ok = n == size && memcmp(back, data, size) == 0;
    free(back);
    return ok;
}
