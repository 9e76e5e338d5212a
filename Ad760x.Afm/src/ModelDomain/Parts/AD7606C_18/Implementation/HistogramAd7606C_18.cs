/*
 * Simulates a histogram of ADC output codes for one DC input. The input voltage is scaled to the
 * comparator, 2048 Gaussian-noise samples around it are quantised and clamped to the code range,
 * and the count per code is returned with the mean and standard deviation in codes and in volts.
 * Calculate runs Setup, GenerateCodes and CreateHistogramData in that order over shared fields.
 * Setup resets the lists and derives the gain and code limits, GenerateCodes fills the codes and
 * statistics, and CreateHistogramData bins them. A new Random is created on each run, so repeated
 * calls give different samples.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;    
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Implementation of signal chain model for AD7606C_18 - Histogram Calculations
    /// </summary>
    internal class HistogramAd7606C_18 : IHistogram
    {
        #region Fields

        /// <summary>
        /// Input variables
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Output variables
        /// </summary>
        private HistogramOutputs output;

        /// <summary>
        /// List of codes
        /// </summary>
        private List<double> codes;

        /// <summary>
        /// List of bins
        /// </summary>
        private List<double> bins;

        /// <summary>
        /// List of values for bins
        /// </summary>
        private List<int> binValues;

        /// <summary>
        /// Histogram output data
        /// </summary>
        private List<Tuple<double, int>> histogramData;

        /// <summary>
        /// Overall noise
        /// </summary>
        private double overallNoise;

        /// <summary>
        /// LSB at comparator
        /// </summary>
        private double lsbAtComp;

        /// <summary>
        /// Gain
        /// </summary>
        private double gain;

        /// <summary>
        /// Maximum code
        /// </summary>
        private int maxCode;

        /// <summary>
        /// Minimum code
        /// </summary>
        private int minCode;

        #endregion        

        #region Public Methods        

        /// <summary>
        /// Method that calculates Histogram result for AD7606C_18
        /// </summary>
        /// <param name="_configInputs">Configuration input data</param>
        /// <param name="_lsbAtInp">LSB at input</param>
        /// <param name="_overallNoise">Total noise</param>
        /// <param name="_pgaAndDspBandwidth">PGA and DSP bandwidth</param>
        /// <returns>Histogram result</returns>
        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsbAtInp, double _overallNoise, double _pgaAndDspBandwidth)
        {
            this.input = _configInputs;
            this.overallNoise = _overallNoise;

            this.output = new HistogramOutputs();

            this.Setup();

            this.GenerateCodes(_lsbAtInp);

            this.CreateHistogramData(_lsbAtInp);

            this.output.Data = this.histogramData;

            this.output.Valid = true;
            
            // Drops the configuration reference once results are built; the lists stay filled
            // until the next Setup.
            input = null;

            return this.output;
        }

        #endregion

        #region Helping Methods

        /// <summary>
        /// Method for dataInternalArray fields setup
        /// </summary>
        private void Setup()
        {
            // Example: InputRange 10 gives a gain of 0.44.
            this.gain = 4.4 / this.input.InputRange;

            this.lsbAtComp = 8.8 / Math.Pow(2, 18);

            // SEU codes run from 0 to 2^18; other range types run from -2^17 to 2^17.
            if (this.input.InputRangeType == RangeType.SEU)
            {
                this.maxCode = (int)Math.Pow(2, 18);
                this.minCode = 0;
            }
            else
            {
                this.maxCode = (int)Math.Pow(2, 17);
                this.minCode = -(int)Math.Pow(2, 17);
            }
            
            // Fresh lists on each run, so samples from an earlier call are not counted again.
            this.codes = new List<double>();
            this.bins = new List<double>();
            this.binValues = new List<int>();
            this.histogramData = new List<Tuple<double, int>>();
        }

        /// <summary>
        /// Generates codes for histogram
        /// </summary>
        /// <param name="lsbAtInp">LSB at input</param>
        private void GenerateCodes(double lsbAtInp)
        {
            int code;
            double vtemp, vdacMean, gaussMean;
            Random seed = new Random();

            // With offset calibration on, the known offset is subtracted from the requested input
            // before simulating.
            vdacMean = this.input.OffsetErrorCalibration ? this.input.HistDiffInp - this.input.OffsetErrorValue : this.input.HistDiffInp;

            if (this.input.InputRangeType == RangeType.SEU)
            {
                // SEU doubles the comparator mean. Example: a bipolar 1 V input at range 10 gives
                // 0.44, which later quantises to round(0.44 / (8.8 / 262144)) = 13107.
                gaussMean = vdacMean * this.gain * 2;
            }
            else
            {
                gaussMean = vdacMean * this.gain;
            }

            // The noise sigma is used as given, with no gain applied to it.
            var gaussSigma = this.overallNoise;

            // Picks the x-axis multiplier from the input magnitude: below 1 µV values are shown
            // ×1e6, below 1 mV ×1000, and otherwise unscaled.
            if (Math.Abs(vdacMean) < 0.000001)
            {
                this.output.ScaleXaxis = 1e6;
            }
            else if (Math.Abs(vdacMean) < 0.001)
            {
                this.output.ScaleXaxis = 1000.0;
            }
            else
            {
                this.output.ScaleXaxis = 1.0;
            }

            for (var i = 0; i < 2048; i++)
            {
                vtemp = this.GenerateNoise(gaussMean, gaussSigma, seed);

                // Rounds to whole comparator LSBs, then clamps so noise tails cannot leave the
                // code range.
                code = (int)Math.Round(vtemp / this.lsbAtComp);
                if (code > this.maxCode)
                {
                    code = this.maxCode;
                }
                else if (code < this.minCode)
                {
                    code = this.minCode;
                }
                this.codes.Add(code);
            }

            this.output.CodeMean = this.codes.Average();
            var sum = this.codes.Select(val => (val - this.output.CodeMean) * (val - this.output.CodeMean)).Sum();
            // Divides by the sample count, giving the population rather than the sample standard
            // deviation.
            this.output.CodeStd = Math.Sqrt(sum / 2048);

            // Codes are converted back to input volts with the input LSB passed in by the caller.
            this.output.VoltageMean = this.output.CodeMean * lsbAtInp;
            this.output.VoltageStd = this.output.CodeStd * lsbAtInp;
        }

        /// <summary>
        /// Create histogram data
        /// </summary>
        /// <param name="lsbAtInp">LSB at input</param>
        private void CreateHistogramData(double lsbAtInp)
        {
            // Codes are whole numbers stored as doubles, so max minus min plus one is the exact
            // bin count. Example: codes 13105..13110 give 6 bins, empty ones included.
            var totalBins = (int)Math.Round(this.codes.Max() - this.codes.Min()) + 1;

            for (var i = 0; i < totalBins; i++)
            {
                if (this.input.HistXaxisCode)
                {
                    // Bin labels are code numbers, or, when volts are wanted, the code times the
                    // input LSB times ScaleXaxis.
                    this.bins.Add((int)Math.Round(this.codes.Min()) + i);
                }
                else
                {
                    this.bins.Add((Math.Round(this.codes.Min()) + i) * lsbAtInp * this.output.ScaleXaxis);
                }

                this.binValues.Add(0);
            }

            int binIndex;
            foreach (var count in this.codes)
            {
                var tmp = (int)count;
                // Subtracting the smallest code maps each code to a bin index starting at 0.
                binIndex = tmp - (int)this.codes.Min();
                this.binValues[binIndex] += 1;
            }

            for (var i = 0; i < this.bins.Count; i++)
            {
                this.histogramData.Add(new Tuple<double, int>(this.bins[i], this.binValues[i]));
            }
        }

        /// <summary>
        /// Generate Gaussian noise
        /// </summary>
        /// <param name="_mean">Mean value</param>
        /// <param name="_sigma">Sigma value</param>
        /// <param name="seed">Random number</param>
        /// <returns>Gaussian noise</returns>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Subtracting from 1.0 turns the [0,1) range of NextDouble into (0,1], so Log never
            // receives zero.
            double u1 = 1.0 - seed.NextDouble();
            double u2 = 1.0 - seed.NextDouble();
            // Box–Muller transform: yields a standard normal value, which the next line scales by
            // sigma and shifts by the mean.
            double rdnorm = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            var gaussianNoise = rdnorm * _sigma + _mean;

            return gaussianNoise;
        }

        #endregion        
    }
}
