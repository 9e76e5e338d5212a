/*
 * Simulates a DC histogram. It draws 2048 Gaussian noise samples around the converted input level
 * and rounds them to codes clamped to the 18-bit signed span. It reports their mean and standard
 * deviation in codes and volts, and counts them into one bin per code value. Calculate runs Setup,
 * GenerateCodes and CreateHistogramData in that order, because each step fills the lists and
 * fields the next one reads. A new Random is created on each call, so repeated calls with the same
 * inputs give different samples.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;


using System;
using System.Collections.Generic;
using System.Linq;


namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class HistogramAd7609 : IHistogram
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.HistogramOutputs output;
        private List<double> codes;
        private List<double> bins;
        private List<int> binValues;
        private List<System.Tuple<double, int>> histogramData;
        private double overallNoise;

        //constants
        private double lsbAtComp;
        private double gain;
        private double offsetError;
        private int maxCode;
        private int minCode;


        public DataTransferObjects.FunctionOutputs.HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsbAtInp, double _overallNoise, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            overallNoise = _overallNoise;

            output = new DataTransferObjects.FunctionOutputs.HistogramOutputs();

            Setup();
            GenerateCodes(_lsbAtInp);
            CreateHistogramData(_lsbAtInp);

            output.Data = histogramData;

            output.Valid = true;
            input = null;
            return output;
        }

        /// <summary>
        /// Derives the per-call constants and clears the lists. Gain maps the input range onto a
        /// 2.5 full scale. The comparator code size is 5 / 2^18 ≈ 19.07E-6, and codes are limited
        /// to ±2^17.
        /// </summary>
        private void Setup()
        {
            gain = 2.5 / input.InputRange;

            lsbAtComp = 5 / Math.Pow(2, 18);

            maxCode = (int)Math.Pow(2, 17);
            minCode = -(int)Math.Pow(2, 17);

            codes = new List<double>();
            bins = new List<double>();
            binValues = new List<int>();
            histogramData = new System.Collections.Generic.List<System.Tuple<double, int>>();
        }
        private void GenerateCodes(double lsbAtInp)
        {
            int inpCode;
            double average, Vdiff, sigma;
            double gaussian;

            var rnd = new Random();

            Vdiff = input.HistDiffInp;

            // Single-ended ranges double the mapped level; other range types use it unchanged.
            if (input.InputRangeType == CommonTypes.RangeType.SEU)
                average = Vdiff * gain * 2;
            else
                average = Vdiff * gain;


            sigma = overallNoise;

            // The x-axis scale is picked from the size of the DC input, so an input of 500E-6 is
            // shown with scale 1E3.
            if (Math.Abs(Vdiff) < 1E-6)
                output.ScaleXaxis = 1E6; //display unit will be uVrms
            else if (Math.Abs(Vdiff) < 0.001)
                output.ScaleXaxis = 1E3; //display unit will be mVrms
            else
                output.ScaleXaxis = 1; //display unit will be Vrms

            for (int i = 0; i < 2048; i++)
            {
                gaussian = GenerateNoise(average, sigma, rnd);
                // Each sample is rounded to the nearest code and clamped, so noise that goes
                // beyond the span piles up at the end codes.
                inpCode = (int)Math.Round(gaussian / lsbAtComp);

                if (inpCode > maxCode)
                    inpCode = maxCode;
                else if (inpCode < minCode)
                    inpCode = minCode;

                codes.Add(inpCode);
            }

            output.CodeMean = codes.Average();
            var sqrtSum = codes.Select(val => (val - output.CodeMean) * (val - output.CodeMean)).Sum();
            // This is the population standard deviation: the sum of squared deviations is divided
            // by the sample count, not by the count minus one.
            output.CodeStd = Math.Sqrt(sqrtSum / 2048);

            output.VoltageMean = output.CodeMean * lsbAtInp;
            output.VoltageStd = output.CodeStd * lsbAtInp;
        }

        private void CreateHistogramData(double lsbAtInp)
        {
            // There is one bin per integer code from the smallest to the largest sample, so codes
            // from -3 to 4 give 8 bins. The int casts are exact because every stored code is a
            // whole number.
            int binsCount = (int)Math.Round(codes.Max() - codes.Min()) + 1;
            int index;

            for (int i = 0; i < binsCount; i++)
            {
                bins.Add((int)Math.Round(codes.Min()) + i);
                binValues.Add(0);
            }

            foreach (double code in codes)
            {
                int intCode = (int)code;
                index = intCode - (int)codes.Min();
                binValues[index]++;
            }

            for (int k = 0; k < bins.Count; k++)
            {
                // X values are either raw codes, or codes converted to volts and multiplied by the
                // display scale.
                if (input.HistXaxisCode)
                    histogramData.Add(new Tuple<double, int>(bins[k], binValues[k]));
                else
                    histogramData.Add(new Tuple<double, int>(bins[k] * lsbAtInp * output.ScaleXaxis, binValues[k]));

            }
        }

        private double GenerateNoise(double _mean, double _sigma, System.Random seed)
        {
            double u, v, z;
            // Box–Muller transform. Subtracting NextDouble from 1 keeps u and v in (0, 1], so
            // Math.Log never receives zero.
            u = 1.0 - seed.NextDouble();
            v = 1.0 - seed.NextDouble();

            z = Math.Sqrt(-2.0 * Math.Log(u)) *
                Math.Sin(2.0 * Math.PI * v);

            return (z * _sigma + _mean);
        }
    }
}
