/*
 * Event handlers for the Pirani calibration page of the Calibration form. Each handler turns
 * operator-entered rows of reference values and raw counts into a least-squares polynomial fit and
 * writes the fitted values back to the device object PDD. There are three fits: a quartic in
 * log-log space for pressure, corrected by a reference temperature and pressure; a cubic over
 * offset counts for the "Lps" sensor; and a cubic for temperature, which also checks each row's
 * residual. Each "Calib" handler fills the coefficient text boxes, and the matching "Write"
 * handler parses those boxes back. The text boxes are the only state the handlers share, so a
 * Write click uses whatever a Calib click or the operator last left in them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PressureDisk
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Fills the three reference boxes that the pressure fit and both Pirani write handlers
        /// read. The reference pressure count and reference temperature count come from the first
        /// calibration point.
        /// </summary>
        private void retreiveTemperatureParams(CalibrationData CD)
        {
            tbRefPres.Text = CD.Points[0].Count.ToString();
            tbRefTemp.Text = CD.Points[0].TempCount.ToString();
            // Slope of Count against Value between the first and last points, using only those two
            // points. For example, counts 1000 and 3000 at values 0 and 40 give (3000 - 1000) /
            // (40 - 0) = 50.
            tbCoverDeg.Text = ((CD.Points[CD.Points.Count - 1].Count - CD.Points[0].Count) / (CD.Points[CD.Points.Count - 1].Value - CD.Points[0].Value)).ToString();
        }

        /// <summary>
        /// Fits log10(reference pressure) as a quartic in log10(dc). Each raw count is first scaled
        /// by the ratio of the reference temperature count to its point's TempCount. The reference
        /// pressure count is then subtracted, and dc is cover_per_deg divided by that difference.
        /// The fitted pressure for each kept row is shown next to it.
        /// </summary>
        private void bPirCalib_Click(object sender, EventArgs e)
        {
            // Cnt first counts the usable rows so the arrays can be sized exactly, then it is
            // reused as the fill index.
            int Cnt = 0;
            double tmp = 0;
            double tmp2 = 0;

            // A row counts only if both its reference box (tbPRn) and its count box (tbPCntn)
            // parse. A blank or malformed row is skipped, not treated as an error.
            if (double.TryParse(tbPR0.Text, out tmp) && double.TryParse(tbPCnt0.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR1.Text, out tmp) && double.TryParse(tbPCnt1.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR2.Text, out tmp) && double.TryParse(tbPCnt2.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR3.Text, out tmp) && double.TryParse(tbPCnt3.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR4.Text, out tmp) && double.TryParse(tbPCnt4.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR5.Text, out tmp) && double.TryParse(tbPCnt5.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR6.Text, out tmp) && double.TryParse(tbPCnt6.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR7.Text, out tmp) && double.TryParse(tbPCnt7.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR8.Text, out tmp) && double.TryParse(tbPCnt8.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPR9.Text, out tmp) && double.TryParse(tbPCnt9.Text, out tmp2)) Cnt++;

            // Xin holds the raw counts and Yin the reference pressures. Both arrays have one slot
            // per usable row.
            double[] Xin = new double[Cnt];
            double[] Yin = new double[Cnt];

            // The second pass repeats the same tests in the same order, so it fills exactly the
            // number of slots that the first pass counted.
            Cnt = 0;

            // Usable rows are packed in screen order. If row 1 is blank, row 2 lands in slot 1.
            if (double.TryParse(tbPR0.Text, out tmp) && double.TryParse(tbPCnt0.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR1.Text, out tmp) && double.TryParse(tbPCnt1.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR2.Text, out tmp) && double.TryParse(tbPCnt2.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR3.Text, out tmp) && double.TryParse(tbPCnt3.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR4.Text, out tmp) && double.TryParse(tbPCnt4.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR5.Text, out tmp) && double.TryParse(tbPCnt5.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR6.Text, out tmp) && double.TryParse(tbPCnt6.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR7.Text, out tmp) && double.TryParse(tbPCnt7.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR8.Text, out tmp) && double.TryParse(tbPCnt8.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPR9.Text, out tmp) && double.TryParse(tbPCnt9.Text, out tmp2))
            {
                Xin[Cnt] = tmp2;
                Yin[Cnt] = tmp;
                Cnt++;
            }


            // norm scales each count by RefTemp / TempCount, which brings it to the reference
            // temperature count.
            double[] norm = new double[Cnt];
            double RefTemp = 0;
            // If the box does not parse, RefTemp stays 0, and every normalized count becomes 0.
            double.TryParse(tbRefTemp.Text, out RefTemp);

            // This uses the TempCount of PiraniCalibrationData.Points at the same position i as
            // the packed row. For example, count 20000, RefTemp 1000 and TempCount 1010 give 20000
            // * 1000 / 1010 ≈ 19801.98.
            for (int i = 0; i < Cnt; i++) norm[i] = Xin[i] * RefTemp / PiraniCalibrationData.Points[i].TempCount;

            // delta holds the normalized count minus the reference pressure count. It is filled in
            // place, together with Yin, by the compacting loop below.
            double[] delta = new double[Cnt];
            double RefPres = 0;
            // If the box does not parse, RefPres stays 0, and delta is then just the normalized
            // count.
            double.TryParse(tbRefPres.Text, out RefPres);
            int kept = 0;
            for (int i = 0; i < Cnt; i++)
            {
                // A negative difference has no logarithm, so that point is dropped and the
                // points after it move up.
                if (norm[i] - RefPres < 0) continue;
                delta[kept] = norm[i] - RefPres;
                Yin[kept++] = Yin[i];
            }
            // From here on, only the first kept entries of delta and Yin are used. The later slots
            // of delta stay zero, and the later slots of Yin keep stale values.
            Cnt = kept;

            double[] dc = new double[Cnt];
            double cover_per_deg = 0;
            double.TryParse(tbCoverDeg.Text, out cover_per_deg);
            // For example, cover_per_deg 50 and delta 19801.98 - 15000 = 4801.98 give dc ≈
            // 0.010412.
            for (int i = 0; i < Cnt; i++)
                dc[i] = cover_per_deg / delta[i];

            // The fit is done in log10 space on both axes, so Yin must be positive as well.
            // Continuing the example, log10(0.010412) ≈ -1.982.
            double[] logdc = new double[Cnt];
            double[] logYin = new double[Cnt];
            for (int i = 0; i < Cnt; i++)
            {
                logdc[i] = Math.Log10(dc[i]);
                logYin[i] = Math.Log10(Yin[i]);
            }


            double[] result = new double[5];

            // The array allocated on the line above is discarded and replaced by the returned
            // array. The code below reads five coefficients, constant term first.
            result = Numerics.Polynomial.PolynomialBestFit(logdc, logYin, 4);

            // The "##0.000" format rounds each coefficient to three decimals. The write handler
            // parses these boxes, so the device receives the rounded values, not the
            // full-precision result.
            tbP0.Text = result[0].ToString("##0.000");
            tbP1.Text = result[1].ToString("##0.000");
            tbP2.Text = result[2].ToString("##0.000");
            tbP3.Text = result[3].ToString("##0.000");
            tbP4.Text = result[4].ToString("##0.000");

            // Evaluates the fitted quartic at each kept point as result[0] + result[1]·x + … +
            // result[4]·x⁴, with x = logdc[i]. These back-computed values use the full-precision
            // coefficients.
            for (int i = 0; i < Cnt; i++)
            {
                double press = 0;
                for (int j = 0; j <= 4; j++)
                    press += result[j] * Math.Pow(logdc[i], j);

                // The polynomial gives log10 of the pressure, so 10 raised to it returns the
                // pressure in the reference units. For example, a sum of 2 gives 100.
                press = Math.Pow(10, press);
                // The output box is chosen by packed index. When rows have been skipped or
                // dropped, results move up into the earlier boxes.
                switch (i)
                {
                    case 0:
                        tbPC0.Text = press.ToString();
                        break;
                    case 1:
                        tbPC1.Text = press.ToString();
                        break;
                    case 2:
                        tbPC2.Text = press.ToString();
                        break;
                    case 3:
                        tbPC3.Text = press.ToString();
                        break;
                    case 4:
                        tbPC4.Text = press.ToString();
                        break;
                    case 5:
                        tbPC5.Text = press.ToString();
                        break;
                    case 6:
                        tbPC6.Text = press.ToString();
                        break;
                    case 7:
                        tbPC7.Text = press.ToString();
                        break;
                    case 8:
                        tbPC8.Text = press.ToString();
                        break;
                    case 9:
                        tbPC9.Text = press.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the reference values and the five pressure coefficients into
        /// PDD.piraniCalibration, then calls the two device write methods. Nothing is assigned
        /// unless all eight boxes parse as float.
        /// </summary>
        private void bPirWriteCalib_Click(object sender, EventArgs e)
        {

            float RefTemp =0;
            // Each early return leaves piraniCalibration untouched, because every assignment comes
            // after all the parses.
            if (!float.TryParse(tbRefTemp.Text, out RefTemp)) return;

            float RefPres = 0;
            if (!float.TryParse(tbRefPres.Text, out RefPres)) return;

            float cover_per_deg = 0;
            if (!float.TryParse(tbCoverDeg.Text, out cover_per_deg)) return;

            float p0 = 0;
            if (!float.TryParse(tbP0.Text, out p0)) return;

            float p1 = 0;
            if (!float.TryParse(tbP1.Text, out p1)) return;

            float p2 = 0;
            if (!float.TryParse(tbP2.Text, out p2)) return;

            float p3 = 0;
            if (!float.TryParse(tbP3.Text, out p3)) return;

            float p4 = 0;
            if (!float.TryParse(tbP4.Text, out p4)) return;

            // The reference temperature count goes to Ref_20deg and the reference pressure count
            // to Pirani_20deg. bPirTempWriteCalib_Click assigns these same three fields from the
            // same boxes.
            PDD.piraniCalibration.Ref_20deg = RefTemp;
            PDD.piraniCalibration.Pirani_20deg = RefPres ;
            PDD.piraniCalibration.cont_per_deg = cover_per_deg;
            PDD.piraniCalibration.p0 = p0;
            PDD.piraniCalibration.p1 = p1;
            PDD.piraniCalibration.p2 = p2;
            PDD.piraniCalibration.p3 = p3;
            PDD.piraniCalibration.p4 = p4;

            // Both calls come after every field has been set, so each sees the complete set of new
            // values.
            PDD.writeE2ROM();
            PDD.writeCalibration();

        }

        /// <summary>
        /// Fits a cubic that maps a centred, scaled count to the reference value, for up to seven
        /// rows. It then shows the fitted value at each kept row.
        /// </summary>
        private void bLpsCalib_Click(object sender, EventArgs e)
        {
            int Cnt = 0;
            double tmp = 0;
            double tmp2 = 0;

            // The same two-pass pattern as the pressure fit is used here. A row is used only when
            // both its tbLpsRn and tbLpsCntn boxes parse.
            if (double.TryParse(tbLpsR0.Text, out tmp) && double.TryParse(tbLpsCnt0.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR1.Text, out tmp) && double.TryParse(tbLpsCnt1.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR2.Text, out tmp) && double.TryParse(tbLpsCnt2.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR3.Text, out tmp) && double.TryParse(tbLpsCnt3.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR4.Text, out tmp) && double.TryParse(tbLpsCnt4.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR5.Text, out tmp) && double.TryParse(tbLpsCnt5.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbLpsR6.Text, out tmp) && double.TryParse(tbLpsCnt6.Text, out tmp2)) Cnt++;

            // Xin holds the centred, scaled counts and Yin the reference values.
            double[] Xin = new double[Cnt];
            double[] Yin = new double[Cnt];

            Cnt = 0;

            if (double.TryParse(tbLpsR0.Text, out tmp) && double.TryParse(tbLpsCnt0.Text, out tmp2))
            {
                // Subtracting 32768 and dividing by 65536 maps counts 0…65535 onto roughly
                // -0.5…0.5. For example, 49152 becomes (49152 - 32768) / 65536 = 0.25.
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR1.Text, out tmp) && double.TryParse(tbLpsCnt1.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR2.Text, out tmp) && double.TryParse(tbLpsCnt2.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR3.Text, out tmp) && double.TryParse(tbLpsCnt3.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR4.Text, out tmp) && double.TryParse(tbLpsCnt4.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR5.Text, out tmp) && double.TryParse(tbLpsCnt5.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbLpsR6.Text, out tmp) && double.TryParse(tbLpsCnt6.Text, out tmp2))
            {
                Xin[Cnt] = (tmp2 - 32768) / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }

            

            // The two-element array is discarded and replaced by the returned array. The code
            // below reads four coefficients from it.
            double[] result = new double[2];

            // Degree 3 gives four coefficients, constant term first. These are the values the Lps
            // write handler stores.
            result = Numerics.Polynomial.PolynomialBestFit(Xin, Yin, 3);
                     

            // Rounded to three decimals, and bLpsWriteCalib_Click parses these rounded strings.
            tbLps0.Text = result[0].ToString("##0.000");
            tbLps1.Text = result[1].ToString("##0.000");
            tbLps2.Text = result[2].ToString("##0.000");
            tbLps3.Text = result[3].ToString("##0.000");

            // Unlike the pressure fit, the result is used directly, with no logarithm. The fitted
            // value is result[0] + result[1]·x + result[2]·x² + result[3]·x³, with x the scaled
            // count.
            for (int i = 0; i < Cnt; i++)
            {
                double press = 0;
                for (int j = 0; j <= 3; j++)
                    press += result[j] * Math.Pow(Xin[i], j);

                // The output boxes are filled by packed index, so a skipped row shifts the later
                // results up.
                switch (i)
                {
                    case 0:
                        tbLpsC0.Text = press.ToString();
                        break;
                    case 1:
                        tbLpsC1.Text = press.ToString();
                        break;
                    case 2:
                        tbLpsC2.Text = press.ToString();
                        break;
                    case 3:
                        tbLpsC3.Text = press.ToString();
                        break;
                    case 4:
                        tbLpsC4.Text = press.ToString();
                        break;
                    case 5:
                        tbLpsC5.Text = press.ToString();
                        break;
                    case 6:
                        tbLpsC6.Text = press.ToString();
                        break;
                }
            }

        }

        /// <summary>
        /// Stores the four displayed Lps coefficients and then calls the same two device write
        /// methods. If any box fails to parse, nothing is assigned.
        /// </summary>
        private void bLpsWriteCalib_Click(object sender, EventArgs e)
        {
           

            float lps0 = 0;
            // The early returns come before any assignment, so a partial update never happens.
            if (!float.TryParse(tbLps0.Text, out lps0)) return;

            float lps1 = 0;
            if (!float.TryParse(tbLps1.Text, out lps1)) return;

            float lps2 = 0;
            if (!float.TryParse(tbLps2.Text, out lps2)) return;

            float lps3 = 0;
            if (!float.TryParse(tbLps3.Text, out lps3)) return;


            // Only the lps fields change. The Pirani pressure and temperature fields already held
            // in piraniCalibration are kept as they are.
            PDD.piraniCalibration.lps0 = lps0;
            PDD.piraniCalibration.lps1 = lps1;
            PDD.piraniCalibration.lps2 = lps2;
            PDD.piraniCalibration.lps3 = lps3;

            // Same order as the other write handlers: all fields are assigned before the two write
            // calls.
            PDD.writeE2ROM();
            PDD.writeCalibration();

        }

        /// <summary>
        /// Fits the reference temperature as a cubic in count / 65536, for up to ten rows. It then
        /// evaluates the fit per row and shows each residual, coloured against a 0.2 tolerance. It
        /// also shows the spread between the largest and smallest residual.
        /// </summary>
        private void bPirTempCalib_Click(object sender, EventArgs e)
        {
            int Cnt = 0;
            double tmp = 0;
            double tmp2 = 0;

            // A row is usable only when both its reference box (tbPirTRn) and its count box
            // (tbPirTCCn) parse.
            if (double.TryParse(tbPirTR0.Text, out tmp) && double.TryParse(tbPirTCC0.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR1.Text, out tmp) && double.TryParse(tbPirTCC1.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR2.Text, out tmp) && double.TryParse(tbPirTCC2.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR3.Text, out tmp) && double.TryParse(tbPirTCC3.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR4.Text, out tmp) && double.TryParse(tbPirTCC4.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR5.Text, out tmp) && double.TryParse(tbPirTCC5.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR6.Text, out tmp) && double.TryParse(tbPirTCC6.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR7.Text, out tmp) && double.TryParse(tbPirTCC7.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR8.Text, out tmp) && double.TryParse(tbPirTCC8.Text, out tmp2)) Cnt++;
            if (double.TryParse(tbPirTR9.Text, out tmp) && double.TryParse(tbPirTCC9.Text, out tmp2)) Cnt++;

            // Xin holds count / 65536 and Yin the reference temperatures. Both are packed in
            // screen order.
            double[] Xin = new double[Cnt];
            double[] Yin = new double[Cnt];
            


            Cnt = 0;

            if (double.TryParse(tbPirTR0.Text, out tmp) && double.TryParse(tbPirTCC0.Text, out tmp2))
            {
                // For example, a count of 32768 becomes 0.5. Unlike the Lps fit, no offset is
                // subtracted.
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR1.Text, out tmp) && double.TryParse(tbPirTCC1.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR2.Text, out tmp) && double.TryParse(tbPirTCC2.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR3.Text, out tmp) && double.TryParse(tbPirTCC3.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR4.Text, out tmp) && double.TryParse(tbPirTCC4.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR5.Text, out tmp) && double.TryParse(tbPirTCC5.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR6.Text, out tmp) && double.TryParse(tbPirTCC6.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR7.Text, out tmp) && double.TryParse(tbPirTCC7.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR8.Text, out tmp) && double.TryParse(tbPirTCC8.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }
            if (double.TryParse(tbPirTR9.Text, out tmp) && double.TryParse(tbPirTCC9.Text, out tmp2))
            {
                Xin[Cnt] = tmp2 / 65536;
                Yin[Cnt] = tmp;
                Cnt++;
            }

            double[] result = new double[4];

            // The allocated array is replaced by the returned one. Four coefficients are read from
            // it, constant term first.
            result = Numerics.Polynomial.PolynomialBestFit(Xin, Yin, 3);

            // These rounded strings are what bPirTempWriteCalib_Click parses and stores.
            tbPirA0.Text = result[0].ToString("##0.000");
            tbPirA1.Text = result[1].ToString("##0.000");
            tbPirA2.Text = result[2].ToString("##0.000");
            tbPirA3.Text = result[3].ToString("##0.000");

            // The fitted temperature at each packed row is written to tbPirTCn by packed index.
            for (int i = 0; i < Cnt; i++)
            {
                double temp = 0;
                for (int j = 0; j <= 3; j++)
                    temp += result[j] * Math.Pow(Xin[i], j);

                switch (i)
                {
                    case 0:
                        tbPirTC0.Text = temp.ToString();
                        break;
                    case 1:
                        tbPirTC1.Text = temp.ToString();
                        break;
                    case 2:
                        tbPirTC2.Text = temp.ToString();
                        break;
                    case 3:
                        tbPirTC3.Text = temp.ToString();
                        break;
                    case 4:
                        tbPirTC4.Text = temp.ToString();
                        break;
                    case 5:
                        tbPirTC5.Text = temp.ToString();
                        break;
                    case 6:
                        tbPirTC6.Text = temp.ToString();
                        break;
                    case 7:
                        tbPirTC7.Text = temp.ToString();
                        break;
                    case 8:
                        tbPirTC8.Text = temp.ToString();
                        break;
                    case 9:
                        tbPirTC9.Text = temp.ToString();
                        break;
                }
            }

            // Clears every residual box and its colour first, so rows that are not evaluated this
            // time show nothing stale.
            tbPirTRC0.Text = "";
            tbPirTRC0.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC1.Text = "";
            tbPirTRC1.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC2.Text = "";
            tbPirTRC2.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC3.Text = "";
            tbPirTRC3.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC4.Text = "";
            tbPirTRC4.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC5.Text = "";
            tbPirTRC5.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC6.Text = "";
            tbPirTRC6.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC7.Text = "";
            tbPirTRC7.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC8.Text = "";
            tbPirTRC8.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRC9.Text = "";
            tbPirTRC9.BackColor = Color.FromKnownColor(KnownColor.Control);
            tbPirTRCm_M.Text = "";
            tbPirTRCm_M.BackColor = Color.FromKnownColor(KnownColor.Control);

            // This recomputes the fitted temperature per screen row (not per packed slot), using
            // the full-precision coefficients. Each CompT entry starts at 0 and accumulates
            // result[j]·x^j over j = 0…3.
            double[] CompT = new double[10];
            for (int i = 0; i < CompT.Length; i++) CompT[i] = 0;
            float s;
            for (int j = 0; j <= 3; j++)
            {
                // The count is parsed as a float and scaled by 65536d. For a parsed count this
                // matches the x used in the fit.
                if (float.TryParse(tbPirTCC0.Text, out s)) CompT[0] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC1.Text, out s)) CompT[1] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC2.Text, out s)) CompT[2] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC3.Text, out s)) CompT[3] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC4.Text, out s)) CompT[4] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC5.Text, out s)) CompT[5] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC6.Text, out s)) CompT[6] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC7.Text, out s)) CompT[7] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC8.Text, out s)) CompT[8] += result[j] * Math.Pow(s / 65536d, j);
                if (float.TryParse(tbPirTCC9.Text, out s)) CompT[9] += result[j] * Math.Pow(s / 65536d, j);
            }

            // NaN marks a row whose reference temperature did not parse. The residual blocks below
            // skip those rows.
            double[] InT = new double[10];
            for (int i = 0; i < InT.Length; i++) InT[i] = double.NaN;

            // tmp2 is reused here as the parsed reference temperature.
            if (double.TryParse(tbPirTR0.Text, out tmp2)) InT[0] = tmp2;
            if (double.TryParse(tbPirTR1.Text, out tmp2)) InT[1] = tmp2;
            if (double.TryParse(tbPirTR2.Text, out tmp2)) InT[2] = tmp2;
            if (double.TryParse(tbPirTR3.Text, out tmp2)) InT[3] = tmp2;
            if (double.TryParse(tbPirTR4.Text, out tmp2)) InT[4] = tmp2;
            if (double.TryParse(tbPirTR5.Text, out tmp2)) InT[5] = tmp2;
            if (double.TryParse(tbPirTR6.Text, out tmp2)) InT[6] = tmp2;
            if (double.TryParse(tbPirTR7.Text, out tmp2)) InT[7] = tmp2;
            if (double.TryParse(tbPirTR8.Text, out tmp2)) InT[8] = tmp2;
            if (double.TryParse(tbPirTR9.Text, out tmp2)) InT[9] = tmp2;

            double maxV = double.MinValue;
            double minV = double.MaxValue;
            
            // A residual is shown only for rows where both arrays hold a number.
            if (!double.IsNaN(CompT[0]) && !double.IsNaN(InT[0]))
            {
                // Residual = fitted minus reference. For example, fitted 20.15 against reference
                // 20.00 gives 0.15.
                tmp = CompT[0] - InT[0];
                tbPirTRC0.Text = tmp.ToString("##0.00");
                // Anything over 0.2 in absolute value is shown in salmon, otherwise in green. So
                // 0.15 is green and -0.25 is salmon.
                if (Math.Abs(tmp) > 0.2) tbPirTRC0.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC0.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                // The running minimum and maximum feed the overall spread check.
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[1]) && !double.IsNaN(InT[1]))
            {
                tmp = CompT[1] - InT[1];
                tbPirTRC1.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC1.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC1.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[2]) && !double.IsNaN(InT[2]))
            {
                tmp = CompT[2] - InT[2];
                tbPirTRC2.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC2.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC2.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[3]) && !double.IsNaN(InT[3]))
            {
                tmp = CompT[3] - InT[3];
                tbPirTRC3.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC3.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC3.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[4]) && !double.IsNaN(InT[4]))
            {
                tmp = CompT[4] - InT[4];
                tbPirTRC4.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC4.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC4.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[5]) && !double.IsNaN(InT[5]))
            {
                tmp = CompT[5] - InT[5];
                tbPirTRC5.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC5.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC5.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[6]) && !double.IsNaN(InT[6]))
            {
                tmp = CompT[6] - InT[6];
                tbPirTRC6.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC6.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC6.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[7]) && !double.IsNaN(InT[7]))
            {
                tmp = CompT[7] - InT[7];
                tbPirTRC7.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC7.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC7.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[8]) && !double.IsNaN(InT[8]))
            {
                tmp = CompT[8] - InT[8];
                tbPirTRC8.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC8.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC8.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }
            if (!double.IsNaN(CompT[9]) && !double.IsNaN(InT[9]))
            {
                tmp = CompT[9] - InT[9];
                tbPirTRC9.Text = tmp.ToString("##0.00");
                if (Math.Abs(tmp) > 0.2) tbPirTRC9.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRC9.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
                if (tmp < minV) minV = tmp;
                if (tmp > maxV) maxV = tmp;
            }

            // Both sentinels are still untouched only when no row produced a residual. In that
            // case the spread box stays blank.
            if (maxV != double.MinValue && minV != double.MaxValue)
            {
                // The spread is max minus min. For example, residuals -0.08 and 0.15 give 0.23.
                tbPirTRCm_M.Text = (maxV - minV).ToString("##0.00");
                // The spread uses the same 0.2 limit, so 0.23 is salmon even though each residual
                // alone would be green.
                if ((maxV - minV) > 0.2) tbPirTRCm_M.BackColor = Color.FromKnownColor(KnownColor.LightSalmon); else tbPirTRCm_M.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
            }
        }

        /// <summary>
        /// Stores the four temperature coefficients together with the three reference values, then
        /// calls the two device write methods. All seven boxes must parse as float, or nothing is
        /// assigned.
        /// </summary>
        private void bPirTempWriteCalib_Click(object sender, EventArgs e)
        {


            float a0 = 0;
            // Any failed parse returns before any field is assigned.
            if (!float.TryParse(tbPirA0.Text, out a0)) return;

            float a1 = 0;
            if (!float.TryParse(tbPirA1.Text, out a1)) return;

            float a2 = 0;
            if (!float.TryParse(tbPirA2.Text, out a2)) return;

            float a3 = 0;
            if (!float.TryParse(tbPirA3.Text, out a3)) return;

            // The reference boxes are read here too, so this handler also needs the values filled
            // in by retreiveTemperatureParams or typed by the operator.
            float RefTemp = 0;
            if (!float.TryParse(tbRefTemp.Text, out RefTemp)) return;

            float RefPres = 0;
            if (!float.TryParse(tbRefPres.Text, out RefPres)) return;

            float cover_per_deg = 0;
            if (!float.TryParse(tbCoverDeg.Text, out cover_per_deg)) return;


            // Only the a-coefficients and the three reference fields change. The pressure and Lps
            // coefficients already held in piraniCalibration are kept.
            PDD.piraniCalibration.a0 = a0;
            PDD.piraniCalibration.a1 = a1;
            PDD.piraniCalibration.a2 = a2;
            PDD.piraniCalibration.a3 = a3;

            PDD.piraniCalibration.Ref_20deg = RefTemp;
            PDD.piraniCalibration.Pirani_20deg = RefPres;
            PDD.piraniCalibration.cont_per_deg = cover_per_deg;

            // Called after all seven fields are set, in the same order as the other write
            // handlers.
            PDD.writeE2ROM();
            PDD.writeCalibration();
        }

        /// <summary>
        /// Releases the form's component container when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On a finalizer-style call (disposing false), or when there is no container, only the
            // base class cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called last, so the Form's own resources are released in every case.
            base.Dispose(disposing);
        }


    }


}
