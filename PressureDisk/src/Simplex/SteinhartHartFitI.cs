using System;
using System.Linq;
using Simplex;

namespace Simplex
{
    /// <summary>
    /// Fits the comparison resistor and the four NTC coefficients by Nelder-Mead. The parallel
    /// resistor is fixed beforehand by recalcStartCoefficient and is only copied into the result.
    /// </summary>
    class SteinhartHartFitI : SimplexMinimum
    {
        /// <summary>
        /// This is the parameter vector for a simplex algorithm, which we will minimize
        /// using a pseudo-Steinhart-Hart thermistor function.
        /// </summary>
        private const int MYcomparisonResistorIdx = 0;
        private const int MYntcAidx = 1;
        private const int MYntcBidx = 2;
        private const int MYntcCidx = 3;
        private const int MYntcDidx = 4;
        private const int MYNUMPARAMS = 5; // The last one is used as condition in "for" loops

        /// <summary>
        /// This is the parameter vector for a simplex algorithm, which we will minimize
        /// using a pseudo-Steinhart-Hart thermistor function. Unlike MY set, here
        /// the parallelResistor is part of the fit also.
        /// </summary>
        public const int parallelResistorIdx = 0;
        public const int comparisonResistorIdx = 1;
        public const int ntcAidx = 2;
        public const int ntcBidx = 3;
        public const int ntcCidx = 4;
        public const int ntcDidx = 5;
        public const int NUMPARAMS = 6; // The last one is used as condition in "for" loops

        /// <summary>
        /// To access the vector we need to remember which parameter is in which location.
        /// We get a warning if an uninitialized value is determined, but we don't want to
        /// keep passing those variables around.
        /// </summary>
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

        /// <summary>
        /// We read the standard deviations from Reference (datasheet from manufacturer)
        /// except for ADC where it is determined experimentally (Multimeter verification).
        /// </summary>
        private double parallelResistorStd = 0.20000000298023224;
        private double comparisonResistorStd = 0.20000000298023224;
        private double ntcAstd = 0.0033539908472448587;
        private double ntcBstd = 0.0002578877320047468;
        private double ntcCstd = 2.5364809062011773E-06;
        private double ntcDstd = 5.3216393069988044E-08;

        /// <summary>
        /// With FLOAT_COUNT, counts are divided by 1.0 instead of 32768.0 and the search gets
        /// tighter limits. findBestFit later replaces epsilon and epsilonSteps again.
        /// </summary>
        public SteinhartHartFitI(bool FLOAT_COUNT)
        {
            if (FLOAT_COUNT)
            {
                // Unit count:      32768.0 INT, 1.0 Float
                // Comparison res:      20000 INT,  0.43474 Float
                // Parallel res:      1e+06 INT,   1.1885 Float   
                unitCount = 1.0;
                parallelResistorStd = 1.1885000467300415;
                comparisonResistorStd = 0.43474000692367554;
                epsilon = 0.0000000000001;
                epsilonSteps = 1000;
                maximumSteps = 100000;
            }
        }

        public double countsToCelsius(double counts)
        {
            // Example: 16384 counts with unitCount 32768 and comparisonResistor 20000 gives 10000.
            double resistance = counts / unitCount * comparisonResistor;
            // Takes the parallel resistor out, using 1/R = 1/Rread - 1/Rp. A reading of 10000 with
            // Rp of 1e6 gives about 10101. Zero means no parallel resistor.
            if (parallelResistor != 0.0f)
            {
                resistance = 1.0 / resistance - 1.0 / parallelResistor;
                resistance = 1.0 / resistance;
            }
            // Log needs a positive argument. A nonpositive resistance returns 1e6 plus a million
            // per unit below zero, so such points score badly in the fit.
            if (resistance <= 0.0)
                return 1000000.0 * (1.0 - resistance);

            // Horner form of 1/T = A + B·lnR + C·lnR² + D·lnR³, with T in kelvin.
            resistance = Math.Log(resistance);
            double celsius = ntcD;
            celsius = celsius * resistance + ntcC;
            celsius = celsius * resistance + ntcB;
            celsius = celsius * resistance + ntcA;
            celsius = 1.0 / celsius - 273.15;
            return celsius;
        }

