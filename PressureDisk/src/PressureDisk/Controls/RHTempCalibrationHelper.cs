/*
 * Form that hosts one ucRHTempCalibration control and passes on to it the device and the raw
 * temperature and humidity readings it is given.
 */
using System.Windows.Forms;

namespace PressureDisk.Controls
{
    public partial class RHTempCalibrationHelper : Form
    {
        public RHTempCalibrationHelper()
        {
            InitializeComponent();
            pdd = null;
        }
        public RHTempCalibrationHelper(PressureDiskDevice pdd)
        {
            InitializeComponent();
            this.pdd = pdd;
            ucRHTempCalibration1.Set(pdd);
        }

        public void Set(PressureDiskDevice pdd)
        {
            this.pdd = pdd;
            ucRHTempCalibration1.Set(pdd);
        }

        private PressureDiskDevice pdd;
        /// <summary>
        /// Write-only, and the form keeps no copy: each value goes straight to the embedded
        /// control.
        /// </summary>
        public double TADC { set { ucRHTempCalibration1.TADC = value; } }
        public double HADC { set { ucRHTempCalibration1.HADC = value; } }
    }
}
