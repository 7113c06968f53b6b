using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace SolnoRel
{
    /// <summary>
    /// FT230X device for comunication
    /// </summary>
    /// <remarks>Reference for D2XX driver <see cref="http://www.ftdichip.com/Support/Documents/ProgramGuides/D2XX_Programmer's_Guide(FT_000071).pdf"/></remarks>
    public class deviceUSB : device, IDisposable
    {
        /// <summary>
        /// FT_List_Devices Flags
        /// </summary>
        private const uint FT_LIST_NUMBER_ONLY = 0x80000000;
        private const uint FT_LIST_BY_INDEX = 0x40000000;
        private const uint FT_LIST_ALL = 0x20000000;

        /// <summary>
        /// FT_Open Flags
        /// </summary>
        protected const uint FT_OPEN_BY_SERIAL_NUMBER = 1;
        private const uint FT_OPEN_BY_DESCRIPTION = 2;
        private const uint FT_OPEN_BY_LOCATION = 4;

        /// <summary>
        /// Status code
        /// </summary>
        protected const uint FT_OK = 0;

        /// <summary>
        /// Word length
        /// </summary>
        private const byte FT_BITS_8 = 8;
        private const byte FT_BITS_7 = 7;
        private const byte FT_BITS_6 = 6;
        private const byte FT_BITS_5 = 5;

        /// <summary>
        /// Stop bits 
        /// </summary>
        private const byte FT_STOP_BITS_1 = 0;
        private const byte FT_STOP_BITS_1_5 = 1;
        private const byte FT_STOP_BITS_2 = 2;

        /// <summary>
        /// Parity
        /// </summary>
        private const byte FT_PARITY_NONE = 0;
        private const byte FT_PARITY_ODD = 1;
        private const byte FT_PARITY_EVEN = 2;
        private const byte FT_PARITY_MARK = 3;
        private const byte FT_PARITY_SPACE = 4;

        /// <summary>
        /// Hardware/software flowControl
        /// </summary>
        private const ushort FT_FLOW_NONE = 0;
        private const ushort FT_FLOW_RTS_CTS = 0x0100;
        private const ushort FT_FLOW_DTR_DSR = 0x0200;
        private const ushort FT_FLOW_XON_XOFF = 0x0400;

        /// <summary>
        /// PORT purge
        /// </summary>
        private const uint FT_PURGE_RX = 1;
        private const uint FT_PURGE_TX = 2;

        /// <summary>
        /// Size of output buffer
        /// </summary>
        private const uint outBufferSize = 64;

        /// <summary>
        /// Size of input buffer
        /// </summary>
        private const uint inBufferSize = 64;

        /// <summary>
        /// Device handle
        /// </summary>
        protected uint ftHandle;

        /// <summary>
        /// Current baudrate
        /// </summary>
        private uint baud;

        /// <summary>
        /// Next byte to send from output buffer
        /// </summary>
        private uint outBufferNext;

        /// <summary>
        /// Next byte to get from input buffer
        /// </summary>
        private uint inBufferNext;

        /// <summary>
        /// Number of valid bytes in input buffer
        /// </summary>
        private uint inBufferLength;

        /// <summary>
        /// DTR status
        /// </summary>
        bool dtr_status = false;

        /// <summary>
        /// Output buffer
        /// </summary>
        private byte[] outBuffer=new byte[outBufferSize];

        /// <summary>
        /// Input buffer
        /// </summary>
        private byte[] inBuffer = new byte[inBufferSize];

        /// <summary>
        /// Get number or list of devices
        /// </summary>
        /// <param name="pArg1">Depending on Flags </param>
        /// <param name="pArg2">Depending on Flags </param>
        /// <param name="Flags">Behaviour</param>
        /// <returns>Status</returns>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern unsafe uint FT_ListDevices(
                        void* pArg1, 
                        void* pArg2,
                        uint Flags
                        );

        /// <summary>
        /// Open device
        /// </summary>
        /// <param name="deviceNumber">device number</param>
        /// <param name="pHandle">Pointer to device handle</param>
        /// <returns>Status</returns>
        [DllImport("FTD2XX.dll", SetLastError = true)]
         private static extern unsafe uint FT_Open(
                        int deviceNumber,
                        uint* pHandle
                        );

        /// <summary>
        /// Open device by serial number (Flags = FT_OPEN_BY_SERIAL_NUMBER)
        /// </summary>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern unsafe uint FT_OpenEx(string pArg1, uint Flags, uint* pHandle);

        /// <summary>
        /// Reset device
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        /// <returns>Status</returns>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_ResetDevice(uint ftHandle);

        /// <summary>
        /// Set baudrate
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        /// <returns>Status</returns>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        protected static extern uint FT_SetBaudRate(uint ftHandle, uint BaudRate);

        /// <summary>
        /// Set communication parameters
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        /// <param name="WordLength">FT_BITS_8/FT_BITS_7/FT_BITS_6/FT_BITS_5</param>
        /// <param name="StopBits">FT_STOP_BITS_1/FT_STOP_BITS_1_5/FT_STOP_BITS_2</param>
        /// <param name="Parity">FT_PARITY_NONE/FT_PARITY_ODD/FT_PARITY_EVEN/FT_PARITY_MARK/FT_PARITY_SPACE</param>
        /// <returns>Status</returns>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_SetDataCharacteristics(
            uint ftHandle,
            byte WordLength,
            byte StopBits,
            byte Parity
            );

        /// <summary>
        /// Set flow control
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        /// <param name="flowControl">FT_FLOW_NONE/FT_FLOW_RTS_CTS/FT_FLOW_DTR_DSR/FT_FLOW_XON_XOFF</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_SetFlowControl(
               uint ftHandle,
               ushort FlowControl,
               byte XonChar,
               byte XoffChar
               );

        /// <summary>
        /// Set read/write timeout
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_SetTimeouts(
                                uint ftHandle,
                                uint ReadTimeout,
                                uint WriteTimeout
                                );

        /// <summary>
        /// Close device
        /// </summary>
        /// <param name="ftHandle">Pointer to device handle</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_Close(uint ftHandle);

        /// <summary>
        /// Write data to device (blocking if timeout is set)
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        /// <param name="lpBuffer">Buffer to write</param>
        /// <param name="nBufferSize">Bytes to write</param>
        /// <param name="lpBytesWritten">Bytes written</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern unsafe uint FT_Write(
            uint ftHandle,
            byte* lpBuffer,
            uint nBufferSize,
            uint* lpBytesWritten
            );


        /// <summary>
        /// Read data from device (blocking if timeout is set)
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        /// <param name="lpBuffer">Buffer to write</param>
        /// <param name="nBufferSize">Bytes to read</param>
        /// <param name="lpBytesReturned">Bytes read</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern unsafe uint FT_Read(
            uint ftHandle,
            byte* lpBuffer,
            uint nBufferSize,
            uint* lpBytesReturned
            );

        /// <summary>
        /// Purge device
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        /// <param name="Mask">FT_PURGE_RX/FT_PURGE_TX</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_Purge(uint ftHandle, uint Mask);

        /// <summary>
        /// Clear DTR line
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_ClrDtr(uint ftHandle);

        /// <summary>
        /// Set DTR line
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_SetDtr(uint ftHandle);

        /// <summary>
        /// Set "Bit bang mode" to port and direction
        /// </summary>
        /// <param name="ftHandle">Device handle</param>
        /// <param name="Mask">1 bit direction 0=input 1=output</param>
        /// <param name="Mode">This is value of pins. To have them at low signal set bit to 1</param>
        [DllImport("FTD2XX.dll", SetLastError = true)]
        private static extern uint FT_SetBitMode(uint ftHandle, byte Mask, byte Mode);

        /// <summary>
        /// Read library
        /// </summary>
        [DllImport("kernel32")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        /// <summary>
        /// Delete library
        /// </summary>
        [DllImport("kernel32")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Destructor
        /// </summary>
        ~deviceUSB()
        {
            // The finalizer closes the handle so the DTR line is cleared and the driver handle
            // released if Dispose was never called.
            close();
        }

        /// <summary>
        /// Check if driver is present
        /// </summary>
        /// <returns>True if driver can be loaded</returns>
        public bool IsDriverInstalled()
        {
            // The library is loaded only to test that it can be found; it is freed again at once
            // so nothing stays loaded by this check.
            IntPtr pDll = LoadLibrary("FTD2XX.DLL");
            bool isDriverInstalled = (pDll != IntPtr.Zero);
            FreeLibrary(pDll);
            return isDriverInstalled;
        }

        /// <summary>
        /// Device listing
        /// </summary>
        /// <returns>Lit of serial numbers of devices</returns>
        protected unsafe string[] UlistDevices(uint by = FT_OPEN_BY_DESCRIPTION)
        {
            uint numDevices;
            // The description buffer is 64 bytes, sized by outBufferSize; the text is taken up to
            // the first zero byte.
            byte[] SerialNumber = new byte[outBufferSize];
            List<string> devicesList = new List<string>();

            if (FT_ListDevices(&numDevices, null, FT_LIST_NUMBER_ONLY) == FT_OK
                && numDevices > 0)
            {

                // The loop runs to numDevices inclusive; an index the driver rejects is skipped,
                // so only successful entries are added.
                for (uint i = 0; i < numDevices + 1; i++)
                {

                    fixed (byte* pSerialNumber = SerialNumber)
                    {
                        // In FT_LIST_BY_INDEX mode the index travels in the first pointer
                        // argument, so the loop counter is cast to a pointer rather than pointed
                        // to.
                        if (FT_ListDevices((void*)i, pSerialNumber, FT_LIST_BY_INDEX | by) == FT_OK)
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            // Each byte becomes one char, so the text is read as single-byte
                            // characters; the length check stops at 64 bytes when no terminator is
                            // present.
                            for (int j = 0; j < SerialNumber.Length && SerialNumber[j]!=0; j++)
                                sb.Append((char) SerialNumber[j]);
                            
                            devicesList.Add(sb.ToString());
                        }
                    }


                }

            }

            return devicesList.ToArray<string>();
        }

        /// <summary>
        /// Lists FT232 using driver. If driver not installed returns empty list
        /// </summary>
        public virtual string[] listDevices()
        {
            // Checking for the library first keeps the P/Invoke calls from failing when the driver
            // is absent; the caller gets an empty array instead.
            if (!IsDriverInstalled())
                return new string[0];

            return UlistDevices();
        }

        /// <summary>
        /// Opens device and initialize it
        /// </summary>
        /// <param name="device">Device number</param>
        /// <param name="baud">Baurate</param>
        unsafe private bool Uopen(int device, string serial, uint baud)
        {
            // Any handle already open is closed first, so one instance owns at most one device.
            close();

            // ftHandle stays 0 until every setup step succeeds, so a failed open leaves the object
            // in the closed state for the other methods.
            ftHandle = 0;

            uint handle = 0;

            // On a failed step the local handle is not stored, so close() will not act on it.
            if ((serial == null ? FT_Open(device, &handle) : FT_OpenEx(serial, FT_OPEN_BY_SERIAL_NUMBER, &handle)) != FT_OK)
                return false;
            if (FT_ResetDevice(handle) != FT_OK)
                return false;
            if (FT_SetBaudRate(handle, baud) != FT_OK)
                return false;
            if (FT_SetDataCharacteristics(handle, FT_BITS_8, FT_STOP_BITS_1, FT_PARITY_NONE) != FT_OK)
                return false;
            if (FT_SetFlowControl(handle, FT_FLOW_NONE, 0, 0) != FT_OK)
                return false;
            // Read and write timeouts of 50 ms let FT_Read and FT_Write return with fewer bytes
            // instead of blocking indefinitely.
            if (FT_SetTimeouts(handle, 50, 50) != FT_OK)
                return false;
            // DTR is left low during setup and raised only by open(), after initialisation is
            // complete.
            if (FT_ClrDtr(handle) != FT_OK)
                return false;

            dtr_status = false;
            this.baud = baud;
            this.ftHandle = handle;

            return true;
        }

        /// <summary>
        /// Opens device and set DTR to true
        /// </summary>
        /// <param name="device">Device number</param>
        /// <param name="baud">Baudrate</param>
        public virtual bool open(int device, uint baud)
        {
            return open(device, null, baud);
        }

        /// <summary>
        /// Opens device by serial number and set DTR to true
        /// </summary>
        public bool open(string serial, uint baud)
        {
            return open(0, serial, baud);
        }

        private bool open(int device, string serial, uint baud)
        {
            if (!Uopen(device, serial, baud))
                return false;

            // Non lo faccio partire dall'inizio... Se no lo Spot Meter parte e poi si riavvia non funziona più.
            if (FT_SetDtr(ftHandle) != FT_OK)
                  return false;
            dtr_status = true;
            // Switching the signal off resets the bit mode left by any earlier session.
            signal(false);

            return true;
        }
        /// <summary>
        /// Close device
        /// </summary>
        /// <returns>True if success, if device isn't present still returns true</returns>
        public bool close()
        {
            if (ftHandle != 0)
            {
                // DTR is dropped before closing so the instrument sees the line go low; if either
                // call fails the handle is kept and false is returned.
                if (FT_ClrDtr(ftHandle) != FT_OK)
                    return false;
                dtr_status = false;

                if (FT_Close(ftHandle) != FT_OK)
                    return false;
                // Zero marks the object as closed, which every public method checks before using
                // the handle.
                ftHandle = 0;
                // Bytes left unread belong to this session, so the next one starts with none.
                inBufferNext = inBufferLength = 0;
            }

            return true;
        }

        /// <summary>
        /// Send output buffer to device
        /// </summary>
        unsafe private bool sendOutBuffer()
        {
            // An empty buffer means nothing to send and counts as success.
            if (outBufferNext == 0)
                return true;

            uint bytesWritten;

            bool ok;

            fixed(byte *  p = outBuffer)
            {
                // A short write counts as failure, since fewer bytes than queued were accepted.
                ok= (FT_Write(ftHandle, p, outBufferNext, &bytesWritten) == FT_OK && bytesWritten == outBufferNext);
                // The buffer is emptied even on failure, so unsent bytes are dropped rather than
                // resent.
                outBufferNext = 0;
            }

            return ok;
        }

        /// <summary>
        /// Put byte
        /// </summary>
        /// <param name="b">Byte to put</param>
        /// <returns>True if success</returns>
        /// <remarks>
        /// <para>putByte doesn't actually send byte to device</para>
        /// <para>If output buffer is full it automatically get sent </para>
        /// <para>getByte does automatically send any pending byte in output buffer </para>
        /// <para>flush() just write device buffer (output and input)</para>
        /// </remarks>
        public bool putByte(byte b)
        {
            if (ftHandle == 0)
                return false;

            // outBufferNext never reaches 64 here: the buffer is flushed as soon as it fills, so
            // the next byte starts again at index 0.
            outBuffer[outBufferNext++] = b;

            // With 64 bytes queued the buffer is written at once; the return value reports that
            // write.
            if (outBufferNext == outBufferSize)
                return sendOutBuffer();

            return true;
        }


        /// <summary>
        /// Fill input buffer from device
        /// </summary>
        unsafe private void fillInBuffer()
        {
            inBufferNext = 0;

            uint nBytesReturned;

            fixed (byte* p = inBuffer)
            {
                // Up to 64 bytes are read per call; with the 50 ms timeout fewer or zero may
                // arrive, and a driver error counts as zero bytes.
                if (FT_Read(ftHandle, p, inBufferSize, &nBytesReturned) == FT_OK)
                    inBufferLength = nBytesReturned;
                else
                    inBufferLength = 0;
                inBufferNext = 0;
            }
        }

        /// <summary>
        /// Get byte
        /// </summary>
        /// <param name="b">Filled by byte</param>
        /// <returns>True if success</returns>
        public bool getByte(ref byte b)
        {
            if (ftHandle == 0)
                return false;

            // Pending output is written first so a request is sent before waiting for its reply.
            if (!sendOutBuffer())
                return false;

            if (!(inBufferNext < inBufferLength))
            {
                fillInBuffer();

                // A false return after a refill means no byte arrived within the read timeout.
                if (!(inBufferNext < inBufferLength))
                    return false;
            }


            // The index advances, so each buffered byte is returned once.
            b = inBuffer[inBufferNext++];
            return true;
        }

        /// <summary>
        /// flush FTDI buffers
        /// </summary>
        /// <returns>True success</returns>
        public bool flush()
        {
            if (ftHandle == 0)
                return false;

            // Both the driver's receive and transmit queues are cleared; the local buffers here
            // are not reset.
            return (FT_Purge(ftHandle, FT_PURGE_RX | FT_PURGE_TX) == FT_OK);
        }

        public bool synchronize()
        {
            return true;
        }

        /// <summary>
        /// Set bit bang mode to control led (used for debug purpouses)
        /// </summary>
        /// <param name="on">Led on or off</param>
        public bool signal(bool on)
        {
            if (ftHandle == 0)
                return false;

            // On uses mask 0xff with mode 0x20, off uses 0 and 0; the call results are not
            // checked, so this returns true whenever a handle is open.
            if (on)
                FT_SetBitMode(ftHandle, 0xff, 0x20);
            else
                FT_SetBitMode(ftHandle, 0x0, 0x0);

            return true;
        }

        /// <summary>
        /// Get DTR line status
        /// </summary>
        /// <returns>DTR line status</returns>
        public bool getLine()
        {
            if (ftHandle == 0)
                return false;
            // The status is the value cached by the last successful set or clear, not read from
            // the device.
            return dtr_status;
        }

        /// <summary>
        /// Set DTR line
        /// </summary>
        /// <param name="status">New DTR line</param>
        /// <returns>True on success</returns>
        public bool setLine(bool status)
        {
            if (ftHandle == 0)
                return false;

            if (status)
            {
                // The cached status changes only after the driver call succeeds, so it keeps
                // matching the line.
                if (FT_SetDtr(ftHandle) != FT_OK)
                    return false;
                dtr_status = true;
            }
            else
            {
                if (FT_ClrDtr(ftHandle) != FT_OK)
                    return false;
                dtr_status = false;
            }
            return true;
        }

        /// <summary>
        /// Release any internal resource
        /// </summary>
        public void Dispose()
        {
            close();
        }

        /// <summary>
        /// Get  device serial number
        /// </summary>
        public virtual string getSerialNumber()
        {
            
            // This returns the numeric driver handle as text, and "0" when no device is open.
            return ftHandle.ToString();
        }

  
    }
}