        /// <summary>
        /// This is the primary function called by the Nelder-Mead algorithm.
        /// The goal is to determine a minimum set of errors, since we don't know
        /// any better at the moment. Only the sum of squares is returned, that
        /// ought to be a reasonable estimate of what we want.
        /// </summary>
        public override double theFunction(double[] point)
        {
            // The parallel resistor is not part of the point and keeps the value from
            // recalcStartCoefficient. Every evaluation overwrites these fields, so afterwards they
            // hold the last point tried.
            comparisonResistor = point[MYcomparisonResistorIdx];
            ntcA = point[MYntcAidx];
            ntcB = point[MYntcBidx];
            ntcC = point[MYntcCidx];
            ntcD = point[MYntcDidx];
            double errTot = 0.0f;
            // temperature must be at least as long as counts. Empty counts give zero error.
            for (int i = 0; i < counts.Length; i++)
            {
                double error = countsToCelsius(counts[i]);
                error -= temperature[i];
                error *= error;
                errTot += error;
            }
            return errTot;
        }


        /// <summary>
        /// Given a resistance convert that in Celsius temperature units.
        /// It uses our standard parameters, which we are trying to fit.
        /// </summary>
        private double resistanceToCelsius(double r)
        {
            // Uses the *std coefficients, not the ones being fitted. findBestFit stores its result
            // in them, so later calls follow the latest fit.
            if (r <= 0.0)
                return 1000000.0 * (1.0 - r);

            double celsius;
            r = Math.Log(r);
            celsius = ntcDstd;
            celsius = celsius * r + ntcCstd;
            celsius = celsius * r + ntcBstd;
            celsius = celsius * r + ntcAstd;
            celsius = 1.0 / celsius - 273.15;
            return celsius;
        }

        /// <summary>
        /// Inverse of the Steinhart-Hart NTC function, found by bisection.
        /// We use that here to set the initial simplex correctly, determining the
        /// comparison and parallel resistors from the lowest and highest readings.
        /// </summary>
        private double SteinhartHartInverse(double t)   /* Celsius degrees */
        {
            // Bisections is stupid, but gets the job done...
            // Don't use this in a time-sensitive context, or one that really requires accuracy.
            // ResistanceRatio[0.01, 100.0] in steps of 1e-6
            double r;
            // Assumes temperature falls as r rises, so a reading that is too cold means r is too
            // high. About 27 halvings reach 1e-6. Targets outside the range end at an edge.
            double low = 0.01, high = 100.0;
            while (high - low > 0.000001)
            {
                r = (low + high) / 2;
                double c = resistanceToCelsius(r);
                if (c < t) high = r;
                else low = r;
            }
            return (low + high) / 2.0;
        }

        private void recalcStartCoefficient()
        {
            // Ties keep the first sample found. With empty counts the temperatures stay at
            // Double.MaxValue and Double.MinValue.
            double countLow = Double.MaxValue;
            double tempLow = Double.MaxValue;
            double countHigh = Double.MinValue;
            double tempHigh = Double.MinValue;
            for (int i = 0; i < counts.Length; i++)
            {
                if (countLow > counts[i])
                {
                    countLow = counts[i];
                    tempLow = temperature[i];
                }
                if (countHigh < counts[i])
                {
                    countHigh = counts[i];
                    tempHigh = temperature[i];
                }
            }
            double resLow = SteinhartHartInverse(tempLow);
            double resHigh = SteinhartHartInverse(tempHigh);

            // Comparison resistor
            double X2 = (-1.0 / resLow - -1.0 / resHigh) / (-unitCount / countLow - -unitCount / countHigh);

            // Parallel resistor
            double X1 = unitCount / countLow * X2 + -1.0 / resLow;

            // X2 and X1 solve 1/r = (unitCount/counts)·X2 - X1 at the lowest-count and
            // highest-count samples, with X2 = 1/comparison and X1 = 1/parallel. This is the model
            // countsToCelsius applies. Equal lowest and highest counts make the divisor zero.
            comparisonResistor = 1.0 / X2;
            parallelResistor = 1.0 / X1;
        }

