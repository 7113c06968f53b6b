using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;

using USBHID;
using FILEIO;

namespace USB_Barometer
{
    /// <summary>
    /// Superclasse
    /// </summary>
    public class BAROMETER_MESSAGE
    {
        public byte type;
        public static BAROMETER_MESSAGE fromRaw(byte[] raw)
        {
            BAROMETER_MESSAGE BM=null;

            // Byte 0 is the report ID; byte 1 selects the message type. Unknown types return null.
            switch(raw[1])
            {
                case 0x00: BM = new BAROMETER_MESSAGE_ID(); break;
                case 0x01: BM = new BAROMETER_MESSAGE_VALUES(); break;
                default: return null;
            }

            BM.data = new byte[raw.Length - 1];
            // Payload starts at byte 2 and the last two bytes of the report are not copied; the
            // remaining tail of data stays zero.
            for (int i = 2; i < raw.Length - 2; i++) BM.data[i - 2] = raw[i];

            return BM;
        }

        public byte[] data = new byte[63];
    }

    /// <summary>
    /// Messaggio di identificazione del dispositivo
    /// </summary>
    public class BAROMETER_MESSAGE_ID : BAROMETER_MESSAGE
    {
        public BAROMETER_MESSAGE_ID()
        {
            type = 0x00;
        }
        public string getName()
        {
            if(type != 0x00) return null;

            StringBuilder s = new StringBuilder();

            // The name is NUL-terminated, at most 63 ASCII bytes.
            for(int i = 0; i < 63; i++) { 
                if(data[i] == 0x00) {
                    break;
                }

                s.Append((char)data[i]);
            }

            return s.ToString();
        }
    }
    /// <summary>
    /// Messaggio di richiesta / risposta letture
    /// </summary>
    public class BAROMETER_MESSAGE_VALUES : BAROMETER_MESSAGE
    {
        public BAROMETER_MESSAGE_VALUES()
        {
            type = 0x01;
        }
        public float temperature
        {
            get
            {
                // Byte 0 flags whether the reading is valid; otherwise NaN is returned.
                if(data[0] != 0x00) {
                    // Little-endian signed 16-bit in tenths, e.g. bytes 0x0A,0x01 give 266, i.e.
                    // 26.6.
                    Int16 T = data[2];
                    T <<= 8;
                    T |= data[1];

                    return T / 10f;

                } else return float.NaN;
            }
        }
        public float pressure
        {
            get {
                if(data[0] != 0x00) {
                    Int16 P = data[4];
                    P <<= 8;
                    P |= data[3];

                    return P / 10f;

                } else return float.NaN;
            }
        }
    }


    public class Barometer
    {
        public bool isConnected
        {
            get { return (usbhid != null); }
        }

        private USB_HID usbhid = null;
        private Boolean terminating;
        private Byte[] inputReportBuffer = null;
        private Thread asynchInThread;
        private IntPtr unManagedBuffer = IntPtr.Zero; // Pointer to an unmanaged buffer
        private IntPtr unManagedOverlapped = IntPtr.Zero; // Pointer to an unmanaged Overlapped structure
        private HIDP_CAPS caps = null;
        private IntPtr readEvent = IntPtr.Zero; // Event handle reused by every overlapped read


        /// <summary>
        /// Termina ogni comunicazione e chiude l'interfaccia USB
        /// </summary>
        public void disconnect()
        {
            if (usbhid != null)
            {
                terminating = true;

                int t = Environment.TickCount;

                // For two seconds the loop keeps servicing, so a pending output report is written
                // and the reader thread sees terminating before the handle closes.
                while (Environment.TickCount - t < (2 * 1000))
                {
                    serve();
                }

                usbhid.close();
                usbhid = null;

            }
        }

        /// <summary>
        /// Pone in collegamento un'interfaccia USB HID.
        /// </summary>
        /// <param name="usbhid"></param>
        public void connect(USB_HID usbhid)
        {
            terminating = false;

            this.usbhid = usbhid;
        }

        /// <summary>
        /// This function runs on a thread and reads data from the device.
        /// </summary>
        
