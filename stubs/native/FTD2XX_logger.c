/* Stand-in for the logger itself (PressureDisk, RHTemp humidity or Pirani model), reached through
 * the D2XX stand-in of FTD2XX_driver.c. It answers the packets of the PressureDisk wire protocol from its
 * state: E2ROM image (serial matching the model, calibration date, coefficients), mission record
 * and flash. While a mission runs it records one sample per period of the wall clock, following
 * a steam-steriliser cycle of 20 minutes computed from the time (20..135 °C, 0.05..3.2 bar abs).
 * A manual-start mission starts at its first check (the button is taken as pressed); a
 * temperature-trigger mission at the first check that sees the trigger temperature.
 * Environment: PDSIM_MODEL=pressure|humidity|pirani, PDSIM_CABLE=HD (RS232-HD cable, HI_SPEED
 * model bit, READ_FLASH_BIG), PDSIM_STATE=file keeping the state between runs (default
 * /tmp/pdsim-<model>.state). */
#include <math.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include "FTD2XX.h"

enum { PRESSURE = 2, HUMIDITY = 3, PIRANI = 8 };
#define E2ROM_SIZE 1024
#define FLASH_SIZE 131072
#define SECONDS_2000 946684800L
#define STARTED 0x8000
#define STOPPED 0x4000
#define MEM_FULL 0x2000
#define TEMPERATURE_TRG 0x0100
#define RH_TEMP_TRG 0x0080
#define NO_START 0xFFFFFFFFu
#define VERSION 0x0306

static struct state {
  uint16_t model;
  uint8_t e2rom[E2ROM_SIZE];
  uint8_t calibration[256];
  uint32_t start, period, epoch, stop;
  uint16_t flags, averages, averages2, check_period, check_trigger;
  uint32_t total;
  uint8_t flash[FLASH_SIZE];
} s;
static char path[512], model_env[32];
static int hd;

int sim_hd_cable(void) { return hd; }

static uint32_t rd32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static uint16_t rd16(const uint8_t *p) { return p[0] | p[1] << 8; }
static void wr16(uint8_t *p, uint16_t v) { p[0] = v; p[1] = v >> 8; }
static void wr32(uint8_t *p, uint32_t v) { wr16(p, v); wr16(p + 2, v >> 16); }
static float rdf(int ofs) { float f; memcpy(&f, s.e2rom + ofs, 4); return f; }
static void wrf(int ofs, float f) { memcpy(s.e2rom + ofs, &f, 4); }

/* The logger's clock: local time in seconds since 2000-01-01, as the program counts dates. */
static uint32_t now2000(void)
{
  time_t t = time(NULL);
  struct tm tm;
  localtime_r(&t, &tm);
  return (uint32_t)(t + tm.tm_gmtoff - SECONDS_2000);
}

/* Steam-steriliser cycle: air, three vacuum/steam pulses, heating, 134 °C plateau, exhaust,
 * vacuum drying, air admission and cooling; linear between the points, plus a small ripple. */
static void cycle(uint32_t when, double *celsius, double *bar)
{
  static const double k[][3] = { {0, 20, 1.013}, {60, 20, 1.013}, {120, 60, 0.08}, {180, 105, 1.5},
    {240, 70, 0.08}, {300, 110, 1.6}, {360, 75, 0.08}, {420, 115, 1.7}, {510, 134, 3.06},
    {690, 135, 3.2}, {750, 100, 1.013}, {780, 95, 0.1}, {960, 70, 0.05}, {1020, 50, 1.013},
    {1200, 20, 1.013} };
  double x = when % 1200;
  int i = 0;
  while (x > k[i + 1][0]) i++;
  double f = (x - k[i][0]) / (k[i + 1][0] - k[i][0]);
  *celsius = k[i][1] + f * (k[i + 1][1] - k[i][1]) + 0.1 * sin(when / 7.0);
  *bar = k[i][2] + f * (k[i + 1][2] - k[i][2]) + 0.002 * sin(when / 5.0);
}

/* The program's conversions (PressureDiskDevice), read with the coefficients in E2ROM. */
static double count_to_celsius(double c)
{
  if (s.model == PIRANI) {
    double m = c / 65536.0;
    return rdf(0x10) + rdf(0x14) * m + rdf(0x18) * m * m + rdf(0x1c) * m * m * m;
  }
  if (s.model == HUMIDITY) {
    double t = c / 99.297 - 40;
    return rdf(12) == 0 ? (rdf(24) * t + rdf(20)) * t + rdf(16) : t;
  }
  double r = c / 32768.0 * rdf(8);
  r = 1 / (1 / r - 1 / rdf(4));
  double l = log(r);
  return 1 / (((rdf(24) * l + rdf(20)) * l + rdf(16)) * l + rdf(12)) - 273.15;
}

