using System;

namespace SolnoRel
{
    /// <summary>
    /// Base of the errors of the device layer.
    /// </summary>
    public class error : Exception
    {
        public error() { }
        public error(string message) : base(message) { }
    }

    /// <summary>
    /// No reply came in time.
    /// </summary>
    public class errorTIMEOUT : error { }

    /// <summary>
    /// A frame or a packet is malformed or too short.
    /// </summary>
    public class errorFORMAT : error { }

    /// <summary>
    /// A packet is not of the expected type.
    /// </summary>
    public class errorBADTYPE : error { }

    /// <summary>
    /// No port, or not the kind of port needed.
    /// </summary>
    public class errorNOPORT : error { }

    /// <summary>
    /// Packet types named by the packets that check them.
    /// </summary>
    public enum STARTCODE : byte
    {
        COMMAND_STOPMISSION = packetDirectory.NET_STOP_MISSION,
        ANSWER_SPOT_READ = packetDirectory.NET_SPOT_READ
    }
}
