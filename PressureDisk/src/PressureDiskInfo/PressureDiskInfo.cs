/*
 * Fills the control's labels from a PressureDiskDevice: serial padded to ten digits, calibration
 * date, mission start, the sampling period and, once a mission has stopped, its length, both shown
 * as days-hours:minutes.seconds. The red expiry warning shows when calibration is over 365 days
 * old.
 */
using System;
using System.Windows.Forms;

namespace PressureDiskInfo
{
	public partial class PressureDiskInfo : UserControl
	{
		public PressureDiskInfo()
		{
			InitializeComponent();
		}

		public void Set(PressureDisk.PressureDiskDevice PDD)
		{
			lSerialV.Text = PDD.serial.ToString("0000000000");
			lCalibrationV.Text = PDD.E2Calibration.ToString();
			lMissionStartV.Text = PDD.Mission.epoch.ToString();
			uint ds, hs, ms, ss;
			// Splits seconds by remainders, so a period of 90061 gives "1-1:1.1".
			ss = PDD.Mission.period;
			ds = PDD.Mission.period / 86400;
			ss -= (ds * 86400);
			hs = ss / 3600;
			ss -= (hs * 3600);
			ms = ss / 60;
			ss -= (ms * 60);

			lMissionStepV.Text = ds + "-" + hs + ":" + ms + "." + ss;

			lExpiryWarning.Visible = (DateTime.Now - PDD.E2Calibration).Days > 365;

			// A stop of UInt32.MaxValue marks an unfinished mission, so the length labels are
			// hidden and cleared.
			if (PDD.Mission.stop != UInt32.MaxValue)
			{
				ss = PDD.Mission.stop - PDD.Mission.start;
				ds = ss / 86400;
				ss -= (ds * 86400);
				hs = ss / 3600;
				ss -= (hs * 3600);
				ms = ss / 60;
				ss -= (ms * 60);

				lMissionLengthV.Text = ds + "-" + hs + ":" + ms + "." + ss;
				lMissionLengthL.Visible = true;
				lMissionLengthV.Visible = true;
				lLengthD.Visible = true;
			}
			else
			{
				lMissionLengthV.Text = "";
				lMissionLengthL.Visible = false;
				lMissionLengthV.Visible = false;
				lLengthD.Visible = false;
				
			}

			lTotalAcqV.Text = PDD.totalAcq.ToString();
		}
	}
}
