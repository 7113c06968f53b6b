/*
 * One timestamped sample with two readings (T, P) and two raw unsigned counters (TC, PC).
 * CompareTo orders samples by When alone, so sorting a collection of them puts them in
 * chronological order.
 */
using System;
using System.Text;

namespace PressureDisk
{
    public class PressureDiskLog : IComparable
    {
        public DateTime When;
        public Double T;
        public Double P;
        public UInt16 TC;
        public UInt16 PC;

        /// <summary>
        /// Readings start as NaN, meaning not measured yet, and When takes the current local time.
        /// </summary>
        public PressureDiskLog()
        {
            When = DateTime.Now;
            T = Double.NaN;
            P = Double.NaN;
            TC = 0;
            PC = 0;
        }

        public PressureDiskLog(DateTime When, Double T, Double P, UInt16 TC, Int16 PC)
        {
            this.When = When;
            this.T = T;
            this.P = P;
            this.TC = TC;
            // Copies the bits of the signed counter into the unsigned field, so -1 becomes 65535.
            this.PC = BitConverter.ToUInt16( BitConverter.GetBytes(PC), 0);

        }

        public PressureDiskLog(DateTime When, Double T, Double P, UInt16 TC, UInt16 PC)
        {
            this.When = When;
            this.T = T;
            this.P = P;
            this.TC = TC;
            this.PC = PC;
        }



        public int CompareTo(Object obj)
        {
            // The cast throws if obj is another type, and a null obj throws on the read of When.
            return this.When.CompareTo(((PressureDiskLog)obj).When);
        }
    }
}
