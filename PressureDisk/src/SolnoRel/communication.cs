using System;
using System.Diagnostics;

namespace SolnoRel
{
    /// <summary>
    /// Exchanges packets with the logger over a device byte link. A packet travels as one frame:
    ///   0x02 (start), dest, source, type, size (u16 LE, 0..2048), sequence (u16 LE),
    ///   content[0..size), checksum.
    /// The checksum makes the sum of every byte from dest to the checksum itself 0 mod 256.
    /// There is no escaping: the receiver skips bytes up to a 0x02 and then reads the fixed
    /// header. The logger answers each request it understands with one frame of the same type
    /// and sequence.
    /// </summary>
    public class communication
    {
        public const byte START = 0x02;

        private device port;

        public void setReaderPort(device port)
        {
            this.port = port;
        }

        public device getReaderPort()
        {
            return port;
        }

        /// <summary>
        /// Sends send and fills recv with the reply. Throws errorNOPORT without a port,
        /// errorTIMEOUT when no whole reply arrives within timeout ms, errorFORMAT on a bad
        /// checksum or size and errorBADTYPE when the reply is not of the request's type.
        /// </summary>
        public void exchangePacket(packet send, packet recv, int timeout)
        {
            if (port == null)
                throw new errorNOPORT();

            port.flush();
            byte[] header = { send.dest, send.source, send.type, (byte)send.size, (byte)(send.size >> 8), (byte)send.sequence, (byte)(send.sequence >> 8) };
            byte sum = 0;
            port.putByte(START);
            foreach (byte b in header) { port.putByte(b); sum += b; }
            for (int i = 0; i < send.size; i++) { port.putByte(send.content[i]); sum += send.content[i]; }
            port.putByte((byte)-sum);
            port.synchronize();

            Stopwatch sw = Stopwatch.StartNew();
            while (read(sw, timeout) != START) ;
            for (int i = 0; i < header.Length; i++) header[i] = read(sw, timeout);
            ushort size = (ushort)(header[3] | header[4] << 8);
            if (size > packet.MAX_CONTENT_SIZE)
                throw new errorFORMAT();
            sum = 0;
            foreach (byte b in header) sum += b;
            for (int i = 0; i < size; i++) { recv.content[i] = read(sw, timeout); sum += recv.content[i]; }
            sum += read(sw, timeout);
            if (sum != 0)
                throw new errorFORMAT();
            if (header[2] != send.type)
                throw new errorBADTYPE();

            recv.dest = header[0];
            recv.source = header[1];
            recv.type = header[2];
            recv.size = size;
            recv.sequence = (ushort)(header[5] | header[6] << 8);
        }

        /// <summary>
        /// Same exchange, used for the slow battery measure.
        /// </summary>
        public void exchangePacketB(packet send, packet recv, int timeout)
        {
            exchangePacket(send, recv, timeout);
        }

        private byte read(Stopwatch sw, int timeout)
        {
            byte b = 0;
            while (!port.getByte(ref b))
                if (sw.ElapsedMilliseconds > timeout)
                    throw new errorTIMEOUT();
            return b;
        }
    }
}
