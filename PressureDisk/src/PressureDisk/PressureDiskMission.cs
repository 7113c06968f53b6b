using System;

namespace PressureDisk
{
    /// <summary>
    /// Holds all the information beloging to a PressureDisk mission.
    /// </summary>
    public class PressureDiskMission
    {
        /// <summary>
        /// acq_flags bitflags
        /// </summary>
        public const ushort ACQ_FLAG_STARTED		= 32768;// has already started
        public const ushort ACQ_FLAG_STOPPED		= 16384;// has already stopped
        public const ushort ACQ_FLAG_MEMFULL		= 8192;	// memory is full
        public const ushort ACQ_FLAG_MARKBIT        = 2048; // Indicate if data is from buffer1 or buffer2 log
        public const ushort ACQ_FLAG_RADIO			= 1024;	// send each reading via radio
        public const ushort ACQ_FLAG_ONLY_RADIO		= 512;	// do not log, just send data via radio
        public const ushort ACQ_FLAG_START_ABOVE    = 256;  // the PressureDisk should start when it is higher than start_depth (be within the range defined by start_depth and stop_depth)
        public const ushort ACQ_FLAG_START_BELOW	= 128;	// the PressureDisk should start when it is lower than start_depth (be within the range defined by start_depth and stop_depth)
        public const ushort ACQ_FLAG_CALIB          = 64;   // the PressureDisk should logg the output from the two pressure sensor at specified depths.

        public uint start;			// Seconds since epoch. How much time after epoch should the acquisition start
                                    // zero means now
        public uint period;		// Seconds between each reading. Zero for manual mode.
        /// <summary>
        /// Each ACQ_FLAG_ constant is a single bit, so several can be OR'ed into this value and
        /// tested with a mask.
        /// </summary>
        public ushort flags;				// Acquisition flags
        public DateTime epoch;		// Epoch that every other time is referenced to
        public uint time;			// Main Clock of logger
        public uint next;			// Scheduled next reading
        public ushort averages;		// Averages of each reading
        public ushort averages2;    // Averages in each average
        public uint stop;			// Seconds since EPOCH when should log be stopped
        public ushort checkPeriod;			// Seconds between trigger check
        public ushort checkTrigger;		    // Seconds since realtime that the next trigger check should occur
        public bool can_trigger;
        public bool can_stop;
        public bool can_start_manually;

        /// <summary>
        /// A new mission starts with triggering, stopping and manual start disabled, and start left
        /// at zero, so it begins now.
        /// </summary>
        public PressureDiskMission()
        {
            this.can_trigger = false;
            this.can_stop = false;
            this.can_start_manually = false;
            // The largest uint puts the stop time as far from epoch as the field allows, so a new
            // mission has no earlier stop.
            this.stop = uint.MaxValue;
            // These defaults hold until a caller overrides them; period stays zero, which is
            // manual mode.
            this.averages = 3;
            this.averages2 = 2;
        }



    }
}
