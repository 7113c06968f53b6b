using System.Linq;
using Simplex;

namespace Simplex
{
    /// <summary>
    /// Fits a platinum resistor curve. The point holds all six coordinates in the public index
    /// order, and findBestFit returns it in that order.
    /// </summary>
    class RTDFit : SimplexMinimum
    {
        private const double parallelResistorStd = 0.00f;
        private const double comparisonResistorStd = 1.6200000047683716;
        /// <summary>
        /// Start values for the Callendar-Van Dusen A, B and C terms. C only acts below 0 °C.
        /// </summary>
        private const double ntcAstd = 0.0039083;
        private const double ntcBstd = -5.775E-07;
        private const double ntcCstd = -4.183E-12;
        private const double ntcDstd = 0.00f;

        public const int parallelResistorIdx = 0;
        public const int comparisonResistorIdx = 1;
        public const int ntcAidx = 2;
        public const int ntcBidx = 3;
        public const int ntcCidx = 4;
        public const int ntcDidx = 5;
        public const int NUMPARAMS = 6; // The last one is used as condition in "for" loops

        private double parallelResistor;
        private double comparisonResistor;
        private double ntcA;
        private double ntcB;
        private double ntcC;
        private double ntcD;

        /// <summary>
        /// First put all the arrays into the structures. Once that is complete
        /// we can play around with the parameters. We will NOT change the
        /// data supplied.
        /// 
        /// counts is the actual A/D reading, INT or Float. For Float the reference
        /// A/D is set to 2.5V, so divide by 32768.0 to get the voltage value.
        /// 
        /// temperature is as close to the sensor as possible, for calibration
        /// we get this from a external sensor that is accurate and precise
        /// enough to calibrate our device.
        /// </summary>
        public double[] counts = null;
        public double[] temperature = null;

        /// <summary>
        /// The original sensor had many resistors set up with a tolerance
        /// greater than the accuracy of the entire sensor. The top-level 
        /// calibration program sets this factor correctly after it tests 
        /// the device's exact part values.
        /// </summary>
        public double unitCount = 32768.0;

        public RTDFit(bool FLOAT_COUNT)
        {
            if (FLOAT_COUNT)
            {
                // Unit count:      32768.0 INT, 1.0 Float
                unitCount = 1.0;
            }
        }


        /// <summary>
        /// Given a temperature, return the counts that are read when the temperature
        /// of the sensor is that. This is based on the equation we are fitting,
        ///                 temperature is equal to
        ///	     R*(1B + R*(Ciip + 2R*(Ciip - 200)))
        /// where R = C (counts) * comparisonResistor/unitCount
        /// </summary>
        private double celsiusToCountsHelperRTD(double celsius)
        {
            // Returns R/R0 = 1 + A·t + B·t² + C·(t - 100)·t³, with the last term only for t < 0.
            // With the start values, 100 °C gives 1 + 0.39083 - 0.005775 = 1.385055.
            double y;

            if (celsius < 0.0f)
                y = ntcC * celsius * (celsius - 100.0f);
            else
                y = 0;
            y += ntcB;
            y *= celsius;
            y += ntcA;
            y *= celsius;
            y += 1.0f;
            return y;
        }

        /// <summary>
        /// We can get a lot more efficient if we know the sign has changed, or a few other conditions, but
        /// at the moment this is just being used to help us verify rather than be our primary mode. So
        /// this is ok...
        /// </summary>
        private float countsToCelsius(float counts)
        {
            // Scales counts to the same ratio the helper returns, so the fitted comparisonResistor
            // also absorbs R0.
            double count = counts / unitCount * comparisonResistor, low, high, x;

            // Steps down through 0, -100, -200 and -300 until the ratio is at or below count.
            // Needing to go past -300 returns the -273.15 clamp.
            for (low = 0; celsiusToCountsHelperRTD(low) > count; low -= 100.0)
                if (low < -273.15) return -273.15f;
            // Steps up from 140 by 100 until the ratio reaches count. Needing to go past 1040
            // returns the 1000 clamp.
            for (high = 140; celsiusToCountsHelperRTD(high) < count; high += 100.0)
                if (high > 1000.0) return +1000.0f;
            // Assumes the ratio rises with temperature inside the bracket. Stops once the bracket
            // is 0.001 °C wide.
            while (high - low > 0.001)
            {
                x = (high + low) / 2.0f;
                if (celsiusToCountsHelperRTD(x) > count)
                    high = x;
                else
                    low = x;
            }
            return (float)((high + low) / 2.0f);
        }

        /// <summary>
        /// This is the primary function called by the Nelder-Mead algorithm.
        /// The goal is to determine a minimum set of errors, since we don't know
        /// any better at the moment. Only the sum of squares is returned, that
        /// ought to be a reasonable estimate of what we want. 
        /// </summary>
        public override double theFunction(double[] point)
        {
            parallelResistor = point[parallelResistorIdx];
            comparisonResistor = point[comparisonResistorIdx];
            ntcA = point[ntcAidx];
            ntcB = point[ntcBidx];
            ntcC = point[ntcCidx];
            ntcD = point[ntcDidx];
            double errTot = 0.0f;
            for (int i = 0; i < counts.Length; i++)
            {
                // Counts pass through float, which keeps about 7 significant digits.
                double r = countsToCelsius((float)counts[i]), delta;
                delta = r - temperature[i];
                delta *= delta;
                errTot += delta;
            }
            return errTot;
        }


        /// <summary>
        /// Set the parameters to values we think may be close to what the minimum 
        /// would be. There is some chance of finding a wind-up to a much larger combination
        /// if the values were way off...
        /// </summary>
        public double[] findBestFit()
        {
            /// <summary>
            /// Set the initial simplex dimensions, which will have the initial parameter as one point.
            /// 
            /// Since finding the minimum means wandering around in what could be high dimensional
            /// space we are not able to easily keep track of what's going on, wandering off along
            /// different vectors simultaneously. Thus we have to limit the search to those vectors
            /// we've decided are more likely to be the solutions sought.
            /// 
            /// First, initial the Nelder-Mead simplex to the set of 
            /// possibilities that we believe are reasonable, then perturb one
            /// coordinate of all but one vertex to maintain linear independence.
            /// </summary>
            simplex = new double[NUMPARAMS + 1][];
            // Seven vertices of six coordinates each. Vertex 1 scales both resistors, and vertices
            // 2..6 scale the comparison resistor through D one each.
            for (int i = 0; i <= NUMPARAMS; i++)
            {
                simplex[i] = new double[NUMPARAMS];
                simplex[i][parallelResistorIdx] = parallelResistorStd;
                simplex[i][comparisonResistorIdx] = comparisonResistorStd;
                simplex[i][ntcAidx] = ntcAstd;
                simplex[i][ntcBidx] = ntcBstd;
                simplex[i][ntcCidx] = ntcCstd;
                simplex[i][ntcDidx] = ntcDstd;
            }
            simplex[1][parallelResistorIdx] *= 1.10;
            simplex[1][comparisonResistorIdx] *= 1.10;

            for (int i = 2; i <= NUMPARAMS; i++)
                simplex[i][i - 1] *= 1.10;

            // The fields still hold the last evaluated point, not necessarily the returned
            // minimum.
            return findMinimum();
        }

    }
}
