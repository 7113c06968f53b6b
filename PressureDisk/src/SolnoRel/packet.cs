/*
 * Defines a framed message made of a header (destination, source, type, size, sequence) and a
 * fixed 2048-byte content buffer, with helpers that read and write bytes, UInt16, UInt32 and float
 * values at byte offsets. Typed subclasses fix the type code from packetDirectory. For connection
 * and mission start, they also map named properties onto fixed offsets in content. Setters stamp
 * the type code before writing, while getters check it and throw on a mismatch. Multi-byte values
 * go through BitConverter, so their byte order is the host's.
 */
using System;
using System.Text;

namespace SolnoRel
{
    /// <summary>
    /// tabella con l'indirizzo dei diversi comandi in comune
    /// </summary>
    public class packetDirectory
    {
        /// <summary>
        /// connessione alla LINK
        /// </summary>
        public const byte NET_CONNECT = 0x01;
        /// <summary>
        /// Lettura della E2ROM
        /// </summary>
        public const byte NET_READ_E2ROM = 0x10;
        /// <summary>
        /// Scrittura della E2ROM
        /// </summary>
        public const byte NET_WRITE_E2ROM = 0x11;
        /// <summary>
        /// Scrittura dei dati di calibrazione della scheda di rete
        /// </summary>
        public const byte NET_WRITE_CALIBRATION = 0x12;
        /// <summary>
        /// lettura della FLASH
        /// </summary>
        public const byte NET_READ_FLASH = 0x20;
        /// <summary>
        /// lettura della FLASH (per grandi quantità di dati)
        /// </summary>
        public const byte NET_READ_FLASH_BIG = 0x21;
        /// <summary>
        /// inizio della missione
        /// </summary>
        public const byte NET_START_MISSION = 0x30;
        /// <summary>
        /// fine della missione
        /// </summary>
        public const byte NET_STOP_MISSION = 0x31;
        /// <summary>
        /// lettura delle misure via SPOT
        /// </summary>
        public const byte NET_SPOT_READ = 0x40;
        public const byte NET_GET_BATTERY_LEVEL = 0xBA;

        /// <summary>
        /// Mirrors packet.MAX_CONTENT_SIZE (2048) alongside the command codes.
        /// </summary>
        public const uint MAX_CONTENT_SIZE = packet.MAX_CONTENT_SIZE;
    }

    /// <summary>
    /// pacchetto generico
    /// </summary>
    public class packet
    {
        /// <summary>
        /// Every packet allocates this many content bytes up front, and size says how many of them
        /// are meaningful. Any access reaching past byte 2047 throws.
        /// </summary>
        public const uint MAX_CONTENT_SIZE = 2048;
        public byte dest;
        public byte source;
        public byte type;
        /// <summary>
        /// Count of meaningful content bytes. Subclasses set it in their constructor, or for
        /// connect in the command setter.
        /// </summary>
        public ushort size;
        public ushort sequence;
        public byte[] content = new byte[MAX_CONTENT_SIZE];
        /// <summary>
        /// identificativo del master
        /// </summary>
        public const byte MASTER_ID = 255;
        /// <summary>
        /// identificativo di tutti gli apparati
        /// </summary>
        public const byte ALL_ID = 0;
        /// <summary>
        /// Static and shared by all packets. The constructor copies it into dest, so a change
        /// affects only packets constructed afterwards.
        /// </summary>
        public static byte defaultDest = 0x00;

        /// <summary>
        /// Each new packet is addressed to defaultDest and comes from MASTER_ID (255). Type and
        /// size stay zero until a subclass or caller sets them.
        /// </summary>
        public packet()
        {
            dest = defaultDest;
            source = MASTER_ID;
        }

