/*
 * Shows live previews of the device's temperature and humidity conversions. `Set` loads the
 * coefficients from a `PressureDiskDevice`, and `TADC`/`HADC` push raw ADC readings into the input
 * boxes. Every edit to an ADC or coefficient box raises TextChanged, which reruns
 * `Updatetemperature` or `Updatehumidity`. Each update computes a fixed default result first, then
 * a quadratic calibrated result. A value that fails to parse replaces the dependent labels with
 * the "###.##" placeholder.
 */
using System;
using System.Windows.Forms;

using RalriLix;

namespace PressureDisk.Controls {
	public partial class ucRHTempCalibration : UserControl {

		private PressureDiskDevice pdd;

		public ucRHTempCalibration() {
			InitializeComponent();
		}

		#region users methods
		/// <summary>
		/// Writing the coefficient boxes raises their TextChanged handlers, so both previews
		/// recompute right away with the device's values.
		/// </summary>
		public void Set(PressureDiskDevice pdd) {
			this.pdd = pdd;

			cTemperatureCalibrationEnabled.Checked = pdd.ntcA == 0.0;
			tbTemperatureD.Text = pdd.ntcD.ToString();
			tbTemperatureC.Text = pdd.ntcC.ToString();
			tbTemperatureB.Text = pdd.ntcB.ToString();

			cHumidityCalibrationEnabled.Checked = pdd.parallelResistor == 0.0 && pdd.comparisonResistor == 0.0;
			tbHumidityC0.Text = pdd.C0.ToString();
			tbHumidityB0.Text = pdd.B0.ToString();
			tbHumidityA0.Text = pdd.A0.ToString();
		}
		#endregion

		#region TEMPERATURE
		const string TEMPERATURE_INVALID_VALUE = "###.##";

		/// <summary>
		/// Write-only; setting it changes the text box, whose TextChanged handler recomputes the
		/// temperature preview.
		/// </summary>
		public double TADC { set { tbTemperatureADC.Text = value.ToString(); } }

		/// <summary>
		/// Assigns each label only when it does not already show the placeholder.
		/// </summary>
		private void InvalidateT1() {
			if (!lTemperatureT1.Text.Equals(TEMPERATURE_INVALID_VALUE)) lTemperatureT1.Text = TEMPERATURE_INVALID_VALUE;
			if (!lTemperatureX2.Text.Equals(TEMPERATURE_INVALID_VALUE)) lTemperatureX2.Text = TEMPERATURE_INVALID_VALUE;
			if (!lTemperatureX1.Text.Equals(TEMPERATURE_INVALID_VALUE)) lTemperatureX1.Text = TEMPERATURE_INVALID_VALUE;
		}

		private void InvalidateT2() {
			if (!lTemperatureT2.Text.Equals(TEMPERATURE_INVALID_VALUE)) lTemperatureT2.Text = TEMPERATURE_INVALID_VALUE;
		}

		private void Updatetemperature() {
			// 
			// T1
			// 
			double adc = double.NaN;
			// T2 is built from t1, so an unparsable ADC text blanks both results.
			if (!double.TryParse(tbTemperatureADC.Text, out adc)) {
				InvalidateT1();
				InvalidateT2();
				return;
			}

			// Example: adc 4964.85 gives 4964.85 / 99.297 = 50.0, minus 40 = "10.00".
			double t1 = adc / 99.297 - 40.0;
			lTemperatureX2.Text = lTemperatureX1.Text = lTemperatureT1.Text = t1.ToString("##0.00");

			// 
			// T2
			// 
			double d = double.NaN, c = double.NaN, b = double.NaN;
			if (!double.TryParse(tbTemperatureD.Text, out d)) { InvalidateT2(); return; }
			if (!double.TryParse(tbTemperatureC.Text, out c)) { InvalidateT2(); return; }
			if (!double.TryParse(tbTemperatureB.Text, out b)) { InvalidateT2(); return; }
			// Example: t1 = 10, d = 0.01, c = 1, b = 0.5 gives 1 + 10 + 0.5 = "11.50".
			double t2 = d * t1 * t1 + c * t1 + b;
			lTemperatureT2.Text = t2.ToString("##0.00");
		}

		private void tbTemperatureADC_TextChanged(object sender, EventArgs e) {
			Updatetemperature();
		}
		#endregion

		#region HUMIDITY
		const string HUMIDITY_INVALID_VALUE = "###.##";

		public double HADC { set { tbHumidityADC.Text = value.ToString(); } }

		private void InvalidateH1() {
			if (!lHumidityH1.Text.Equals(HUMIDITY_INVALID_VALUE)) lHumidityH1.Text = HUMIDITY_INVALID_VALUE;
		}

		private void InvalidateH2() {
			if (!lHumidityH2.Text.Equals(HUMIDITY_INVALID_VALUE)) lHumidityH2.Text = HUMIDITY_INVALID_VALUE;
		}

		private void Updatehumidity() {
			// 
			// H1
			// 
			double adc = double.NaN;
			if (!double.TryParse(tbHumidityADC.Text, out adc)) {
				InvalidateH1();
				InvalidateH2();
				return;
			}
			lHumidityX1.Text = lHumidityX2.Text = adc.ToString("##0.0");
			// Example: adc 8192 gives 8192 / 163.84 = "50.0".
			double h1 = adc / 163.84;
			lHumidityH1.Text = h1.ToString("##0.0");

			// 
			// H2
			// 
			double C0 = double.NaN, B0 = double.NaN, A0 = double.NaN;
			if (!double.TryParse(tbHumidityC0.Text, out C0)) { InvalidateH2(); return; }
			if (!double.TryParse(tbHumidityB0.Text, out B0)) { InvalidateH2(); return; }
			if (!double.TryParse(tbHumidityA0.Text, out A0)) { InvalidateH2(); return; }
			// The calibration polynomial takes the raw adc, not h1; with C0 = 0, B0 = 0.01, A0 = 2
			// and adc 8192 it gives "83.92".
			double h2 = C0 * adc * adc + B0 * adc + A0;
			lHumidityH2.Text = h2.ToString("##0.00");

		}

		private void tbHumidityADC_TextChanged(object sender, EventArgs e) {
			Updatehumidity();
		}
		#endregion
	}
}
