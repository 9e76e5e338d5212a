using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// Each call to Calculate rebuilds every list in Setup, so results from an earlier call never
    /// carry over into a new histogram.
    /// </summary>
    internal class HistogramAd7606: IHistogram
    {
        // Input Variables
        private ConfigInputs input;
        private HistogramOutputs output;

        // Other variables
        private List<double>    codes;
        private List<double>    bins;
        private List<int>       binValues;
        private List<Tuple<double, int>> histogramData;

        private double          overallNoise;
        private double          lsbAtComp;
        private double          gain;
        private int             maxCode;
        private int             minCode;

        /// <summary>
        /// Carries out the calculation of the histogram of codes
        /// </summary>
        /// <param name="configInputs"></param>
        /// <param name="lsbAtInp"></param>
        /// <param name="overallNoise"></param>
        /// <param name="pgaAndDspBandwidth"></param>
        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsbAtInp, double _overallNoise, double _pgaAndDspBandwidth)
        {
            // Set Inputs to the ones arriving from the Front End
            input = _configInputs;
            overallNoise = _overallNoise;

            // empty result class init
            output = new HistogramOutputs();

            // Setup must run first: GenerateCodes relies on gain, lsbAtComp and the code limits it
            // sets, and both later steps add to the lists it creates.
            Setup();
            // GenerateCodes also sets output.ScaleXaxis, which CreateHistogramData uses for the
            // voltage bins, so it must run before the histogram is built.
            GenerateCodes(_lsbAtInp); 
            CreateHistogramData(_lsbAtInp);
            output.Data = histogramData;

            // Set Validity flag
            output.Valid = true;

            // clear inputs
            input = null;

            return output;
        }

        /// <summary>
        /// Experimenting with random distribution of ADC codes
        /// </summary>
        /// <param name="_lsbAtInp"></param>
        private void GenerateCodes(double _lsbAtInp)
        {
            int    code;
            double input;
            double mean;
            double sigma;
            double res;
            Random rnd = new Random();

            // This local input shadows the field; the configuration is reached through this.input
            // inside this method.
            input = this.input.HistDiffInp;

            // It was decided that the amplitude always has to be the differential amplitude,
            // so in case of a single-ended unipolar input range I need to double the input before
            // calculating the mean
            if (this.input.InputRangeType == RangeType.SEU)
                mean = input * gain * 2;
            else
                mean = input * gain;

            sigma = overallNoise;

            // The x-axis scale follows the input magnitude: below 1 µV bins are shown in µV
            // (x1e6), below 1 mV in mV (x1e3), otherwise in volts.
            if (Math.Abs(input) < 0.000001)
                output.ScaleXaxis = 1e6;
            else if (Math.Abs(input) < 0.001)
                output.ScaleXaxis = 1e3;
            else
                output.ScaleXaxis = 1;

            // Every run draws 2048 samples, which is also the divisor in the standard deviation
            // below.
            for (int i = 0; i < 2048; i++)
            {
                // I'm calculating the time data in a time domain in order to obtain a noise source
                res   = GenerateNoise(mean, sigma, rnd);

                // This is actual time domain signal
                code = (int)Math.Round(res / lsbAtComp);

                // Codes are clamped to the range [-32768, 32768] so the histogram never runs past
                // the converter's overflow codes.
                if (code > maxCode)
                    code = maxCode;
                else if (code < minCode)
                    code = minCode;

                codes.Add(code);
            }

            // Calculating the mean
            output.CodeMean    = (from value in codes select value).Average();

            // Calculating the Std
            double sum         = (from val in codes select (val - output.CodeMean) * (val - output.CodeMean)).Sum();
            // This is the population standard deviation (divides by N, not N - 1).
            output.CodeStd     = Math.Sqrt(sum / 2048);

            // The code statistics are converted back to input volts with the input-referred LSB,
            // not the converter-side lsbAtComp.
            output.VoltageMean = output.CodeMean * _lsbAtInp;
            output.VoltageStd  = output.CodeStd * _lsbAtInp;
        }

        /// <summary>
        /// Interesting way to implement a histogram - static belt of bins in the "bins" list and
        /// static belt of values to add in the following "binValues" list. We then iterate 
        /// over actual values in the "codes" list and we add them to the right bins 
        /// </summary>
        private void CreateHistogramData(double lsbAtInp)
        {
            // Calculate the number of bins
            int numberOfBins = (int)Math.Round(codes.Max() - codes.Min()) + 1;

            // Create an empty histogram shell
            for (int i = 0; i < numberOfBins; i++)
            {
                // The first option is presentation in codes, the second is presentation in voltages

                // The scale of voltages depends on the values that are presented:
                // Fraction of a microvolt
                // Milivolt
                // Volts
                if (input.HistXaxisCode)
                    bins.Add((int)Math.Round(codes.Min()) + i);
                else
                    bins.Add(((Math.Round(codes.Min()) + i) * lsbAtInp) * output.ScaleXaxis);

                // binValues stays index-aligned with bins so that bins[i] and binValues[i]
                // describe the same code.
                binValues.Add(0);
            }

            // We add the amount of each of codes to their respective bins
            int currentGroup;
            // Codes are already whole numbers from Math.Round, so the int cast is exact and the
            // shift by codes.Min() maps the lowest code to index 0.
            foreach(double code in codes)
            {
                // Actual it's rounded double but this cast to int will remove remainder
                currentGroup = (int)code;

                // Since Histogram starts from zero the lowest value of code can be translated to zero 
                currentGroup -= (int)codes.Min();

                // Now we just increment the count for this bin (by one)
                binValues[currentGroup] = binValues[currentGroup] + 1;
            }

            // Translate both Value and Bins into the List of Tuples for diagram
            for (int i = 0; i < bins.Count; i++)
                histogramData.Add(new Tuple<double, int>(bins[i], binValues[i]));
        }

        /// <summary>
        /// As the name suggests, Random Normal Distribution
        /// </summary>
        /// <param name="_mean"></param>
        /// <param name="_sigma"></param>
        /// <param name="seed"></param>
        /// <returns></returns>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Subtracting from 1.0 moves NextDouble's [0, 1) range to (0, 1], so Math.Log never
            // receives zero.
            double rand1 = 1.0 - seed.NextDouble();
            double rand2 = 1.0 - seed.NextDouble();
            // This is the Box-Muller transform: a standard normal sample that is then scaled by
            // sigma and shifted by the mean.
            double retVal = Math.Sqrt(-2.0 * Math.Log(rand1)) * Math.Sin(2.0 * Math.PI * rand2);

            return (retVal * _sigma) + _mean;
        }

        /// <summary>
        /// Setup all the variables and memory structures
        /// </summary>
        private void Setup()
        {
            // With a 10 V range the gain is 0.25, and with 5 V it is 0.5, mapping the input range
            // onto the 2.5 V converter span.
            gain     = (2.5 / input.InputRange);
            lsbAtComp = 5.0 / Math.Pow(2, 16);

            // These are 16 bit max and min values, or values where ADC jumps to overflow      
            maxCode  = (int)Math.Pow(2, 15);
            minCode  = -1 * (int)Math.Pow(2, 15);

            codes      = new List<double>();
            bins       = new List<double>();
            binValues  = new List<int>();
            histogramData = new List<Tuple<double, int>>();
        }
    }
}