/* Pressure in bar (Pirani: mbar read as bar/1000), humidity in %RH, of a second-channel count. */
static double count_to_second(double c, uint16_t tc)
{
  double k = count_to_celsius(tc) + 273.15;
  if (s.model == PIRANI) {
    double x = log10(1 / ((c * rdf(8) / tc - rdf(4)) / rdf(0xc)));
    return pow(10, rdf(0x20) + rdf(0x24) * x) / 1000;
  }
  if (s.model == HUMIDITY && !(rdf(4) == 0 && rdf(8) == 0)) return c / 163.84;
  double p = rdf(44) + rdf(48) * k + rdf(52) * k * k + rdf(56) * k * k * k
    + (rdf(60) + rdf(64) * k + rdf(68) * k * k) * c + (rdf(72) + rdf(76) * k) * c * c;
  return s.model == HUMIDITY ? p : p / 100000;
}

/* The count in [lo, hi] whose reading is nearest to target (readings are monotonic). */
static uint16_t invert(double target, double lo, double hi, uint16_t tc, int second)
{
  double up = second ? count_to_second(hi, tc) > count_to_second(lo, tc) : count_to_celsius(hi) > count_to_celsius(lo);
  for (int i = 0; i < 20; i++) {
    double mid = (lo + hi) / 2, v = second ? count_to_second(mid, tc) : count_to_celsius(mid);
    if ((v < target) == (up > 0)) lo = mid; else hi = mid;
  }
  return (uint16_t)lround((lo + hi) / 2);
}

/* Temperature and second-channel counts the sensors give at a time. */
static void sample(uint32_t when, uint16_t *tc, uint16_t *pc)
{
  double celsius, bar;
  cycle(when, &celsius, &bar);
  *tc = invert(celsius, 1, 65534, 0, 0);
  if (s.model == HUMIDITY) {
    double rh = celsius >= 100 ? 100 : 40 + 60 * (celsius - 20) / 80;
    *pc = invert(rh, 0, 16383, *tc, 1);
  } else
    *pc = invert(bar, s.model == PIRANI ? 1 : 0, s.model == PIRANI ? 0x7fff : 65535, *tc, 1);
}

static void save(void)
{
  FILE *f = fopen(path, "wb");
  if (!f) return;
  fwrite(&s, offsetof(struct state, flash), 1, f);
  fwrite(s.flash, 4, s.total, f);
  fclose(f);
}

static const char *name(void) { return s.model == HUMIDITY ? "RHTemp" : s.model == PIRANI ? "Pirani" : "PressureDisk"; }

/* A logger fresh from calibration a month ago, with no mission. */
static void fresh(uint16_t model)
{
  static const float pressure[19] = { 100000, 10000, 1.129148e-3f, 2.34125e-4f, 0, 8.76741e-8f,
    1, 0, 0, 0, 0, 0, 0, 0, 5.0f, 0, 0, 0, 0 };
  static const float humidity[19] = { 0, 0, 0, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1 / 163.84f, 0, 0, 0, 0 };
  static const float pirani[16] = { 0, 18350, 2000, -50, 250, 0, 0, 3, -1, 0, 0, 0, 0, 0, 0, 0 };
  memset(&s, 0, sizeof s);
  memset(s.e2rom, 0xff, sizeof s.e2rom);
  memset(s.calibration, 0xff, sizeof s.calibration);
  memset(s.flash, 0xff, sizeof s.flash);
  s.model = model;
  wr32(s.e2rom, model == HUMIDITY ? 1700012345u : model == PIRANI ? 2500012345u : 1500012345u);
  const float *c = model == HUMIDITY ? humidity : model == PIRANI ? pirani : pressure;
  for (int i = 0; i < (model == PIRANI ? 16 : 19); i++) wrf(4 + 4 * i, c[i]);
  wr32(s.e2rom + 80, now2000() - 30 * 86400);
  wr32(s.e2rom + 84, now2000() + 335 * 86400);
  wr16(s.e2rom + 512, 1);
  memset(s.e2rom + 514, 0, 32);
  strcpy((char *)s.e2rom + 514, name());
  strcpy((char *)s.e2rom + 530, "simulated");
  memcpy(s.calibration, s.e2rom, 256);
  s.flags = STOPPED;
  s.start = s.stop = NO_START;
  s.period = 1;
  s.epoch = now2000();
}