        /// <summary>
        /// Copia l'oggetto in un secondo
        /// </summary>
        public void copyTo(packet pkt)
        {
            pkt.dest = this.dest;
            pkt.source = this.source;
            pkt.type = this.type;
            pkt.size = this.size;
            pkt.sequence = this.sequence;
            // All 2048 content bytes are copied, not just the first size bytes, so the target ends
            // up byte-identical; it writes into pkt's existing buffer.
            for (uint i = 0; i < MAX_CONTENT_SIZE; i++) pkt.content[i] = this.content[i];
        }

        /// <summary>
        /// Byte su contenuto
        /// </summary>
        public void contentWriteByte(byte b, int offset)
        {
            content[offset] = b;
        }

        /// <summary>
        /// Array di byte su contenuto
        /// </summary>
        public void contentWriteBytes(byte[] bytes, uint num, int offset)
        {
            // Writes exactly num bytes: shorter input is padded with zeros and longer input is
            // cut. For example, 3 bytes with num 5 at offset 10 fill bytes 10 to 12 from the array
            // and bytes 13 and 14 with 0.
            for (uint i = 0; i < num; i++) content[offset + i] = (i < (uint)bytes.Length) ? bytes[i] : (byte)0;
        }

        /// <summary>
        /// Array di byte su contenuto
        /// </summary>
        public void contentWriteBytes(byte[] bytes, int offset)
        {
            // Copies the whole array with no bound check of its own. If the end passes 2048 the
            // loop throws partway, leaving the earlier bytes already written.
            for (uint i = 0; i < bytes.Length; i++) content[offset + i] = bytes[i];
        }

        /// <summary>
        /// UInt16 su contenuto
        /// </summary>
        public void contentWriteUInt16(ushort u16, int offset)
        {
            // Writes 2 bytes at offset and offset+1 in host byte order, low byte first on
            // little-endian hosts.
            contentWriteBytes(BitConverter.GetBytes(u16), offset);
        }

        /// <summary>
        /// UInt32 su contenuto
        /// </summary>
        public void contentWriteUInt32(uint u32, int offset)
        {
            // Writes four bytes in host order; the float writer below does the same with the
            // single-precision bit pattern.
            contentWriteBytes(BitConverter.GetBytes(u32), offset);
        }

        /// <summary>
        /// Float su contenuto
        /// </summary>
        public void contentWriteFloat(float f, int offset)
        {
            contentWriteBytes(BitConverter.GetBytes(f), offset);
        }

        /// <summary>
        /// Accesso al contenuto come byte
        /// </summary>
        public byte contentReadByte(int offset)
        {
            return content[offset];
        }

        /// <summary>
        /// Accesso al contenuto come array di byte
        /// </summary>
        public byte[] contentReadBytes(uint num, int offset)
        {
            byte[] BUFFER = new byte[num];
            // Returns a fresh array, so later changes to content don't show in it.
            for (uint i = 0; i < num; i++) BUFFER[i] = content[offset + i];
            return BUFFER;
        }

        /// <summary>
        /// Accesso al contenuto come UInt16
        /// </summary>
        public ushort contentReadUInt16(int offset)
        {
            // Reads offset and offset+1 in host byte order, mirroring contentWriteUInt16.
            return BitConverter.ToUInt16(content, offset);
        }

        /// <summary>
        /// Accesso al contenuto come UInt32
        /// </summary>
        public uint contentReadUInt32(int offset)
        {
            return BitConverter.ToUInt32(content, offset);
        }

        /// <summary>
        /// Accesso al contenuto come float
        /// </summary>
        public float contentReadFloat(int offset)
        {
            return BitConverter.ToSingle(content, offset);
        }
    }

