namespace SolnoRel
{
    /// <summary>
    /// Package for instamtaneous sample
    /// </summary>
    public class packetNET_SPOT_READ : packet
    {
        /// <summary>
        /// Error code for first instrument
        /// </summary>
        private const int OFS_ERROR1 = 0;

        /// <summary>
        /// Value of first instrument
        /// </summary>
        private const int OFS_VALUE1 = 2;

        /// <summary>
        /// Error code for second instrument
        /// </summary>
        private const int OFS_ERROR2 = 4;

        /// <summary>
        /// Value of second instrument
        /// </summary>
        private const int OFS_VALUE2 = 6;

        /// <summary>
        /// Size of implemented section
        /// </summary>
        private const int SIZE = 8;

        /// <summary>
        /// Initialize
        /// </summary>
        public packetNET_SPOT_READ()
        {
            // Starting at size 0 means every getter throws errorFORMAT until an answer of at least
            // 8 bytes is loaded.
            type = (byte)STARTCODE.ANSWER_SPOT_READ;
            size = 0;
        }

        /// <summary>
        /// Check type and size
        /// </summary>
        private void checkGet()
        {
            // The answer holds two error/value pairs of 16 bits each, four words in all, which is
            // why SIZE is 8.
            if (type != (byte)STARTCODE.ANSWER_SPOT_READ)
                throw new errorBADTYPE();
            else if (size < SIZE)
                throw new errorFORMAT();
        }

        /// <summary>
        /// Error code for first instrument
        /// </summary>
        public ushort error1
        {
            get
            {
                checkGet();
                // Each value should be read together with its error code from the same answer.
                return contentReadUInt16(OFS_ERROR1);
            }
        }

        /// <summary>
        /// Value of first instrument
        /// </summary>
        public ushort value1
        {
            get
            {
                checkGet();
                return contentReadUInt16(OFS_VALUE1);
            }
        }

        /// <summary>
        /// Error code for second instrument
        /// </summary>
        public ushort error2
        {
            get
            {
                checkGet();
                return contentReadUInt16(OFS_ERROR2);
            }
        }

        /// <summary>
        /// Value of second instrument
        /// </summary>
        public ushort value2
        {
            get
            {
                checkGet();
                return contentReadUInt16(OFS_VALUE2);
            }
        }
    }
}
