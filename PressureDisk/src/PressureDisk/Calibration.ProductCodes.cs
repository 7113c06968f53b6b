using System;

namespace PressureDisk
{
    /// <summary>
    /// This class is both Form and Model for calibration
    /// </summary>
    public partial class Calibration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so both codes are shared by every Calibration instance for the life of the
        /// process.
        /// </summary>
        private static String lastPDCode = String.Empty, lastHDCode = String.Empty;
    }
}
