using System;
using System.Collections.Generic;

namespace SolnoRel
{
    /// <summary>
    /// FTDI USB-RS232-HD (FT232H) cable over the same D2XX driver as deviceUSB. Only these cables
    /// are listed, by serial number, and opened by serial number; reopen changes the baud rate of
    /// the open cable for the fast download.
    /// </summary>
    public class deviceRS232HD : deviceUSB
    {
        public const string DESCRIPTION = "USB-RS232-HD";

        /// <summary>
        /// Serial number of the open cable
        /// </summary>
        private string serial;

        /// <summary>
        /// Serial numbers of the USB-RS232-HD cables
        /// </summary>
        public override string[] listDevices()
        {
            string[] descriptions = base.listDevices();
            string[] serials = descriptions.Length > 0 ? UlistDevices(FT_OPEN_BY_SERIAL_NUMBER) : descriptions;
            List<string> cables = new List<string>();
            for (int i = 0; i < descriptions.Length && i < serials.Length; i++)
                if (descriptions[i] == DESCRIPTION)
                    cables.Add(serials[i]);
            return cables.ToArray();
        }

        /// <summary>
        /// Opens the cable at the given index of listDevices
        /// </summary>
        public override bool open(int device, uint baud)
        {
            string[] cables = listDevices();
            close();
            serial = null;
            if (device < 0 || device >= cables.Length || !open(cables[device], baud))
                return false;
            serial = cables[device];
            return true;
        }

        /// <summary>
        /// Changes the baud rate of the open cable
        /// </summary>
        public bool reopen(uint baud)
        {
            return ftHandle != 0 && FT_SetBaudRate(ftHandle, baud) == FT_OK && flush();
        }

        public override string getSerialNumber()
        {
            return ftHandle != 0 ? serial : null;
        }
    }
}
