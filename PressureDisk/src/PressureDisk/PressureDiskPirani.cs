/*
 * Record types for Pirani devices: a read sample and a log entry, each holding uint fields ending
 * in _C next to double fields with the same stems. The log entry is filled entirely through its
 * constructor, which also sets the inherited When, P and T.
 */
using System;

using TelnoNia;

namespace PressureDisk
{
    public class PressureDiskReadPirani : PressureDiskRead
    {
        public uint Pir_P_C = 0;
        public uint Pir_T_C = 0;
        public uint Ms_P_C = 0;
        public uint Ms_T_C = 0;
        public double Pir_P = 0;
        public double Pir_T = 0;
        public double Ms_P = 0;
        public double Ms_T = 0;
        public double Final_P = 0;
    }

    public class PressureDiskLogPirani : PressureDiskLog
    {
        public uint Pir_P_C = 0;
        public uint Pir_T_C = 0;
        public uint Ms_P_C = 0;
        public uint Ms_T_C = 0;
        public double Pir_P = 0;
        public double Pir_P_No_Corr = 0;
        public double Pir_T = 0;
        public double Ms_P = 0;
        public double Ms_T = 0;

        public PressureDiskLogPirani(DateTime When, uint Pir_P_C, uint Pir_T_C, uint Ms_P_C, uint Ms_T_C, double Pir_P, double Pir_P_No_Corr, double Pir_T, double Ms_P, double Ms_T, double P)
        {
            this.When = When;
            this.Pir_P_C = Pir_P_C;
            this.Pir_T_C = Pir_T_C;
            this.Ms_P_C = Ms_P_C;
            this.Ms_T_C = Ms_T_C;
            this.Pir_P = Pir_P;
            this.Pir_P_No_Corr = Pir_P_No_Corr;
            this.Pir_T = Pir_T;
            this.Ms_P = Ms_P;
            this.Ms_T = Ms_T;
            this.P = P;
            // T copies Pir_T, while P comes from the separate last argument rather than from Pir_P
            // or Ms_P.
            this.T = Pir_T;
        }
    }
}
