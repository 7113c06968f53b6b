/*
 * Fits a pressure model for a pressure disk from raw readings taken at several temperatures
 * against reference pressures, reports how well it fits, and checks how precisely counts convert
 * to temperature. bPCalibrate_Click builds samples from either the humidity-disk process log or
 * the rows bound to the grid. It fits a quadratic in the reading for each temperature, then fits
 * each of those coefficients as a polynomial in absolute temperature. It writes the A, B and C
 * coefficients into the text boxes, copies a text report to the clipboard and calls
 * CalcPressureTollerance to colour each grid cell by how far the model misses its reference. The
 * fields sample, report, cellColor, PDC and TBCC are state shared between these handlers and
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PressureDisk
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Colours each reading cell of the pressure grid by the deviation between the model
        /// pressure (from the coefficient text boxes, at the row's temperature and the cell's
        /// reading) and the reference pressure at the top of that column. Results go into
        /// cellColor, indexed [row][column].
        /// </summary>
        private void CalcPressureTollerance()
        {
            // All colours are reset to white before any parsing, so returning early on an
            // unparsable coefficient still leaves a freshly sized, fully white colour table.
            cellColor = new Color[dgvPressureVsTemperature.RowCount][];
            for (int i = 0; i < dgvPressureVsTemperature.RowCount; i++)
            {
                cellColor[i] = new Color[dgvPressureVsTemperature.ColumnCount];
                for (int j = 0; j < dgvPressureVsTemperature.ColumnCount; j++) cellColor[i][j] = Color.White;
            }
            // Coefficient layout: four A terms, three B terms and two C terms. This matches the
            // cubic, quadratic and linear fits that bPCalibrate_Click writes into these boxes.
            double[][] coeff = new double[3][]; coeff[0] = new double[4]; coeff[1] = new double[3]; coeff[2] = new double[2];
            if (!double.TryParse(tbA0.Text, out coeff[0][0])) return;
            if (!double.TryParse(tbA1.Text, out coeff[0][1])) return;
            if (!double.TryParse(tbA2.Text, out coeff[0][2])) return;
            if (!double.TryParse(tbA3.Text, out coeff[0][3])) return;
            if (!double.TryParse(tbB0.Text, out coeff[1][0])) return;
            if (!double.TryParse(tbB1.Text, out coeff[1][1])) return;
            if (!double.TryParse(tbB2.Text, out coeff[1][2])) return;
            if (!double.TryParse(tbC0.Text, out coeff[2][0])) return;
            if (!double.TryParse(tbC1.Text, out coeff[2][1])) return;

            // HS maps a deviation of one tolerance to 255 colour steps. If PRESSURE_TOLLERANCE
            // were 2, HS would be 127.5, and a deviation 1 past the band edge would give F = 127.
            double HS = (((float)0xff) / PRESSURE_TOLLERANCE);
            for (int i = 0; i < dgvPressureVsTemperature.RowCount; i++)
            {
                // Column 0 holds the row temperature in Celsius; it is converted to Kelvin before
                // the model is evaluated.
                if (dgvPressureVsTemperature.Rows[i].Cells[0].Value == null) continue;
                double C = double.NaN;
                if (!double.TryParse(dgvPressureVsTemperature.Rows[i].Cells[0].Value.ToString(), out C)) C = double.NaN;
                for (int j = 0; j < dgvPressureVsTemperature.Rows[i].Cells.Count; j++)
                {
                    // Row 0 holds the reference pressure for each column and column 0 holds
                    // temperatures, so neither is coloured.
                    if (i == 0 || j == 0) continue;
                    double H = double.NaN;
                    if (!double.TryParse(dgvPressureVsTemperature.Rows[0].Cells[j].Value.ToString(), out H)) H = double.NaN;
                    double P = double.NaN;
                    if (dgvPressureVsTemperature.Rows[i].Cells[j].Value != null)
                        if (!double.TryParse(dgvPressureVsTemperature.Rows[i].Cells[j].Value.ToString(), out P)) P = double.NaN;
                    // A cell with a missing or non-numeric temperature, reference or reading stays
                    // white.
                    if (double.IsNaN(C) || double.IsNaN(H) || double.IsNaN(P)) continue;
                    double Pc = calculatePressure(coeff, C + 273.15, P);    // calculated pressure
                    double D = Math.Abs(Pc - H);                            // deviation
                    double F;
                    if (D > PRESSURE_TOLLERANCE)
                    {                                                       // red
                        // Beyond twice the tolerance the cell is solid red. Between one and two
                        // tolerances it fades from white to red: with tolerance 2 and D = 3, F =
                        // 127, giving (255,128,128).
                        if (D > (PRESSURE_TOLLERANCE * 2))
                            cellColor[i][j] = Color.FromArgb(0xff, 0, 0);
                        else
                        {
                            F = ((D - PRESSURE_TOLLERANCE) * HS);
                            if (F > 0xff) F = 0xff;
                            cellColor[i][j] = Color.FromArgb(0xff, 0xff - (byte)F, 0xff - (byte)F);
                        }
                    }
                    else
                    {                                                       // green
                        // Inside the tolerance the cell fades from white at D = tolerance to pure
                        // green (0,255,0) at D = 0.
                        F = ((PRESSURE_TOLLERANCE - D) * HS);
                        if (F > 0xff) F = 0xff;
                        cellColor[i][j] = Color.FromArgb(0xff - (byte)F, 0xff, 0xff - (byte)F);
                    }
                }
            }
            // Invalidate makes the grid repaint after the whole table is filled.
            dgvPressureVsTemperature.Invalidate();
        }

        /// <summary>
        /// Rewrites a model written in the shifted variable u = x + K into plain x, in place.
        /// Expanding a + b·u + c·u² gives new A = A + K·B + K²·C and new B = B + 2K·C; C is
        /// unchanged. Example: A=[1], B=[2], C=[3], K=-10 gives A0 = 1 - 20 + 300 = 281 and B0 = 2
        /// - 60 = -58, that is 3x² - 58x + 281. A needs at least 4 entries and B at least 3, and B
        /// must not be longer than 4 or C longer than 3.
        /// </summary>
        public static void FixCoefficients(double[] A, double[] B, double[] C, double K)
        {
            double[] B1, A1;
            A1 = new double[4]; Array.Copy(A, A1, 4);
            for (int i = 0; i < B.Length; i++) A1[i] += K * B[i];
            for (int i = 0; i < C.Length; i++) A1[i] += K * K * C[i];
            B1 = new double[3]; Array.Copy(B, B1, 3);
            for (int i = 0; i < C.Length; i++) B1[i] += 2 * K * C[i];
            // Results are built in copies first, because the B1 step must still read the original
            // C and the A1 step the original B.
            A1.CopyTo(A, 0);
            B1.CopyTo(B, 0);
        }
        /// <summary>
        /// Evaluates each coefficient row at temperature t, then uses those values, lowest order
        /// first, as the coefficients of a polynomial in the reading c.
        /// </summary>
        private double _calculatePressure(double[][] coeffs, double t, double c)
        {
            double[] c0 = new double[coeffs.GetLength(0)];
            for (int i = 0; i < c0.Length; i++) c0[i] = Numerics.Polynomial.EvalPoly(coeffs[i], t);
            return Numerics.Polynomial.EvalPoly(c0, c);
        }
        /// <summary>
        /// Reports the fit for one humidity-disk group t, using the 4×N sample layout built in
        /// bPCalibrate_Click: row 3 is the group, row 1 the temperature, row 2 the x value and row
        /// 0 the y value.
        /// </summary>
        private void _reportSingleTemperature(int t, double[] coeffs)
        {
            double maxT = double.NaN, minT = double.NaN;
            int c = 0;
            for (int j = 0; j < sample.GetLength(1); j++)
            {
                if (sample[3, j] == t)
                {
                    // Both bounds start as NaN. A comparison with NaN is false, so the negated
                    // test is true and the first matching sample seeds both bounds.
                    if (!(maxT > sample[1, j])) maxT = sample[1, j];
                    if (!(minT < sample[1, j])) minT = sample[1, j];
                    c++;
                }
            }
            report.Append("Temperature: " + minT + " - " + maxT + "\n");
            // A first pass counts the group's samples so the arrays can be sized exactly, and this
            // second pass fills them in the same order.
            double[] x = new double[c]; double[] y = new double[c];
            c = 0;
            for (int j = 0; j < sample.GetLength(1); j++)
            {
                if (sample[3, j] == t)
                {
                    x[c] = sample[2, j];
                    y[c] = sample[0, j];
                    c++;
                }
            }
            _reportPolyFit(coeffs, x, y);
        }
        /// <summary>
        /// Appends the polynomial as "c0 x^0 + c1 x^1 ..." and then the largest absolute difference
        /// between the polynomial and Y over the points.
        /// </summary>
        private void _reportPolyFit(double[] coeffs, double[] X, double[] Y)
        {
            for (int i = 0; i < coeffs.Length; i++)
            {
                if (i != 0) report.Append(" + ");
                report.Append(coeffs[i]); report.Append(" x^"); report.Append(i);
            }
            report.Append("\n");
            // With no points the reported maximum error stays 0.
            double maxError = 0.0;
            for (int i = 0; i < X.Length; i++)
            {
                double yy = Numerics.Polynomial.EvalPoly(coeffs, X[i]);
                yy -= Y[i];
                yy = Math.Abs(yy);
                if (yy > maxError) maxError = yy;
            }
            report.Append("Maximum error: "); report.Append(maxError); report.Append("\n");
        }

        /// <summary>
        /// Stores the certificate fields, rebuilds the sample table from one of two sources, runs a
        /// two-stage fit, reports it and publishes the coefficients. The final steps run only if
        /// the chosen branch does not return early.
        /// </summary>
        private void bPCalibrate_Click(object sender, EventArgs e)
        {
            PDC.TemperatureSystem = tbTemperatureSystem.Text;
            PDC.TemperatureReference = tbTemperatureReference.Text;
            PDC.TemperatureSIT = tbTemperatureSIT.Text;
            PDC.PressureSystem = tbPressureSystem.Text;
            PDC.PressureReference = tbPressureReference.Text;
            PDC.PressureSIT = tbPressureSIT.Text;
            PDC.Technician = tbTechnician.Text;
            PDC.CalibrationDate = DateTime.Now;
            bPrintSave.ForeColor = SystemColors.ControlText;
            // PressurePoints and report are replaced before either branch runs, so an early return
            // leaves the certificate with no pressure points.
            PDC.PressurePoints = new List<PressureDiskCertificate.PressurePoint>();
            report = new StringBuilder();
            int A, B;
            double[][] c0 = null;
            double[][] cf = null;
            BindingSource bindingSource1 = (BindingSource)dgvPressureVsTemperature.DataSource;
            double maxError = 0.0;
            if (PDD.isHumyDisk)
            {
                // Humidity-disk layout: one column per logged point, numbered i*B + j. This
                // assumes every ProcessLog.data[i] is as long as data[0]. Row 1 is converted to
                // Kelvin, and row 3 records the group index i used to select samples later.
                sample = new double[4, ProcessLog.data.Length * ProcessLog.data[0].Length];
                A = ProcessLog.data.Length; B = ProcessLog.data[0].Length;
                for (int i = 0; i < ProcessLog.data.Length; i++)
                {
                    for (int j = 0; j < ProcessLog.data[i].Length; j++)
                    {
                        sample[0, i * B + j] = ProcessLog.data[i][j][1].whatAverage;
                        sample[1, i * B + j] = TMS[i * B + j] + 273.15;
                        sample[2, i * B + j] = HCS[i * B + j];
                        sample[3, i * B + j] = i;
                    }
                }

                // Dumps the four sample rows, three decimals each, into the report.
                report.Append("Point H,K,C,G\n");
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < ProcessLog.data.Length * ProcessLog.data[0].Length; j++)
                    {
                        report.Append(sample[i, j].ToString("###0.000"));
                        if (j != ProcessLog.data.Length * ProcessLog.data[0].Length - 1) report.Append(" ");
                    }
                    report.Append("\r\n");
                }
                report.Append("\n");
                c0 = new double[A][];
                for (int i = 0; i < A; i++)
                {
                    // B is reused here to count the samples in group i.
                    B = 0;
                    for (int j = 0; j < sample.GetLength(1); j++)
                    {
                        if (sample[3, j] == i) B++;
                    }
                    double[] x = new double[B], y = new double[B];
                    int l = 0;
                    for (int j = 0; j < sample.GetLength(1); j++)
                    {
                        if (sample[3, j] == i)
                        {
                            x[l] = sample[2, j];
                            y[l] = sample[0, j];
                            l++;
                        }
                    }
                    // Each group gets a quadratic fit of row 0 against row 2.
                    c0[i] = Numerics.Polynomial.PolynomialBestFit(x, y, 2u);
                    _reportSingleTemperature(i, c0[i]);
                }
                // cf is sized from the first group's coefficient count; the K loop writes
                // cf[0..2], so that count must be at least 3.
                cf = new double[c0[0].Length][];
                for (uint K = 0; K <= 2; K++)
                {
                    double[] x = new double[A], y = new double[A];
                    for (int i = 0; i < A; i++)
                    {
                        int c4 = 0;
                        double acc = 0.0;
                        for (int j = 0; j < sample.GetLength(1); j++)
                            if (sample[3, j] == i)
                            {
                                acc += sample[1, j];
                                c4++;
                            }
                        // x is the group's mean temperature in Kelvin. A group with no samples
                        // divides by zero and gives NaN.
                        x[i] = acc / c4;
                        y[i] = c0[i][K];
                    }
                    // Degree 2-K: the constant term varies quadratically with temperature, the
                    // linear term linearly and the quadratic term is a constant.
                    cf[K] = Numerics.Polynomial.PolynomialBestFit(x, y, 2u - K);
                    report.Append("\nPolynomial for coefficient "); report.Append(K); report.Append(":\n");
                    _reportPolyFit(cf[K], x, y);
                }
                report.Append("\nFinal result: ");
                maxError = 0;
                // Checks the combined model against every sample at its own absolute temperature
                // rather than the group mean.
                for (int i = 0; i < sample.GetLength(1); i++)
                {
                    double E = sample[0, i];
                    double R = _calculatePressure(cf, sample[1, i], sample[2, i]);
                    double ee = Math.Abs(E - R);
                    if (ee > maxError) maxError = ee;
                }
                report.Append(maxError);
                report.Append("\n");

                report.Append("\n\n\n");
            }
            else
            {
                // Counts usable rows (those with a temperature) and the pressure columns they all
                // share.
                int rows = 0, columns = 6;
                for (int x = 0; x < bindingSource1.List.Count; x++)
                {
                    MatrixRow mr = (MatrixRow)bindingSource1.List[x];
                    int measures = 0;
                    if (!double.IsNaN(mr.Temperature))
                    {
                        rows++;
                        if (!double.IsNaN(mr.Pressure0))
                        {
                            measures++;
                            if (!double.IsNaN(mr.Pressure1))
                            {
                                measures++;
                                if (!double.IsNaN(mr.Pressure2))
                                {
                                    measures++;
                                    if (!double.IsNaN(mr.Pressure3))
                                    {
                                        measures++;
                                        if (!double.IsNaN(mr.Pressure4))
                                        {
                                            measures++;
                                            if (!double.IsNaN(mr.Pressure5)) measures++;
                                        }
                                    }
                                }
                            }
                        }
                        // Pressures count only as an unbroken run from Pressure0, and columns
                        // becomes the shortest run. Example: rows with 6, 4 and 5 leading
                        // pressures give columns = 4.
                        if (measures < columns) columns = measures;
                    }
                }
                // At least 5 rows (the reference row plus four temperatures, for the cubic fit of
                // coefficient 0) and 3 pressure columns are needed for the fits below. Otherwise
                // nothing is changed apart from the certificate fields set above.
                if ((rows < 5) || (columns < 3)) return;

                // Layout: column 0 is the temperature in Kelvin and columns 1..columns hold
                // pressures. Row 0 gives the reference pressures and later rows give readings; avp
                // holds the matching average from each cell's Tag.
                sample = new double[rows, columns + 1];
                double[,] avp = new double[rows, columns + 1];
                rows = 0;
                for (int x = 0; x < bindingSource1.List.Count; x++)
                {
                    MatrixRow mr = (MatrixRow)bindingSource1.List[x];
                    if (!double.IsNaN(mr.Temperature))
                    {
                        sample[rows, 0] = mr.Temperature + 273.15;
                        if (!double.IsNaN(mr.Pressure0))
                        {
                            sample[rows, 1] = mr.Pressure0;
                            // Grid row x is read at the same index as binding-list item x. Cells
                            // without a Tag leave avp at 0.
                            if (dgvPressureVsTemperature.Rows[x].Cells[1].Tag != null) avp[rows, 1] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[1].Tag).AvgP;
                            if (!double.IsNaN(mr.Pressure1))
                            {
                                sample[rows, 2] = mr.Pressure1;
                                if (dgvPressureVsTemperature.Rows[x].Cells[2].Tag != null) avp[rows, 2] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[2].Tag).AvgP;
                                if (!double.IsNaN(mr.Pressure2))
                                {
                                    sample[rows, 3] = mr.Pressure2;
                                    if (dgvPressureVsTemperature.Rows[x].Cells[3].Tag != null) avp[rows, 3] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[3].Tag).AvgP;
                                    // The columns guards keep rows that have more pressures than
                                    // the shortest run from writing past the array width.
                                    if (columns > 3 && !double.IsNaN(mr.Pressure3))
                                    {
                                        sample[rows, 4] = mr.Pressure3;
                                        if (dgvPressureVsTemperature.Rows[x].Cells[4].Tag != null) avp[rows, 4] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[4].Tag).AvgP;
                                        if (columns > 4 && !double.IsNaN(mr.Pressure4))
                                        {
                                            sample[rows, 5] = mr.Pressure4;
                                            if (dgvPressureVsTemperature.Rows[x].Cells[5].Tag != null) avp[rows, 5] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[5].Tag).AvgP;
                                            if (columns > 5 && !double.IsNaN(mr.Pressure5))
                                            {
                                                sample[rows, 6] = mr.Pressure5;
                                                if (dgvPressureVsTemperature.Rows[x].Cells[6].Tag != null) avp[rows, 6] = ((PressureDiskStat)dgvPressureVsTemperature.Rows[x].Cells[6].Tag).AvgP;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // rows advances only for rows with a temperature, so sample has no gaps
                        // even when the list does.
                        rows++;
                    }
                }
                // One certificate point per reading: Celsius temperature, column reference
                // pressure, reading truncated to ushort, and average.
                for (int i = 1; i < sample.GetLength(0); i++)
                    for (int j = 1; j < sample.GetLength(1); j++)
                        PDC.PressurePoints.Add(new PressureDiskCertificate.PressurePoint(sample[i, 0] - 273.15, sample[0, j], (ushort)sample[i, j], avp[i, j]));
                // A is the number of temperature rows below the reference row; B is the number of
                // pressure points per row.
                A = sample.GetLength(0) - 1; B = sample.GetLength(1) - 1;

                // Calibrating for single temperatures
                double tMean = 0.0; int count = 0;
                // tMean is the mean raw reading over every temperature row and pressure column,
                // used to centre the readings for the per-temperature fits.
                for (int i = 1; i < sample.GetLength(0); i++)
                    for (int j = 1; j < sample.GetLength(1); j++)
                    {
                        tMean += sample[i, j]; count++;
                    }
                tMean /= count;
                report.Append("Calibrating for single temperatures\r\n");
                c0 = new double[A][];
                for (int i = 0; i < A; i++)
                {
                    double[] x = new double[B], y = new double[B];
                    for (int j = 0; j < B; j++)
                    {
                        // Reference pressure is fitted as a quadratic in the centred reading.
                        x[j] = sample[1 + i, 1 + j] - tMean;
                        y[j] = sample[0, 1 + j];
                    }
                    c0[i] = Numerics.Polynomial.PolynomialBestFit(x, y, 2u);
                    reportSingleTemperature(i, c0[i]);
                }

                cf = new double[c0[0].Length][];
                for (uint K = 0; K <= 2; K++)
                {
                    double[] x = new double[A], y = new double[A];
                    for (int i = 0; i < A; i++)
                    {
                        x[i] = sample[i + 1, 0];
                        y[i] = c0[i][K];
                    }
                    // Degree 3-K gives cubic, quadratic and linear fits in temperature. This is
                    // why at least four temperature rows and three pressure columns are required
                    // above.
                    cf[K] = Numerics.Polynomial.PolynomialBestFit(x, y, 3u - K);
                    report.Append("\nPolynomial for coefficient "); report.Append(K); report.Append(":\n");
                    reportPolyFit(cf[K], x, y);
                }
                // The fits used readings centred by tMean. Shifting by -tMean turns A and B into
                // coefficients for raw readings, which the error check and the text boxes use.
                FixCoefficients(cf[0], cf[1], cf[2], -tMean);
                report.Append("\nFinal result: ");

                maxError = 0;
                for (int i = 0; i < A; i++)
                {
                    for (int j = 0; j < B; j++)
                    {
                        double E = sample[0, j + 1];
                        // The model is evaluated with the raw reading, after FixCoefficients has
                        // been applied.
                        double R = calculatePressure(cf, sample[i + 1, 0], sample[i + 1, j + 1]);
                        double ee = Math.Abs(E - R);
                        if (ee > maxError) maxError = ee;
                    }
                }
                report.Append(maxError); report.Append("\n\n\n");
            }

            // Publishes the coefficients. Any term a fit did not produce is shown as "0", and
            // CalcPressureTollerance later parses these boxes.
            if (cf.Length > 0)
            {
                if (cf[0].Length > 0) tbA0.Text = cf[0][0].ToString(); else tbA0.Text = "0";
                if (cf[0].Length > 1) tbA1.Text = cf[0][1].ToString(); else tbA1.Text = "0";
                if (cf[0].Length > 2) tbA2.Text = cf[0][2].ToString(); else tbA2.Text = "0";
                if (cf[0].Length > 3) tbA3.Text = cf[0][3].ToString(); else tbA3.Text = "0";
            }
            else { tbA0.Text = "0"; tbA1.Text = "0"; tbA2.Text = "0"; tbA3.Text = "0"; }
            if (cf.Length > 1)
            {
                if (cf[1].Length > 0) tbB0.Text = cf[1][0].ToString(); else tbB0.Text = "0";
                if (cf[1].Length > 1) tbB1.Text = cf[1][1].ToString(); else tbB1.Text = "0";
                if (cf[1].Length > 2) tbB2.Text = cf[1][2].ToString(); else tbB2.Text = "0";
            }
            else { tbB0.Text = "0"; tbB1.Text = "0"; tbB2.Text = "0"; }
            if (cf.Length > 2)
            {
                if (cf[2].Length > 0) tbC0.Text = cf[2][0].ToString(); else tbC0.Text = "0";
                if (cf[2].Length > 1) tbC1.Text = cf[2][1].ToString(); else tbC1.Text = "0";
            }
            else { tbC0.Text = "0"; tbC1.Text = "0"; }
            // For a humidity disk the parallel and comparison resistor boxes are set to 0.
            if (PDD.isHumyDisk)
            {
                tbPR.Text = "0";
                tbCR.Text = "0";
            }
            // CalcPressureTollerance must run after the boxes are filled, because it re-parses
            // them to recolour the grid.
            Clipboard.SetText(report.ToString());
            CalcPressureTollerance();
            savexmlc = true;
        }
        /// <summary>
        /// Writes the current device reading into the single selected cell, provided it is not in
        /// the reference row or the temperature column, then moves the cursor so repeated clicks
        /// fill a row left to right.
        /// </summary>
        private void bPRead_Click(object sender, EventArgs e)
        {
            PressureDiskRead pr = PDD.getCurrentRead();
            if (dgvPressureVsTemperature.SelectedCells.Count == 1)
                if ((dgvPressureVsTemperature.CurrentCell.ColumnIndex > 0) && (dgvPressureVsTemperature.CurrentCell.RowIndex > 0))
                {
                    dgvPressureVsTemperature.SelectedCells[0].Value = pr.value[1];
                    // After the last column the cursor wraps to column 1 of the next row, but
                    // never onto the grid's final row. Otherwise it stays put.
                    if (dgvPressureVsTemperature.CurrentCell.ColumnIndex < dgvPressureVsTemperature.ColumnCount - 1)
                        dgvPressureVsTemperature.CurrentCell = dgvPressureVsTemperature.Rows[dgvPressureVsTemperature.CurrentCell.RowIndex].Cells[dgvPressureVsTemperature.CurrentCell.ColumnIndex + 1];
                    else
                        if (dgvPressureVsTemperature.CurrentCell.RowIndex < dgvPressureVsTemperature.RowCount - 2)
                        {
                            dgvPressureVsTemperature.CurrentCell = dgvPressureVsTemperature.Rows[dgvPressureVsTemperature.CurrentCell.RowIndex + 1].Cells[1];
                        }
                }
        }

        /// <summary>
        /// Loads fixed default coefficients. Both ToString here and TryParse in CalcPrecision use
        /// the current culture, so the text parses back.
        /// </summary>
        private void bTemperatureNTCDefault_Click(object sender, EventArgs e)
        {
            tbA.Text = 3.3539908e-03.ToString();
            tbB.Text = 2.5788772e-04.ToString();
            tbC.Text = 2.5364809e-06.ToString();
            tbD.Text = 5.3216393e-08.ToString();
            // The resistor defaults depend on whether every bit of FLOAT_COUNT is set in the
            // model. tbSR is left unchanged by this handler.
            if ((PDD.model & PressureDiskDevice.FLOAT_COUNT) == PressureDiskDevice.FLOAT_COUNT)
            {
                tbPR.Text = 1.12.ToString();
                tbCR.Text = 0.44.ToString();
            }
            else
            {
                tbPR.Text = 0.2.ToString();
                tbCR.Text = 0.2.ToString();
            }
        }

        /// <summary>
        /// Loads a fixed alternative set of coefficients and resistor values, and also sets tbSR to
        /// "3".
        /// </summary>
        private void bTemperaturePT10KDefault_Click(object sender, EventArgs e)
        {
            tbA.Text = (-363.8902).ToString();
            tbB.Text = 894.7498.ToString();
            tbC.Text = (-900.3556).ToString();
            tbD.Text = 694.1315.ToString();
            tbPR.Text = 0.0.ToString();
            tbCR.Text = (-194.2253).ToString();
            tbSR.Text = "3";
        }
        /// <summary>
        /// For up to ten points, converts the counts in tbCCk to temperature with the entered
        /// coefficients and shows the deviation from the reference in tbTRk. It then shows the
        /// spread of those deviations in tbTRCM_m, using a 0.2 limit for the colours.
        /// </summary>
        private void CalcPrecision()
        {
            tbTRC1.Text = ""; tbTRC1.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC2.Text = ""; tbTRC2.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC3.Text = ""; tbTRC3.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC4.Text = ""; tbTRC4.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC5.Text = ""; tbTRC5.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC6.Text = ""; tbTRC6.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC7.Text = ""; tbTRC7.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC8.Text = ""; tbTRC8.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC9.Text = ""; tbTRC9.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRC10.Text = ""; tbTRC10.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbTRCM_m.Text = ""; tbTRCM_m.BackColor = Color.FromKnownColor(KnownColor.Control);
            // A temporary device with the current model holds the typed coefficients. If any of
            // the six fails to parse, the method returns with all result boxes cleared.
            PressureDiskDevice pd = new PressureDiskDevice(PDD.model);
            if (!float.TryParse(tbA.Text, out pd.ntcA)) return;
            if (!float.TryParse(tbB.Text, out pd.ntcB)) return;
            if (!float.TryParse(tbC.Text, out pd.ntcC)) return;
            if (!float.TryParse(tbD.Text, out pd.ntcD)) return;
            if (!float.TryParse(tbPR.Text, out pd.parallelResistor)) return;
            if (!float.TryParse(tbCR.Text, out pd.comparisonResistor)) return;
            // NaN marks an empty or unparsable entry, so that point is skipped below.
            double[] c = new double[10];
            for (int i = 0; i < c.Length; i++) c[i] = double.NaN;
            {
                float f;
                if (float.TryParse(tbCC0.Text, out f)) c[0] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC1.Text, out f)) c[1] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC2.Text, out f)) c[2] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC3.Text, out f)) c[3] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC4.Text, out f)) c[4] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC5.Text, out f)) c[5] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC6.Text, out f)) c[6] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC7.Text, out f)) c[7] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC8.Text, out f)) c[8] = pd.countsToCelsius(f);
                if (float.TryParse(tbCC9.Text, out f)) c[9] = pd.countsToCelsius(f);
            }
            double[] tr = new double[10];
            for (int i = 0; i < tr.Length; i++) tr[i] = double.NaN;
            {
                double f;
                if (double.TryParse(tbTR0.Text, out f)) tr[0] = f;
                if (double.TryParse(tbTR1.Text, out f)) tr[1] = f;
                if (double.TryParse(tbTR2.Text, out f)) tr[2] = f;
                if (double.TryParse(tbTR3.Text, out f)) tr[3] = f;
                if (double.TryParse(tbTR4.Text, out f)) tr[4] = f;
                if (double.TryParse(tbTR5.Text, out f)) tr[5] = f;
                if (double.TryParse(tbTR6.Text, out f)) tr[6] = f;
                if (double.TryParse(tbTR7.Text, out f)) tr[7] = f;
                if (double.TryParse(tbTR8.Text, out f)) tr[8] = f;
                if (double.TryParse(tbTR9.Text, out f)) tr[9] = f;
            }
            // The sentinels stay unchanged only when no point has both values, which is how the
            // spread box stays empty.
            double maxDev = double.MinValue;
            double minDev = double.MaxValue;
            double dev;
            // Point k is shown in tbTRC(k+1). Example: a converted 25.31 against a reference 25.00
            // shows 0.31 in salmon, since it is over 0.2.
            if (!double.IsNaN(c[0]) && !double.IsNaN(tr[0]))
            {
                dev = c[0] - tr[0];
                tbTRC1.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC1.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC1.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[1]) && !double.IsNaN(tr[1]))
            {
                dev = c[1] - tr[1];
                tbTRC2.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC2.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC2.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[2]) && !double.IsNaN(tr[2]))
            {
                dev = c[2] - tr[2];
                tbTRC3.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC3.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC3.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[3]) && !double.IsNaN(tr[3]))
            {
                dev = c[3] - tr[3];
                tbTRC4.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC4.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC4.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[4]) && !double.IsNaN(tr[4]))
            {
                dev = c[4] - tr[4];
                tbTRC5.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC5.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC5.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[5]) && !double.IsNaN(tr[5]))
            {
                dev = c[5] - tr[5];
                tbTRC6.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC6.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC6.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[6]) && !double.IsNaN(tr[6]))
            {
                dev = c[6] - tr[6];
                tbTRC7.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC7.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC7.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[7]) && !double.IsNaN(tr[7]))
            {
                dev = c[7] - tr[7];
                tbTRC8.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC8.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC8.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[8]) && !double.IsNaN(tr[8]))
            {
                dev = c[8] - tr[8];
                tbTRC9.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC9.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC9.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            if (!double.IsNaN(c[9]) && !double.IsNaN(tr[9]))
            {
                dev = c[9] - tr[9];
                tbTRC10.Text = dev.ToString("##0.00");
                if (Math.Abs(dev) > 0.2) tbTRC10.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRC10.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (dev < minDev) minDev = dev;
                if (dev > maxDev) maxDev = dev;
            }
            // The spread is the maximum minus the minimum deviation. Deviations of 0.10 and -0.15
            // are each green, but their spread of 0.25 turns salmon.
            if ((maxDev != double.MinValue) && (minDev != double.MaxValue))
            {
                tbTRCM_m.Text = (maxDev - minDev).ToString("##0.00");
                if ((maxDev - minDev) > 0.2) tbTRCM_m.BackColor = Color.FromKnownColor(KnownColor.LightSalmon);
                else tbTRCM_m.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
            }
        }

        /// <summary>
        /// Puts the current counts reading into the box TBCC points at, stamps the matching time
        /// picker with the current time and moves TBCC to the next box. After tbCC9 there is no
        /// next box, so TBCC stays there, no picker is stamped and the next read overwrites tbCC9.
        /// </summary>
        private void bCRead_Click(object sender, EventArgs e)
        {
            PressureDiskRead pr = PDD.getCurrentRead();
            TBCC.Text = pr.value[0].ToString();
            if (TBCC == tbCC0)
            {
                TBCC = tbCC1;
                dtpT0.Value = DateTime.Now;
            }
            else if (TBCC == tbCC1)
            {
                TBCC = tbCC2;
                dtpT1.Value = DateTime.Now;
            }
            else if (TBCC == tbCC2)
            {
                TBCC = tbCC3;
                dtpT2.Value = DateTime.Now;
            }
            else if (TBCC == tbCC3)
            {
                TBCC = tbCC4;
                dtpT3.Value = DateTime.Now;
            }
            else if (TBCC == tbCC4)
            {
                TBCC = tbCC5;
                dtpT4.Value = DateTime.Now;
            }
            else if (TBCC == tbCC5)
            {
                TBCC = tbCC6;
                dtpT5.Value = DateTime.Now;
            }
            else if (TBCC == tbCC6)
            {
                TBCC = tbCC7;
                dtpT6.Value = DateTime.Now;
            }
            else if (TBCC == tbCC7)
            {
                TBCC = tbCC8;
                dtpT7.Value = DateTime.Now;
            }
            else if (TBCC == tbCC8)
            {
                TBCC = tbCC9;
                dtpT8.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Checks the sender against each counts/reference pair, so leaving either box of pair k
        /// makes tbCCk the target of the next counts read.
        /// </summary>
        private void tbCC0_Leave(object sender, EventArgs e)
        {
            if (sender == tbCC0 || sender == tbTR0) TBCC = tbCC0;
            if (sender == tbCC1 || sender == tbTR1) TBCC = tbCC1;
            if (sender == tbCC2 || sender == tbTR2) TBCC = tbCC2;
            if (sender == tbCC3 || sender == tbTR3) TBCC = tbCC3;
            if (sender == tbCC4 || sender == tbTR4) TBCC = tbCC4;
            if (sender == tbCC5 || sender == tbTR5) TBCC = tbCC5;
            if (sender == tbCC6 || sender == tbTR6) TBCC = tbCC6;
            if (sender == tbCC7 || sender == tbTR7) TBCC = tbCC7;
            if (sender == tbCC8 || sender == tbTR8) TBCC = tbCC8;
            if (sender == tbCC9 || sender == tbTR9) TBCC = tbCC9;
        }
    }
}
