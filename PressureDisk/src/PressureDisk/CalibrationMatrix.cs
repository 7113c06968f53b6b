/*
 * Two plain data holders. MatrixRow pairs one temperature with six pressure values behind get/set
 * properties. CalibrationPoint records a timestamped value with its raw pressure count and, in one
 * overload, a temperature count.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace PressureDisk
{
    public class MatrixRow
    {
        private double T;
        private double P0, P1, P2, P3, P4, P5;

        public MatrixRow(double t, double p0, double p1, double p2, double p3, double p4, double p5)
        {
            T = t;
            P0 = p0;
            P1 = p1;
            P2 = p2;
            P3 = p3;
            P4 = p4;
            P5 = p5;
        }

        /// <summary>
        /// The parameterless form starts every value as NaN, so any slot not yet assigned reads
        /// NaN.
        /// </summary>
        public MatrixRow()
        {
            T = double.NaN;
            P0 = double.NaN;
            P1 = double.NaN;
            P2 = double.NaN;
            P3 = double.NaN;
            P4 = double.NaN;
            P5 = double.NaN;
        }

        public double Temperature
        {
            set { T = value; }
            get { return T; }
        }

        public double Pressure0
        {
            set { P0 = value; }
            get { return P0; }
        }

        public double Pressure1
        {
            set { P1 = value; }
            get { return P1; }
        }

        public double Pressure2
        {
            set { P2 = value; }
            get { return P2; }
        }

        public double Pressure3
        {
            set { P3 = value; }
            get { return P3; }
        }

        public double Pressure4
        {
            set { P4 = value; }
            get { return P4; }
        }

        public double Pressure5
        {
            set { P5 = value; }
            get { return P5; }
        }
    }

    public class CalibrationPoint
    {
        public DateTime When;
        /// <summary>
        /// Count and TempCount are float even though the constructors take UInt16; every UInt16
        /// value fits a float exactly.
        /// </summary>
        public float Count;
        public double Value;
        public float TempCount;

        /// <summary>
        /// Count is set to zero here, and TempCount keeps its default of zero.
        /// </summary>
        public CalibrationPoint(DateTime W, double V)
        {
            When = W;
            Count = 0F;
            Value = V;
        }

        /// <summary>
        /// TempCount is left at its default of zero.
        /// </summary>
        public CalibrationPoint(DateTime W, UInt16 C, double V)
        {
            When = W;
            Count = C;
            Value = V;
        }

        /// <summary>
        /// This is the only overload that fills all four fields: the pressure count goes to Count
        /// and the temperature count to TempCount.
        /// </summary>
        public CalibrationPoint(DateTime W, double PresValue, UInt16 PC, UInt16 TC)
        {
            When = W;
            Count = PC;
            Value = PresValue;
            TempCount = TC;
        }
    }
}
