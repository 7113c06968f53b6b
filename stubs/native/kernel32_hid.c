/* Stand-in for the kernel32 file calls of the Windows HID host (CreateFileW, ReadFile, WriteFile,
 * CloseHandle, CreateEventW), as USBHID.USB_HID and FILEIO.FileIO call them. Behind the one
 * device path that setupapi_barometer.c lists sits a simulated USB barometer (VID 0x04D8, PID 0x003F):
 * each output report [0] report ID 0, [1] type (0 ID, 1 VALUES) queues its answer as an input
 * report that ReadFile returns; VALUES carries a temperature and a pressure drifting with time. */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define REPORT 65       /* report ID + 64 bytes, as HidP_GetCaps in hid_barometer.c reports */
#define QUEUE 16
#define MAGIC 0x48494446

typedef struct { int zero; int magic; int closed; } hidfile;

static const char device_path[] = "\\\\?\\hid#vid_04d8&pid_003f#0001#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t arrived = PTHREAD_COND_INITIALIZER;
static unsigned char queue[QUEUE][REPORT];
static int head, count;

static int is_hid(void *handle)
{
    return handle && handle != (void *)-1 && ((hidfile *)handle)->magic == MAGIC;
}

void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *security,
                  uint32_t disposition, uint32_t flags, void *template_file)
{
    size_t i;
    for (i = 0; device_path[i] && name[i] == (unsigned char)device_path[i]; i++);
    if (device_path[i] || name[i]) return (void *)-1;   /* INVALID_HANDLE_VALUE */
    hidfile *file = calloc(1, sizeof *file);
    file->magic = MAGIC;
    return file;
}

/* Marks the handle closed and wakes a ReadFile blocked on it; the memory stays, as a reader
 * may still hold the handle. */
int CloseHandle(void *handle)
{
    if (!is_hid(handle)) return 0;
    pthread_mutex_lock(&lock);
    ((hidfile *)handle)->closed = 1;
    pthread_cond_broadcast(&arrived);
    pthread_mutex_unlock(&lock);
    return 1;
}

/* Events are not signalled here: the HID handles are synchronous. */
void *CreateEventW(void *security, int manual_reset, int initial_state, const uint16_t *name)
{
    return calloc(1, sizeof(hidfile));
}

/* Blocks until the barometer has an input report or the handle is closed. */
int ReadFile(void *handle, unsigned char *buffer, uint32_t size, uint32_t *read, void *overlapped)
{
    hidfile *file = handle;
    int ok;
    if (!is_hid(handle) || size < REPORT) return 0;
    pthread_mutex_lock(&lock);
    while (!file->closed && count == 0) pthread_cond_wait(&arrived, &lock);
    ok = !file->closed;
    if (ok) {
        memcpy(buffer, queue[head], REPORT);
        head = (head + 1) % QUEUE;
        count--;
        *read = REPORT;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* The barometer's answer to one output report. */
int WriteFile(void *handle, const unsigned char *buffer, uint32_t size, uint32_t *written, int overlapped)
{
    unsigned char report[REPORT] = { 0 };
    struct timespec now;
    if (!is_hid(handle) || ((hidfile *)handle)->closed || size < 2) return 0;
    *written = size;
    report[1] = buffer[1];
    if (buffer[1] == 0x00) {
        strcpy((char *)report + 2, "USB Barometer (simulated)");
    } else if (buffer[1] == 0x01) {
        clock_gettime(CLOCK_REALTIME, &now);
        double t = now.tv_sec + now.tv_nsec / 1e9;
        int16_t celsius10 = (int16_t)lround(10 * (22.0 + 1.5 * sin(t / 600) + 0.2 * sin(t / 45)));
        int16_t hpa10 = (int16_t)lround(10 * (1013.0 + 6.0 * sin(t / 1800) + 1.5 * sin(t / 60)));
        report[2] = 1;
        report[3] = celsius10 & 0xFF;
        report[4] = (celsius10 >> 8) & 0xFF;
        report[5] = hpa10 & 0xFF;
        report[6] = (hpa10 >> 8) & 0xFF;
    } else {
        return 1;       /* other requests get no answer */
    }
    pthread_mutex_lock(&lock);
    if (count == QUEUE) { head = (head + 1) % QUEUE; count--; }
    memcpy(queue[(head + count) % QUEUE], report, REPORT);
    count++;
    pthread_cond_broadcast(&arrived);
    pthread_mutex_unlock(&lock);
    return 1;
}
