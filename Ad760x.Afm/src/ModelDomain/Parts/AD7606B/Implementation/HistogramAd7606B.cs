/*
 * Simulates 2048 ADC codes with Gaussian noise around the mean that a given differential input
 * produces, then bins them into a histogram and reports mean and spread. Calculate runs Setup,
 * which fixes gain, lsbAtComp and code limits and creates empty lists. It then runs GenerateCodes,
 * which fills the codes and statistics, and CreateHistogramData, which bins the codes. The random
 * generator is created without a fixed seed, so each call gives different samples.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonTypes;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    /// <summary>
    /// Implementation for histogram
    /// </summary>
    internal class HistogramAd7606B : IHistogram
    {
        #region Private Members

        /// <summary>
        /// The input
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The output
        /// </summary>
        private HistogramOutputs output;

        /// <summary>
        /// Working lists, recreated by Setup on every call and filled in order by GenerateCodes and
        /// CreateHistogramData.
        /// </summary>
        private List<double> codes;
        private List<double> bins;
        private List<int> binValues;
        private List<Tuple<double, int>> histogramData;

        private double overallNoise;
        private double lsbAtComp;
        private double gain;

        private int maxCode;
        private int minCode;

        #endregion

        #region Interface Methods

        public HistogramOutputs Calculate(
            ConfigInputs _configInputs,
            double _lsbAtInp,
            double _overallNoise,
            double _pgaAndDspBandwidth)
        {
            this.input = _configInputs;
            this.overallNoise = _overallNoise;
            this.output = new HistogramOutputs();

            this.Setup();

            this.GenerateCodes(
                _lsbAtInp);

            this.CreateHistogramData(
                _lsbAtInp);

            this.output.Data = this.histogramData;

            // ***************************** OUTPUT ***************************** \\
            this.output.Valid = true;

            // set inputs to null
            this.input = null;

            return this.output;
        }

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Setup histogram inputs
        /// </summary>
        private void Setup()
        {
            // gain is 4.4 divided by the input range, e.g. InputRange 10 gives 0.44. lsbAtComp is
            // 8.8 / 65536 ≈ 0.000134 per code.
            this.gain = 4.4 / this.input.InputRange;
            this.lsbAtComp = 8.8 / Math.Pow(2, 16);
            // Generated codes are clamped to the range −32768 to 32768.
            this.maxCode = (int)Math.Pow(2, 15);
            this.minCode = -((int)Math.Pow(2, 15));
            
            this.codes = new List<double>();
            this.bins = new List<double>();
            this.binValues = new List<int>();
            this.histogramData = new List<Tuple<double, int>>();
        }

        /// <summary>
        /// Generate codes
        /// </summary>
        /// <param name="lsbAtInp">The lsb at input</param>
        private void GenerateCodes(double lsbAtInp)
        {
            int code;
            double inpMean, adcMean, inpStd, adcNoise;

            Random seed = new Random();

            // Offset calibration subtracts the configured offset error from the input before
            // scaling.
            inpMean = this.input.OffsetErrorCalibration ? 
                this.input.HistDiffInp - this.input.OffsetErrorValue : this.input.HistDiffInp;

            // The SEU range type doubles the scaled mean compared with the other range types.
            if (this.input.InputRangeType == RangeType.SEU)
                adcMean = inpMean * this.gain * 2; 
            else 
                adcMean = inpMean * this.gain;

            // The noise standard deviation is the overall noise value exactly as passed in,
            // applied around the scaled mean.
            inpStd = this.overallNoise;

            // ScaleXaxis sets the multiplier for voltage bin labels from the unscaled mean: below
            // 1e-6 in magnitude gives 1000000, below 1e-3 gives 1000, and anything else gives 1.
            // Example: a mean of 0.0005 gives 1000.
            if (Math.Abs(inpMean) < 0.000001)
                this.output.ScaleXaxis = 1000000;
            else if (Math.Abs(inpMean) < 0.001)
                this.output.ScaleXaxis = 1000;
            else
                this.output.ScaleXaxis = 1;

            for (int n = 0; n < 2048; n++)
            {
                adcNoise = this.GenerateNoise(adcMean, inpStd, seed);
                // Each noisy value is divided by lsbAtComp and rounded to the nearest code, e.g.
                // 0.001 / 0.000134 ≈ 7.45 rounds to 7.
                code = (int)Math.Round(adcNoise / this.lsbAtComp);

                if (code > this.maxCode)
                    code = this.maxCode;
                else if (code < this.minCode)
                    code = this.minCode;
                
                this.codes.Add(code);
            }

            // The standard deviation divides by 2048, the sample count, so it is the population
            // form. The voltage figures multiply the code statistics by the input-referred LSB.
            this.output.CodeMean = this.codes.Average();
            var varianceLoop = this.codes.Select(val => (val - this.output.CodeMean) * (val - this.output.CodeMean)).Sum();
            this.output.CodeStd = Math.Sqrt(varianceLoop / 2048);
            this.output.VoltageMean = this.output.CodeMean * lsbAtInp;
            this.output.VoltageStd = this.output.CodeStd * lsbAtInp;
        }

        /// <summary>
        /// Create histogram data
        /// </summary>
        /// <param name="lsbAtInp">The lsb at input</param>
        private void CreateHistogramData(double lsbAtInp)
        {
            // Codes are whole numbers, so max − min + 1 bins give one bin per code value. Example:
            // codes from −3 to 4 give 8 bins, and code 0 lands at index 3.
            int numOfBins = (int)Math.Round(this.codes.Max() - this.codes.Min()) + 1;
            int index;

            for (int i = 0; i < numOfBins; i++)
            {
                // Bin labels are either plain code numbers or code × lsbAtInp × ScaleXaxis.
                if (this.input.HistXaxisCode)
                    this.bins.Add((int)Math.Round(this.codes.Min()) + i);
                else
                    this.bins.Add((Math.Round(this.codes.Min()) + i) * lsbAtInp * this.output.ScaleXaxis);
                
                this.binValues.Add(0);
            }

            foreach (var code in this.codes)
            {
                int value = (int) code;
                // Subtracting the minimum code turns each code into a zero-based bin index, which
                // always falls inside the list.
                index = value - (int) this.codes.Min();
                this.binValues[index]++;
            }

            for (int i = 0; i < this.bins.Count; i++)
                this.histogramData.Add(new Tuple<double, int>(this.bins[i], this.binValues[i]));
        }

        /// <summary>
        /// Generate noise for both inputs
        /// </summary>
        /// <param name="_mean">The mean</param>
        /// <param name="_sigma">The standard deviation</param>
        /// <param name="seed">The seed</param>
        /// <returns>The generated noise</returns>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Subtracting from 1.0 turns NextDouble's [0, 1) into (0, 1], so Log never receives
            // zero. The Box–Muller sine form turns the two uniform values into one standard normal
            // value, which is scaled by sigma and shifted by the mean.
            double randNum1 = 1.0 - seed.NextDouble();
            double randNum2 = 1.0 - seed.NextDouble();
            double gaussian = Math.Sqrt(-2.0 * Math.Log(randNum1)) * Math.Sin(2.0 * Math.PI * randNum2);
            return gaussian * _sigma + _mean;
        }

        #endregion
    }
}
