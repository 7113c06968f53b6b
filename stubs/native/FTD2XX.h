/* Shared between FTD2XX_driver.c (stand-in for FTDI's D2XX driver) and FTD2XX_logger.c (the simulated
 * logger behind it). */
#ifndef FTD2XX_SIM_H
#define FTD2XX_SIM_H
#include <stdint.h>

#pragma GCC visibility push(hidden)

/* Answers one whole request frame (start byte to checksum). Writes the reply frame to reply and
 * returns its length, or 0 when the logger does not answer. */
int sim_request(const uint8_t *frame, int len, uint8_t *reply);
/* (Re)loads the logger state when PDSIM_MODEL/PDSIM_CABLE/PDSIM_STATE name another logger. */
void sim_select(void);
/* 1 when PDSIM_CABLE=HD: the driver presents an RS232-HD cable. */
int sim_hd_cable(void);
#pragma GCC visibility pop

#endif