    /// <summary>
    /// The payload holds command at 0x00, model at 0x02 and version at 0x04. UInt32 fields follow:
    /// epoch at 0x06, time at 0x0A, flash size at 0x0E, E2ROM size at 0x12, total acquisitions at
    /// 0x16 and serial at 0x1A. A 16-byte description runs from 0x1E to 0x2D, so the full layout is
    /// SIZE = 0x2E (46) bytes.
    /// </summary>
    public class packetNET_CONNECT : packet
    {
        public const ushort NET_CONNECT_DISCONNECT = 0x0000;
        public const ushort NET_CONNECT_CONNECT = 0xFFFF;
        private const int OFS_COMMAND = 0x00;
        private const int OFS_MODEL = 0x02;
        private const int OFS_VERSION = 0x04;
        private const int OFS_EPOCH = 0x06;
        private const int OFS_TIME = 0x0A;
        private const int OFS_FLASHSIZE = 0x0E;
        private const int OFS_E2ROMSIZE = 0x12;
        private const int OFS_TOTALACQ = 0x16;
        private const int OFS_SERIAL = 0x1A;
        private const int OFS_DESCRIPTION = 0x1E;
        private const int SIZE = 0x2E;

        public packetNET_CONNECT()
        {
            type = packetDirectory.NET_CONNECT;
        }

        void checkGet()
        {
            // Every getter calls this. Another type code throws errorBADTYPE, and a size below 46
            // throws errorFORMAT, so a read needs the full-length layout.
            if (type != packetDirectory.NET_CONNECT) throw new errorBADTYPE();
            if (size < SIZE) throw new errorFORMAT();
        }

        void checkSet()
        {
            // Setters don't validate anything; they only force the type code so the fields written
            // belong to a NET_CONNECT packet.
            type = packetDirectory.NET_CONNECT;
        }

        public ushort command
        {
            get { checkGet(); return contentReadUInt16(OFS_COMMAND); }
            set
            {
                checkSet();
                // OFS_VERSION + 2 = 6 bytes covers command, model and version, while OFS_COMMAND +
                // 2 = 2 bytes covers the command alone. The other setters leave size unchanged.
                if (value == NET_CONNECT_CONNECT) // connessione: la dimensione sarà quella del pacchetto grande
                    size = OFS_VERSION + 0x02;
                else // disconnessione = la dimensione sarà quella del pacchetto piccolo
                    size = OFS_COMMAND + 0x02;
                contentWriteUInt16(value, OFS_COMMAND);
            }
        }

        public ushort model
        {
            get { checkGet(); return contentReadUInt16(OFS_MODEL); }
            set { checkSet(); contentWriteUInt16(value, OFS_MODEL); }
        }

        public ushort version
        {
            get { checkGet(); return contentReadUInt16(OFS_VERSION); }
            set { checkSet(); contentWriteUInt16(value, OFS_VERSION); }
        }

        public DateTime epoch
        {
            get
            {
                checkGet();
                // The stored UInt32 counts seconds from a fixed base date; for example, a stored
                // 86400 reads as one day after it.
                DateTime dt = new DateTime(2000, 1, 1);
                return dt.AddSeconds(contentReadUInt32(OFS_EPOCH));
            }
        }

        public uint time
        {
            get { checkGet(); return contentReadUInt32(OFS_TIME); }
        }

        public uint flashSize
        {
            get { checkGet(); return contentReadUInt32(OFS_FLASHSIZE); }
        }

        public uint e2romSize
        {
            get { checkGet(); return contentReadUInt32(OFS_E2ROMSIZE); }
        }

        public uint totalAcq
        {
            get { checkGet(); return contentReadUInt32(OFS_TOTALACQ); }
        }

        public uint serial
        {
            get { checkGet(); return contentReadUInt32(OFS_SERIAL); }
        }

        public string description
        {
            get
            {
                checkGet();
                System.Text.StringBuilder SB = new System.Text.StringBuilder(16);
                // Each of the 16 bytes becomes one char by a direct cast. Zero bytes stay in the
                // string as '\0', and bytes above 127 map to the same-numbered Latin-1 code
                // points.
                for (int i = 0; i < 16; i++) SB.Append((char)contentReadByte(OFS_DESCRIPTION + i));
                return SB.ToString();
            }
        }
    }

    public class packetNET_READ_E2ROM : packet
    {
        public packetNET_READ_E2ROM()
        {
            type = packetDirectory.NET_READ_E2ROM;
            size = 0x0000;
        }
    }