        private void asynchReader()
        {
            Int32 bytesRead = 0;

            while (true)
            {
                // terminating is checked only between reads; a blocked ReadFile ends only when a
                // report arrives or the read fails.
                if (terminating) return;

                try
                {

                    // Read a report from the device.
                    if(FileIO.ReadFile(usbhid.IN, unManagedBuffer, inputReportBuffer.Length, ref bytesRead, unManagedOverlapped) && bytesRead == inputReportBuffer.Length)
                    {
                        // The device was read.
                        // It may take some time for this routine to return, as it waits for the device
                        // to respond with data.  So don't use this routine in your program's main thread

                        // Copy the data to the buffer.
                        Marshal.Copy(unManagedBuffer, inputReportBuffer, 0, bytesRead);

                        // A report whose type byte is 0xFF is skipped and reading continues; any
                        // other complete report ends the thread, and serve picks up the buffer.
                        if (bytesRead > 0 && inputReportBuffer[1] == 0xFF) {
                            continue;
                        }
                        else {
                            return;
                        }
 

                    }
                    else
                    {
                        // Cleanup so another thread can use these buffers.
                        Marshal.FreeHGlobal(unManagedOverlapped);
                        Marshal.FreeHGlobal(unManagedBuffer);
                        inputReportBuffer = null;

                        // There was a communication error. Probably the device is no longer attached.
                        return;
                    }
                }
                catch (Exception)
                {
                    Marshal.FreeHGlobal(unManagedOverlapped);
                    Marshal.FreeHGlobal(unManagedBuffer);
                    inputReportBuffer = null;

                    return;
                }
            }
        }





        byte[] messageOut;
        byte[] messageIn;

        /// <summary>
        /// Scambia messaggi con il dispositivo.
        /// </summary>
        public void serve()
        {
            if (usbhid == null) return;

            if(caps == null) caps = usbhid.getHidCapabilities();

            if (caps == null) {
                usbhid.reopen(); return;
            }

            // ------------------------------------- Input report (INTERRUPT_IN)

            // In order for the application to receive input reports,
            // the application should call a read function to issue a read request at the start of the program
            // or whenever it receives an input report.
            // For applications that use ReadFile to read input reports and ReadFileEx to request input reports,
            // the system driver for the device must be compiled with the USE_READ_WRITE preprocessor directive
            // and may need the USE_WDM directive. For applications that use ReadFileEx,
            // the USE_READ_WRITE directive is required in the device driver.

            // A call to ReadFile with a buffer larger than the input report length completes after the device driver receives an input report from the device. Input data is written into the buffer and the device is polled again for more data. A call to ReadFile with a buffer smaller than the report byte count generates an error message indicating that the input buffer is too small. 

            if (caps.InputReportByteLength != 0 && !usbhid.IN.IsInvalid)
            {
                // A finished reader thread means a report is ready (or the read failed, leaving
                // the buffer null); a copy goes into messageIn and a new read starts on the next
                // call.
                if (asynchInThread != null && !asynchInThread.IsAlive)
                {
                    asynchInThread = null;                    
                    
                    if(inputReportBuffer != null) {
                        messageIn = new byte[inputReportBuffer.Length];
                        for(int n = 0; n < messageIn.Length;n++) messageIn[n] = inputReportBuffer[n];
                        Marshal.FreeHGlobal(unManagedOverlapped);
                        Marshal.FreeHGlobal(unManagedBuffer);
                    }
                    else
                    {
                        return;
                    }
                }


                if (asynchInThread == null)
                {
                    
                    // Initiate a read, which will wait for the InputReportBuffer to get loaded with new data.
                    // The InputReportByteLength is only available if Windows XP, and then only if the
                    // Device Manager says that the device supports reading input reports.

                    Array.Resize<byte>(ref inputReportBuffer, (int)caps.InputReportByteLength);

                    if (readEvent == IntPtr.Zero) readEvent = FileIO.CreateEvent(IntPtr.Zero, false, false, String.Empty);

                    NativeOverlapped MyOverlapped = new NativeOverlapped();
                    MyOverlapped.OffsetLow = 0;
                    MyOverlapped.OffsetHigh = 0;
                    MyOverlapped.EventHandle = readEvent;


                    // Fresh unmanaged buffers are allocated for each read; serve frees them once the
                    // report is copied, and the reader frees them on error.
                    unManagedBuffer = Marshal.AllocHGlobal(inputReportBuffer.Length); // Store the address of the Unmanaged InputReportBuffer
                    unManagedOverlapped = Marshal.AllocHGlobal(Marshal.SizeOf(MyOverlapped)); // Store the address of the Unmanaged Overlapped structure
                    Marshal.StructureToPtr(MyOverlapped, unManagedOverlapped, false); // Copy the Overlapped structure to unmanaged memory.

                    
                    asynchInThread = new Thread(asynchReader);
                    asynchInThread.Priority = ThreadPriority.BelowNormal;
                    asynchInThread.Start();
                }


            } //if (caps.InputReportByteLength != 0 && !usbhid.IN.IsInvalid)


            // ------------------------------------- Output report (INTERRUPT_OUT)

            // If the device supports interrupt OUT endpoints, the application can write output reports
            // to the device's interrupt OUT endpoint using a write function.
            // The application must not send packet sizes larger than specified in the device's endpoint descriptor.
            
            if (caps.OutputReportByteLength != 0 && !usbhid.OUT.IsInvalid)
            {
                Int32 bytesWritten = 0;
                Byte[] outputReportBuffer;

                // Only one pending output report is sent per call; it is truncated or zero-padded
                // to the report length, then cleared so usbSend can queue the next.
                if (messageOut != null)
                {
                    // Zero-fill the buffer
                    outputReportBuffer = new Byte[(int)caps.OutputReportByteLength];
                    int n = outputReportBuffer.Length;
                    if (n > messageOut.Length) n = messageOut.Length;
                    for (int i = 0; i < n; i++) outputReportBuffer[i] = messageOut[i];


                    FileIO.WriteFile(usbhid.OUT, outputReportBuffer, outputReportBuffer.Length, ref bytesWritten, 0);

                    messageOut = null;

                }
            } //if (caps.OutputReportByteLength != 0 && !usbhid.OUT.IsInvalid)

        }

