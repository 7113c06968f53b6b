namespace SolnoRel
{
    /// <summary>
    /// Avvio di una missione di campionamento statica
    /// </summary>
    public class packetNET_START_MISSION : packetNET_START_MISSION_BASE
    {
        /// <summary>
        /// offset averages
        /// </summary>
        public const int OFS_AVERAGES = 22;

        /// <summary>
        /// offset averages
        /// </summary>
        public const int OFS_AVERAGES2 = 24;

        /// <summary>
        /// offset stop
        /// </summary>
        public const int OFS_STOP = 26;

        /// <summary>
        /// offset checkPeriod
        /// </summary>
        public const int OFS_CHECKPERIOD = 30;

        /// <summary>
        /// offset checkTrigger
        /// </summary>
        public const int OFS_CHECKTRIGGER = 32;

        /// <summary>
        /// Inizializzazione
        /// </summary>
        public packetNET_START_MISSION()
        {
            // The constructor preloads stop with all ones, so a packet that never sets stop
            // carries the largest count and, per the summary, is limited to averages.
            stop = 0xffffffff;
        }

        /// <summary>
        /// Numero di medie
        /// </summary>
        public ushort averages
        {
            get
            {
                checkGet();
                // averages and averages2 are adjacent 16-bit fields at 22 and 24; stop follows at
                // 26 as a 32-bit value ending at 30.
                return contentReadUInt16(OFS_AVERAGES);
            }

            set
            {
                checkSet();
                contentWriteUInt16(value, OFS_AVERAGES);
            }
        }

        /// <summary>
        /// Numero di medie
        /// </summary>
        public ushort averages2
        {
            get
            {
                checkGet();
                return contentReadUInt16(OFS_AVERAGES2);
            }

            set
            {
                checkSet();
                contentWriteUInt16(value, OFS_AVERAGES2);
            }
        }

        /// <summary>
        /// Numero di campioni dopo il quale fermarsi. 
        /// Valori > di averages vengono limitati al valore di averages
        /// </summary>
        public uint stop
        {
            get
            {
                checkGet();
                return contentReadUInt32(OFS_STOP);
            }

            set
            {
                checkSet();
                contentWriteUInt32(value, OFS_STOP);
            }
        }

        /// <summary>
        /// Controllo di presenza normale, trigger, etc.
        /// </summary>
        public ushort checkPeriod
        {
            get
            {
                checkGet();
                // A shorter packet (size below SIZE) has no bytes for this field, so 0 is returned
                // instead of reading past the received content.
                if( size == SIZE )
                    return contentReadUInt16(OFS_CHECKPERIOD);
                else
                    return 0;
            }

            set
            {
                checkSet();
                contentWriteUInt16(value, OFS_CHECKPERIOD);
            }
        }

        /// <summary>
        /// Controlli di presenza trigger
        /// </summary>
        public ushort checkTrigger
        {
            get
            {
                checkGet();
                // Same rule as checkPeriod: on a short packet the trigger field is absent and
                // reads as 0.
                if( size == SIZE )
                    return contentReadUInt16(OFS_CHECKTRIGGER);
                else
                    return 0;
            }

            set
            {
                checkSet();
                contentWriteUInt16(value, OFS_CHECKTRIGGER);
            }
        }

        /// <summary>
        /// Dimensione della parte implementata
        /// </summary>
        public override int SIZE
        {
            get 
            {
                // 34 bytes covers the last field: checkTrigger at offset 32 plus its 2 bytes.
                return 34;
            }
        }
    }
}
