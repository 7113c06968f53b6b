using System;

namespace SolnoRel
{
    /// <summary>
    /// Pacchetto per richiedere l'interruzione della misura
    /// </summary>
    public class packetNET_STOP_MISSION : packet
    {
        /// <summary>
        /// Offset dei flag
        /// </summary>
        private const int OFS_FLAGS = 0;

        /// <summary>
        /// Ritorna la dimensione implementata
        /// </summary>
        private const int SIZE = 2;

		/// <summary>
		/// Costruttore
		/// </summary>
		public packetNET_STOP_MISSION()
        {
            // size starts at 0, so flags throws errorFORMAT until the content holds at least SIZE
            // bytes.
            type = (byte)STARTCODE.COMMAND_STOPMISSION;
            size = 0;
        }

        /// <summary>
        /// Flags
        /// </summary>
        public ushort flags
        {
            get
            {
                // Type is checked before size, so a packet of the wrong kind always reports
                // errorBADTYPE even if it is also short.
                if (type != (byte)STARTCODE.COMMAND_STOPMISSION)
                    throw new errorBADTYPE();
                else if (size < SIZE)
                    throw new errorFORMAT();
                else
                    return contentReadUInt16(OFS_FLAGS);
            }
        }

    }
}
