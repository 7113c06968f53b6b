/* Stand-in for FTDI's D2XX driver (FTD2XX.dll, loaded by Mono as libFTD2XX.so), exporting only
 * the FT_* functions that SolnoRel.deviceUSB and deviceRS232HD call. It presents one device:
 * an "SDI USB Interface" (serial SDI00001), or with PDSIM_CABLE=HD a "USB-RS232-HD" cable
 * (serial FTHD0001). Behind it sits the simulated logger of FTD2XX_logger.c: bytes written are
 * cut into frames, and while DTR (the wake line) is set each frame the logger answers puts its
 * reply in the receive queue. Handles are small non-zero numbers; opening again hands out a new
 * handle and makes the older one invalid. */
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include "FTD2XX.h"

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_INVALID_PARAMETER 6
#define FT_LIST_NUMBER_ONLY 0x80000000u
#define FT_LIST_BY_INDEX 0x40000000u
#define FT_OPEN_BY_SERIAL_NUMBER 1
#define FT_OPEN_BY_DESCRIPTION 2
#define FT_PURGE_RX 1
#define FT_PURGE_TX 2
#define QUEUE 8192

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t handle, last_handle;
static int dtr;
static uint32_t read_timeout = 50;
static uint8_t tx[QUEUE], rx[QUEUE];
static int tx_len, rx_len, rx_pos;

static const char *description(void) { return sim_hd_cable() ? "USB-RS232-HD" : "SDI USB Interface"; }
static const char *serial_number(void) { return sim_hd_cable() ? "FTHD0001" : "SDI00001"; }

/* Picks the logger that PDSIM_MODEL/PDSIM_CABLE/PDSIM_STATE name, under the lock. */
static void select_logger(void)
{
  pthread_mutex_lock(&lock);
  sim_select();
  pthread_mutex_unlock(&lock);
}

/* Mono passes strings as UTF-8; a UTF-16 string (CharSet.Unicode) is narrowed here too. */
static void narrow(const char *s, char *out, int n)
{
  int wide = s[0] && !s[1], i;
  for (i = 0; i < n - 1 && s[wide ? 2 * i : i]; i++) out[i] = s[wide ? 2 * i : i];
  out[i] = 0;
}

unsigned int FT_ListDevices(void *arg1, void *arg2, unsigned int flags)
{
  select_logger();
  if (flags & FT_LIST_NUMBER_ONLY) {
    *(uint32_t *)arg1 = 1;
    return FT_OK;
  }
  if (flags & FT_LIST_BY_INDEX) {
    if ((uintptr_t)arg1 != 0) return FT_DEVICE_NOT_FOUND;
    strcpy((char *)arg2, (flags & FT_OPEN_BY_DESCRIPTION) ? description() : serial_number());
    return FT_OK;
  }
  return FT_INVALID_PARAMETER;
}

static unsigned int open_device(uint32_t *pHandle)
{
  pthread_mutex_lock(&lock);
  handle = ++last_handle;
  dtr = 0;
  tx_len = rx_len = rx_pos = 0;
  *pHandle = handle;
  pthread_mutex_unlock(&lock);
  return FT_OK;
}

unsigned int FT_Open(int device, uint32_t *pHandle)
{
  select_logger();
  return device == 0 ? open_device(pHandle) : FT_DEVICE_NOT_FOUND;
}

unsigned int FT_OpenEx(const char *arg, unsigned int flags, uint32_t *pHandle)
{
  char name[65];
  select_logger();
  narrow(arg, name, sizeof name);
  if ((flags == FT_OPEN_BY_SERIAL_NUMBER && !strcmp(name, serial_number()))
      || (flags == FT_OPEN_BY_DESCRIPTION && !strcmp(name, description())))
    return open_device(pHandle);
  return FT_DEVICE_NOT_FOUND;
}

/* Runs op on the open device under the lock, or answers FT_INVALID_HANDLE. */
#define WITH_DEVICE(h, op) do { unsigned int st = FT_INVALID_HANDLE; pthread_mutex_lock(&lock); \
  if ((h) != 0 && (h) == handle) { st = FT_OK; op; } pthread_mutex_unlock(&lock); return st; } while (0)