void sim_select(void)
{
  const char *m = getenv("PDSIM_MODEL"), *c = getenv("PDSIM_CABLE"), *p = getenv("PDSIM_STATE");
  char want[512];
  m = m ? m : "pressure";
  if (p && *p) snprintf(want, sizeof want, "%s", p);
  else snprintf(want, sizeof want, "/tmp/pdsim-%s.state", m);
  hd = c && !strcasecmp(c, "HD");
  if (s.model && !strcmp(want, path) && !strcmp(m, model_env)) return;
  snprintf(path, sizeof path, "%s", want);
  snprintf(model_env, sizeof model_env, "%s", m);
  uint16_t model = !strcmp(m, "humidity") ? HUMIDITY : !strcmp(m, "pirani") ? PIRANI : PRESSURE;
  FILE *f = fopen(path, "rb");
  memset(s.flash, 0xff, sizeof s.flash);
  if (f && fread(&s, offsetof(struct state, flash), 1, f) == 1 && s.model == model && s.total <= FLASH_SIZE / 4
      && fread(s.flash, 4, s.total, f) == s.total) {
    fclose(f);
    return;
  }
  if (f) fclose(f);
  fresh(model);
  save();
}

static int is_running(void) { return (s.flags & STARTED) && !(s.flags & (STOPPED | MEM_FULL)); }

/* Brings the mission up to the clock: takes the start (manual or trigger) at its check and
 * records the samples whose time has come, until the stop time or a full memory. */
static void update(void)
{
  uint32_t t = now2000() - s.epoch;
  uint32_t total = s.total, flags = s.flags, start = s.start;
  if (!is_running() || now2000() < s.epoch) return;
  if (s.start == NO_START) {
    uint32_t every = s.check_period ? s.check_period : 60;
    for (uint32_t k = every; k <= t && s.start == NO_START; k += every) {
      uint16_t tc, pc;
      sample(s.epoch + k, &tc, &pc);
      if (!(s.flags & (TEMPERATURE_TRG | RH_TEMP_TRG)) || ((s.flags & TEMPERATURE_TRG) && tc <= s.check_trigger)
          || ((s.flags & RH_TEMP_TRG) && tc >= s.check_trigger))
        s.start = k;
    }
  }
  if (s.start == NO_START || s.period == 0) { if (s.start != start) save(); return; }
  uint64_t due = (uint64_t)(t - s.start) / s.period + 1;
  if (s.stop > s.start && s.stop != NO_START) {
    uint64_t last = (uint64_t)(s.stop - s.start + s.period - 1) / s.period;
    if (due >= last) { due = last; s.flags |= STOPPED; }
  }
  if (due >= FLASH_SIZE / 4) { due = FLASH_SIZE / 4; s.flags |= MEM_FULL; }
  for (; s.total < due; s.total++) {
    uint16_t tc, pc;
    sample(s.epoch + s.start + s.total * s.period, &tc, &pc);
    wr16(s.flash + 4 * s.total, tc);
    wr16(s.flash + 4 * s.total + 2, pc);
  }
  if (s.total != total || s.flags != flags || s.start != start) save();
}

/* The mission record: 34 bytes, or the 32-byte RHTemp V2 layout. */
static int mission_record(uint8_t *c)
{
  uint32_t t = now2000() - s.epoch;
  wr32(c, s.start); wr32(c + 4, s.period); wr16(c + 8, s.flags); wr32(c + 10, s.epoch); wr32(c + 14, t);
  wr32(c + 18, s.start == NO_START || !is_running() ? s.start : s.start + s.total * s.period);
  if (s.model == HUMIDITY) {
    wr32(c + 22, s.stop); wr16(c + 26, s.averages); wr16(c + 28, s.check_period); wr16(c + 30, s.check_trigger);
    return 32;
  }
  wr16(c + 22, s.averages); wr16(c + 24, s.averages2); wr32(c + 26, s.stop);
  wr16(c + 30, s.check_period); wr16(c + 32, s.check_trigger);
  return 34;
}

static void start_mission(const uint8_t *c, int size)
{
  uint8_t r[34];
  mission_record(r);
  memcpy(r, c, size < 34 ? size : 34);
  s.start = rd32(r); s.period = rd32(r + 4); s.epoch = rd32(r + 10);
  s.flags = (rd16(r + 8) & ~(STARTED | STOPPED | MEM_FULL)) | STARTED;
  if (s.model == HUMIDITY) {
    s.stop = rd32(r + 22); s.averages = s.averages2 = rd16(r + 26); s.check_period = rd16(r + 28); s.check_trigger = rd16(r + 30);
  } else {
    s.averages = rd16(r + 22); s.averages2 = rd16(r + 24); s.stop = rd32(r + 26);
    s.check_period = rd16(r + 30); s.check_trigger = rd16(r + 32);
  }
  memset(s.flash, 0xff, 4 * s.total);
  s.total = 0;
  save();
}

