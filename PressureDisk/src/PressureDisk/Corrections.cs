/*
 * Dialog for listing, adding and deleting one device's calibration entries inside a TalsaVio
 * container and saving the container back to a file. Set must be called after construction: it
 * stores the container, file name, device and optional calibration, builds a channel-to-unit map
 * from the device type decoded from the serial, and fills the viewer. Each tree selection in the
 * viewer updates the calibration field, which drives the linearization editor, the Delete button
 * and GetSelectedCalibration. Add and Delete change the container in memory and refresh the
 * viewer, and only Ok writes it to disk through Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using TalsaVio;

namespace PressureDisk
{
    public partial class Corrections : Form
    {
        /// <summary>
        /// Resets every field; the constructor calls it after InitializeComponent, so units starts
        /// as an empty map for Set to fill.
        /// </summary>
        private void Init()
        {
            talsaVio = null;
            pdd = null;
            calibration = null;
            fileName = String.Empty;
            units = new Dictionary<int, TalsaVio.TalsaVio.UNIT>();
        }
        TalsaVio.TalsaVio talsaVio;
        /// <summary>
        /// Maps channel number to its displayed unit: channel 0 is temperature, channel 1 is
        /// humidity or pressure, and pressure-only devices have no channel 0.
        /// </summary>
        private Dictionary<int, TalsaVio.TalsaVio.UNIT> units;
        PressureDiskDevice pdd;
        /// <summary>
        /// Currently selected calibration; null when nothing is selected, when a node without a
        /// calibration is selected, or after a delete.
        /// </summary>
        TalsaVio.TalsaVio.Calibration calibration;
        string fileName = String.Empty;

        public Corrections()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// pdd must be non-null because its serial and E2Calibration are read without checks. Call
        /// it once per instance: units is never cleared and Dictionary.Add throws on a repeated
        /// key, and each call subscribes AfterSelect again.
        /// </summary>
        public void Set(TalsaVio.TalsaVio talsaVio, string fileName, PressureDiskDevice pdd, TalsaVio.TalsaVio.Calibration calibration = null)
        {
            this.talsaVio = talsaVio;
            this.fileName = fileName;
            this.pdd = pdd;
            this.calibration = calibration;
            ucTalsaVioViewer1.AfterSelect += UcTalsaVioViewer1_AfterSelect;
            // Example: an RHTEMP80 serial yields {0: °C, 1: %RH}, a PRESSUREDISKV serial yields
            // only {1: Pascal}, and UNKNOWN or any other type gets temperature plus pressure, as
            // PIRANI does.
            switch (pdd.TypeFromSerial(pdd.serial))
            {
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP80:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP125:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP80XL:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP125XL:
                    units.Add(0, new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00"));
                    units.Add(1, new TalsaVio.TalsaVio.UNIT("%RH", "Humidity", "##0.0"));
                    break;

                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISK05:
                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV:
                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV05:
                    units.Add(1, new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "#0.0000"));
                    break;

                case PressureDiskDevice.VelvirexDeviceType.PIRANI:
                    units.Add(0, new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00"));
                    units.Add(1, new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "##0.000"));
                    break;

                case PressureDiskDevice.VelvirexDeviceType.UNKNOWN:
                default:
                    units.Add(0, new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00"));
                    units.Add(1, new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "##0.000"));
                    break;
            }
            // The viewer receives the serial as text and the calibration time as ticks, along with
            // the caller's optional calibration.
            ucTalsaVioViewer1.Set(talsaVio, units, fileName, pdd.serial.ToString(), pdd.E2Calibration.Ticks, calibration);
        }

        /// <summary>
        /// The Tag of the selected node decides whether a calibration is being edited.
        /// </summary>
        private void UcTalsaVioViewer1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            calibration = null;
            if (e != null && e.Node != null && e.Node.Tag != null && e.Node.Tag is TalsaVio.TalsaVio.Calibration) calibration = (TalsaVio.TalsaVio.Calibration)e.Node.Tag;
            // This chained assignment enables Delete and shows the editor exactly when a
            // calibration is selected.
            bDelete.Enabled = ucLinearization1.Visible = !(calibration == null);
            if (calibration != null)
            {
                // The editor gets the selected calibration's Linearizations together with the unit
                // map built in Set.
                ucLinearization1.Set(calibration.Linearizations, units);
                ucLinearization1.Visible = true;
            }
        }

        public TalsaVio.TalsaVio.Calibration GetSelectedCalibration()
        {
            return calibration;
        }

        /// <summary>
        /// Builds a calibration stamped with the device serial and E2Calibration time, with one
        /// empty linearization per channel of the device type. It then appends the calibration to
        /// the container and rebuilds the viewer with the new entry passed in.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            TalsaVio.TalsaVio.Calibration newCorrection = new TalsaVio.TalsaVio.Calibration();
            newCorrection.Serial = pdd.serial.ToString();
            newCorrection.Calibrated = pdd.E2Calibration;
            newCorrection.Linearizations = new List<TalsaVio.TalsaVio.Linearization>();
            TalsaVio.TalsaVio.Linearization newLinearization = null;

            // The channel numbers here match the keys Set puts in units. For example,
            // PRESSUREDISK05 gets a single channel-1 Pascal entry.
            switch (pdd.TypeFromSerial(pdd.serial))
            {
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP80:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP125:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP80XL:
                case PressureDiskDevice.VelvirexDeviceType.RHTEMP125XL:
                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 0;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00");
                    newCorrection.Linearizations.Add(newLinearization);

                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 1;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("%RH", "Humidity", "##0.0");
                    newCorrection.Linearizations.Add(newLinearization);
                    break;

                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISK05:
                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV:
                case PressureDiskDevice.VelvirexDeviceType.PRESSUREDISKV05:
                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 1;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "#0.0000");
                    newCorrection.Linearizations.Add(newLinearization);
                    break;

                case PressureDiskDevice.VelvirexDeviceType.PIRANI:
                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 0;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00");
                    newCorrection.Linearizations.Add(newLinearization);

                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 1;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "##0.000");
                    newCorrection.Linearizations.Add(newLinearization);
                    break;

                case PressureDiskDevice.VelvirexDeviceType.UNKNOWN:
                default:
                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 0;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "##0.00");
                    newCorrection.Linearizations.Add(newLinearization);

                    newLinearization = new TalsaVio.TalsaVio.Linearization();
                    newLinearization.Channel = 1;
                    newLinearization.Unit = new TalsaVio.TalsaVio.UNIT("Pascal", "Pressure", "#0.0000");
                    newCorrection.Linearizations.Add(newLinearization);
                    break;
            }

            talsaVio.Calibrations.Add(newCorrection);
            ucTalsaVioViewer1.Set(talsaVio, units, fileName, pdd.serial.ToString(), pdd.E2Calibration.Ticks, newCorrection);
        }

        /// <summary>
        /// The removal is in memory only, but the TalsaVio passed to Set keeps it even if the
        /// dialog is cancelled.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            // A click with no selection does nothing. After the removal the selection is cleared
            // and the viewer is rebuilt without the deleted entry.
            if (calibration != null)
            {
                talsaVio.Calibrations.Remove(calibration);
                calibration = null;
                ucTalsaVioViewer1.Set(talsaVio, units, fileName, pdd.serial.ToString(), pdd.E2Calibration.Ticks, calibration);
            }
        }

        /// <summary>
        /// Writes the whole container to the file given to Set, including entries added or deleted
        /// in this dialog. The button's DialogResult then closes the dialog.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            talsaVio.Save(fileName);
        }
    }
}