    public class packetNET_WRITE_E2ROM : packet
    {
        public packetNET_WRITE_E2ROM()
        {
            type = packetDirectory.NET_WRITE_E2ROM;
            size = 64;
        }
    }

    public class packetNET_WRITE_CALIBRATION : packet
    {
        public packetNET_WRITE_CALIBRATION()
        {
            type = packetDirectory.NET_WRITE_CALIBRATION;
            size = 64;
        }
    }

    public class packetNET_READ_FLASH : packet
    {
        public packetNET_READ_FLASH()
        {
            type = packetDirectory.NET_READ_FLASH;
            size = 0x0000;
        }
    }

    public class packetNET_READ_FLASH_BIG : packet
    {
        public packetNET_READ_FLASH_BIG()
        {
            type = packetDirectory.NET_READ_FLASH_BIG;
            size = 0x0000;
        }
    }

    /// <summary>
    /// The payload holds UInt32 start at 0x00, UInt32 period at 0x04, UInt16 flags at 0x08, UInt32
    /// epoch at 0x0A, UInt32 time at 0x0E and UInt32 next at 0x12. The constructor leaves size at
    /// 0.
    /// </summary>
    public class packetNET_START_MISSION_BASE : packet
    {
        private const int OFS_START = 0x00;
        private const int OFS_PERIOD = 0x04;
        private const int OFS_FLAGS = 0x08;
        private const int OFS_EPOCH = 0x0A;
        private const int OFS_TIME = 0x0E;
        /// <summary>
        /// Protected so a derived class can place further fields after next.
        /// </summary>
        protected const int OFS_NEXT = 0x12;

        public packetNET_START_MISSION_BASE()
        {
            type = packetDirectory.NET_START_MISSION;
            size = 0x0000;
        }

        protected void checkGet()
        {
            // Unlike NET_CONNECT, only the type is checked here, not size.
            if (type != packetDirectory.NET_START_MISSION) throw new errorBADTYPE();
        }

        protected void checkSet()
        {
            type = packetDirectory.NET_START_MISSION;
        }

        public uint start
        {
            get { checkGet(); return contentReadUInt32(OFS_START); }
            set { checkSet(); contentWriteUInt32(value, OFS_START); }
        }

        public uint period
        {
            get { checkGet(); return contentReadUInt32(OFS_PERIOD); }
            set { checkSet(); contentWriteUInt32(value, OFS_PERIOD); }
        }

        public ushort flags
        {
            get { checkGet(); return contentReadUInt16(OFS_FLAGS); }
            set { checkSet(); contentWriteUInt16(value, OFS_FLAGS); }
        }

        public DateTime epoch
        {
            get
            {
                checkGet();
                DateTime dt = new DateTime(2000, 1, 1);
                return dt.AddSeconds(contentReadUInt32(OFS_EPOCH));
            }
            set
            {
                checkSet();
                DateTime dt = new DateTime(2000, 1, 1);
                // Stores whole seconds since the base date with fractions dropped, so 90.7 s after
                // it stores 90. The difference is not range-checked before the uint cast.
                uint i = (uint)((value.Ticks - dt.Ticks) / TimeSpan.TicksPerSecond);
                contentWriteUInt32(i, OFS_EPOCH);
            }
        }

        public uint time
        {
            get { checkGet(); return contentReadUInt32(OFS_TIME); }
            set { checkSet(); contentWriteUInt32(value, OFS_TIME); }
        }

        public uint next
        {
            get { checkGet(); return contentReadUInt32(OFS_NEXT); }
            set { checkSet(); contentWriteUInt32(value, OFS_NEXT); }
        }

        /// <summary>
        /// Payload length up to the end of next: 0x12 + 4 = 0x16, or 22 bytes. It is virtual so a
        /// derived layout can report more, and this class does not copy it into size.
        /// </summary>
        public virtual int SIZE { get { return OFS_NEXT + 0x04; } }
    }
}