/* The CONNECT reply: cmd, model, version, epoch, time, flash and E2ROM sizes, samples, serial,
 * description. */
static uint16_t model_word(void) { return s.model | 0x100 | (hd ? 0x200 : 0); }

static int connect(uint8_t *c, uint16_t cmd)
{
  wr16(c, cmd);
  wr16(c + 2, model_word());
  wr16(c + 4, VERSION);
  wr32(c + 6, s.epoch);
  wr32(c + 10, now2000() - s.epoch);
  wr32(c + 14, FLASH_SIZE);
  wr32(c + 18, E2ROM_SIZE);
  wr32(c + 22, s.total);
  wr32(c + 26, rd32(s.e2rom));
  memset(c + 30, 0, 16);
  memcpy(c + 30, s.e2rom + 514, 16);
  return 46;
}

int sim_request(const uint8_t *frame, int len, uint8_t *reply)
{
  const uint8_t *in = frame + 8;
  uint8_t *c = reply + 8;
  int type = frame[3], size = rd16(frame + 4), seq = rd16(frame + 6), n = -1;
  (void)len;
  if (frame[1] != 0 && frame[1] != s.e2rom[512]) return 0;
  update();
  switch (type) {
  case 0x01: /* CONNECT: probe 0x5AA5, link/unlink 0, 0xFFFF with model and version echoed */
    if (size >= 6 && rd16(in) == 0xFFFF)
      n = connect(c, rd16(in + 2) == model_word() && rd16(in + 4) == VERSION ? 0xFFFF : 0);
    else if (size >= 2)
      n = connect(c, rd16(in));
    break;
  case 0x10: /* READ_E2ROM: 256-byte block */
    for (n = 0; n < 256; n++) c[n] = seq * 256 + n < E2ROM_SIZE ? s.e2rom[seq * 256 + n] : 0xff;
    break;
  case 0x11: /* WRITE_E2ROM: 64-byte block, answered with what is stored */
  case 0x12: /* WRITE_CALIBRATION: blocks 0x55AA..0x55AD of the calibration area */
    if (type == 0x12 && (seq < 0x55aa || seq > 0x55ad)) break;
    for (n = 0; n < 64 && n < size; n++) {
      int a = (type == 0x12 ? seq - 0x55aa : seq) * 64 + n;
      if (type == 0x11 && a < E2ROM_SIZE) s.e2rom[a] = in[n];
      if (type == 0x12) s.calibration[a] = in[n];
      c[n] = type == 0x11 ? (a < E2ROM_SIZE ? s.e2rom[a] : 0xff) : s.calibration[a];
    }
    save();
    break;
  case 0x20: /* READ_FLASH: 255 bytes */
  case 0x21: /* READ_FLASH_BIG: 2040 bytes, RS232-HD cable only */
    if (type == 0x21 && !hd) break;
    for (n = 0; n < (type == 0x20 ? 255 : 2040); n++) {
      long a = (long)seq * (type == 0x20 ? 255 : 2040) + n;
      c[n] = a < FLASH_SIZE ? s.flash[a] : 0xff;
    }
    break;
  case 0x30: /* START_MISSION: read (size 0) or write the mission */
    if (size > 0) start_mission(in, size);
    n = mission_record(c);
    break;
  case 0x31: /* STOP_MISSION */
    if (is_running()) { s.flags |= STOPPED; save(); }
    wr16(c, s.flags);
    n = 2;
    break;
  case 0x40: { /* SPOT_READ: error and count of both channels */
    uint16_t tc, pc;
    sample(now2000(), &tc, &pc);
    wr16(c, 0); wr16(c + 2, tc); wr16(c + 4, 0); wr16(c + 6, pc);
    n = 8;
    break;
  }
  case 0xBA: /* battery: 1248.06 / n volt, slowly falling with the samples taken */
    wr16(c, (uint16_t)lround(1248.06 / (3.1 - 0.3 * s.total / (FLASH_SIZE / 4))));
    n = 2;
    break;
  }
  if (n < 0) return 0;
  reply[0] = 0x02; reply[1] = frame[2]; reply[2] = frame[1]; reply[3] = type;
  wr16(reply + 4, n); wr16(reply + 6, seq);
  uint8_t sum = 0;
  for (int i = 1; i < 8 + n; i++) sum += reply[i];
  reply[8 + n] = -sum;
  return 9 + n;
}