unsigned int FT_Close(uint32_t h) { WITH_DEVICE(h, handle = 0; dtr = 0); }
unsigned int FT_ResetDevice(uint32_t h) { WITH_DEVICE(h, tx_len = rx_len = rx_pos = 0); }
unsigned int FT_SetBaudRate(uint32_t h, uint32_t baud) { WITH_DEVICE(h, if (!baud) st = FT_INVALID_PARAMETER); }
unsigned int FT_SetDataCharacteristics(uint32_t h, uint8_t bits, uint8_t stop, uint8_t parity)
{ WITH_DEVICE(h, (void)bits; (void)stop; (void)parity); }
unsigned int FT_SetFlowControl(uint32_t h, uint16_t flow, uint8_t xon, uint8_t xoff)
{ WITH_DEVICE(h, (void)flow; (void)xon; (void)xoff); }
unsigned int FT_SetTimeouts(uint32_t h, uint32_t rd, uint32_t wr) { WITH_DEVICE(h, read_timeout = rd; (void)wr); }
unsigned int FT_SetBitMode(uint32_t h, uint8_t mask, uint8_t mode) { WITH_DEVICE(h, (void)mask; (void)mode); }
unsigned int FT_SetDtr(uint32_t h) { WITH_DEVICE(h, dtr = 1); }
unsigned int FT_ClrDtr(uint32_t h) { WITH_DEVICE(h, dtr = 0); }
unsigned int FT_Purge(uint32_t h, uint32_t mask)
{ WITH_DEVICE(h, if (mask & FT_PURGE_RX) rx_len = rx_pos = 0; if (mask & FT_PURGE_TX) tx_len = 0); }

/* Cuts the bytes written so far into frames (0x02, 7 header bytes, content, checksum) and queues
 * the logger's replies. Bytes before a start byte and frames with a bad checksum are dropped. */
static void deliver(void)
{
  static uint8_t reply[QUEUE];
  int start = 0;
  while (start < tx_len) {
    if (tx[start] != 0x02) { start++; continue; }
    if (tx_len - start < 8) break;
    int size = tx[start + 4] | tx[start + 5] << 8;
    if (size > 2048) { start++; continue; }
    if (tx_len - start < 9 + size) break;
    uint8_t sum = 0;
    for (int i = 1; i < 9 + size; i++) sum += tx[start + i];
    if (sum != 0) { start++; continue; }
    int n = dtr ? sim_request(tx + start, 9 + size, reply) : 0;
    if (rx_pos > 0) { memmove(rx, rx + rx_pos, rx_len - rx_pos); rx_len -= rx_pos; rx_pos = 0; }
    if (n > 0 && rx_len + n <= QUEUE) { memcpy(rx + rx_len, reply, n); rx_len += n; }
    start += 9 + size;
  }
  memmove(tx, tx + start, tx_len - start);
  tx_len -= start;
}

unsigned int FT_Write(uint32_t h, const uint8_t *buf, uint32_t n, uint32_t *written)
{
  WITH_DEVICE(h,
    *written = 0;
    if (tx_len + n > QUEUE) tx_len = 0;
    if (n <= QUEUE) { memcpy(tx + tx_len, buf, n); tx_len += n; *written = n; deliver(); });
}

/* Returns what the receive queue holds, up to n bytes; when it is empty, waits the read timeout
 * (replies are queued as soon as a request is written, so nothing arrives in between). */
unsigned int FT_Read(uint32_t h, uint8_t *buf, uint32_t n, uint32_t *got)
{
  uint32_t wait = 0;
  unsigned int st = FT_INVALID_HANDLE;
  pthread_mutex_lock(&lock);
  if (h != 0 && h == handle) {
    st = FT_OK;
    *got = (uint32_t)(rx_len - rx_pos) < n ? (uint32_t)(rx_len - rx_pos) : n;
    memcpy(buf, rx + rx_pos, *got);
    rx_pos += *got;
    if (*got == 0) wait = read_timeout;
  }
  pthread_mutex_unlock(&lock);
  if (wait) {
    struct timespec ts = { wait / 1000, (wait % 1000) * 1000000L };
    nanosleep(&ts, NULL);
  }
  return st;
}