        public double[] findBestFit()
        {
            /// <summary>
            /// Set the initial parameter point that we are going to use as basis for our
            /// search for a minimum. After settting the point call findMinimum(), and when
            /// it completes we can get wherever the minimum is.
            /// </summary>
            parallelResistor = parallelResistorStd;
            comparisonResistor = comparisonResistorStd;
            ntcA = ntcAstd;
            ntcB = ntcBstd;
            ntcC = ntcCstd;
            ntcD = ntcDstd;

            // Overwrites both resistor values set just above. counts and temperature must be
            // assigned first.
            recalcStartCoefficient();

            /// <summary>
            /// Set the initial simplex dimensions, which will have the initial parameter as one point.
            /// 
            /// Since finding the minimum means wandering around in what could be high dimensional
            /// space we are not able to easily keep track of what's going on, wandering off along
            /// different vectors simultaneously. Thus we have to limit the search to those vectors
            /// we've decided are more likely to be the solutions sought.
            /// 
            /// First, initialize all the vertices of the Nelder-Mead simplex to the
            /// starting point, then perform a one-sided perturbation on the coordinates
            /// of all but one vertex to maintain linear independence.
            /// </summary>
            simplex = new double[MYNUMPARAMS + 1][];
            // Six vertices of five coordinates each. Vertex 1 scales the comparison resistor and A
            // together, and vertices 2..5 scale A..D one each. This keeps the edges from vertex 0
            // independent.
            for (int i = 0; i <= MYNUMPARAMS; i++)
            {
                simplex[i] = new double[NUMPARAMS - 1];
                // Starts from the fitted comparison resistor but from the *std coefficients.
                simplex[i][MYcomparisonResistorIdx] = comparisonResistor;
                simplex[i][MYntcAidx] = ntcAstd;
                simplex[i][MYntcBidx] = ntcBstd;
                simplex[i][MYntcCidx] = ntcCstd;
                simplex[i][MYntcDidx] = ntcDstd;
            }
            simplex[1][MYcomparisonResistorIdx] *= 1.10;
            simplex[1][MYntcAidx] *= 1.10;

            for (int i = 2; i <= MYNUMPARAMS; i++)
                simplex[i][i - 1] *= 1.10;

            // These replace the constructor's epsilon and epsilonSteps, while maximumSteps keeps
            // the constructor value. 000 is plain decimal zero.
            epsilon = 0.0000000000001;	// Absolute error stop condition
            epsilonSteps = 000;			// Stop after this number of steps with no improvement in epsilon
            double[] myPoint = findMinimum();

            // We are not extracting parallelResistor, so we have to manually restore all the indexing.
            double[] minimum = new double[NUMPARAMS]; // parallelResistor + the parameters we are exploring.
            minimum[parallelResistorIdx] = parallelResistor;  // We didn't change this one
            // myPoint lacks the parallel resistor, so full index i reads myPoint[i - 1].
            for (int i = comparisonResistorIdx; i <= ntcDidx; i++)
                minimum[i] = myPoint[i - 1];

            comparisonResistor = minimum[comparisonResistorIdx];
            ntcA = minimum[ntcAidx];
            ntcB = minimum[ntcBidx];
            ntcC = minimum[ntcCidx];
            ntcD = minimum[ntcDidx];
            // Saves the fit as the new standard coefficients, so later inverses and the next
            // findBestFit start from it.
            ntcAstd = minimum[ntcAidx];
            ntcBstd = minimum[ntcBidx];
            ntcCstd = minimum[ntcCidx];
            ntcDstd = minimum[ntcDidx];

            return minimum;
        }
    }


}