        /// <summary>
        /// Invia un messaggio.
        /// </summary>
        /// <param name="message">messaggio da inviare</param>
        /// <returns>vero o falso se è riuscito o meno ad inviarlo</returns>

        public bool usbSend(BAROMETER_MESSAGE message)
        {
            // Layout is report ID 0, type byte, then payload; the buffer is longer than needed,
            // and serve trims it to the report length.
            Byte[] b = new byte[message.data.Length+4];

            b[0] = 0x00;
            b[1] = message.type;

            for (int i = 0; i < message.data.Length; i++) b[i + 2] = message.data[i];

            int t = Environment.TickCount;

            // Waits up to one second for the previous message to be written; on timeout the device
            // is reopened and false returned.
            while (messageOut != null)
            {
                if(Environment.TickCount - t >= (1 * 1000))
                {
                    usbhid.reopen();
                    return false;
                }

                Thread.Sleep(100);
                serve();
            }

            messageOut = b;
           
            return true;
        }

        /// <summary>
        /// Invia un messaggio, attende la ricezione della risposta e l'attende per questa stessa (timeout 2 secondi)
        /// </summary>
        /// <param name="message">messaggio da inviare</param>
        /// <returns>messaggio ricevuto</returns>
        public BAROMETER_MESSAGE usbSendAndWait(BAROMETER_MESSAGE message)
        {
            // pulizia input
            while (messageIn != null)
            {
                messageIn = null;
                serve();
            }

            if (!usbSend(message)) return null;

            while (true) {

                // The two-second timeout restarts after each reply of the wrong type, so unrelated
                // traffic can extend the wait.
                int t = Environment.TickCount;

                while (messageIn == null)
                {
                    if (Environment.TickCount - t >= (2 * 1000))
                    {
                        usbhid.reopen();
                        return null;
                    }

                    Thread.Sleep(100);
                    serve();
                }

                // Replies whose type byte differs from the request are dropped and waiting
                // continues.
                if (messageIn[1] != message.type)
                    messageIn = null;
                else
                    break;
            }

            message = BAROMETER_MESSAGE.fromRaw(messageIn);
            messageIn = null;

            if (message == null) return null;

            return message;
        }
    }
}
