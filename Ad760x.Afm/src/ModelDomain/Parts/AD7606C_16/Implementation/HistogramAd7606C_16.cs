using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Simulates 2048 noisy conversions of one input and bins them per code; not thread-safe, since
    /// each call overwrites the shared fields.
    /// </summary>
    internal class HistogramAd7606C_16 : IHistogram
    {
        // input variables
        private ConfigInputs input;

        // calculation output variables
        private HistogramOutputs output;

        // noised codes, obtained through random number generator
        private List<double> codes;
        private List<double> bins;
        private List<int> binValues;
        private List<Tuple<double, int>> histogramData;


        // noise and gain variables
        double overallNoise;
        double lsbAtComp, gain;

        // min and max code variables
        int maxCode, minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsbAtInp, double _overallNoise, double _pgaAndDspBandwidth)
        {
            // initialize variables
            input = _configInputs;
            overallNoise = _overallNoise;
            output = new HistogramOutputs();

            Setup();
            GenerateCodes(_lsbAtInp);
            CreateHistogramData(_lsbAtInp);

            output.Data = histogramData;
            output.Valid = true;

            // Drops the reference to the caller's inputs so they are not held between calls.
            input = null;
            return output;
        }

        private void Setup()
        {
            // calculate gain
            gain = 4.4 / input.InputRange;

            // calculate LSB at ADC's comparator
            lsbAtComp = 8.8 / Math.Pow(2.0, 16.0);

            // calculate Max and Min code range
            if (input.InputRangeType == RangeType.SEU)
            {
                // Single-ended unipolar ranges use unsigned codes; the other ranges use signed
                // two's-complement codes.
                maxCode = (int)Math.Pow(2.0, 16.0) - 1; // 0 to 65535
                minCode = 0;
            }
            else
            {
                maxCode = (int)Math.Pow(2.0, 15.0) - 1; // -32768 to 32767
                minCode = -1 * (int)Math.Pow(2.0, 15.0);
            }

            // create noised codes of size 2048
            codes = new List<double>();

            // create a list of bins, one per code
            bins = new List<double>();

            // create a list of the number of values in a particular bin
            binValues = new List<int>();

            // create histogram data to pass back to view model
            histogramData = new List<Tuple<double, int>>();
        }

        private void GenerateCodes(double lsbAtInp)
        {
            // determine input value to generate codes
            double inpAtAdcPin, inpAtComp = 0.0, noise, code;
            int codeRounded;
            // A new time-seeded Random per call, so results differ from run to run.
            Random seed = new Random();

            // determine input signal at ADC's pin
            inpAtAdcPin = input.OffsetErrorCalibration ? input.HistDiffInp - input.OffsetErrorValue : input.HistDiffInp;

            // determine input signal at ADC's internal comparator
            if (input.InputRangeType == RangeType.SEU) inpAtComp = inpAtAdcPin * gain * 2.0; // SEU range is halved
            else inpAtComp = inpAtAdcPin * gain;

            // overallNoise represents the standard deviation; this value will be generated about 0 (mean)
            noise = overallNoise;

            // determine scaling factor to be used on the x-axis
            if (Math.Abs(inpAtAdcPin) < 0.000001) output.ScaleXaxis = 1e6;
            else if (Math.Abs(inpAtAdcPin) < 0.001) output.ScaleXaxis = 1000;
            else output.ScaleXaxis = 1;

            // center codes at inputVolt
            for (int i = 0; i < 2048; i++)
            {
                code = GenerateNoise(inpAtComp, noise, seed);
                // Noise and signal are in comparator volts, so dividing by lsbAtComp gives codes;
                // with 8.8 / 65536, about 134.3 uV per code.
                codeRounded = (int)Math.Round(code / lsbAtComp);

                // in case generated code exceeds [minCode, maxCode] range
                if (codeRounded > maxCode) codeRounded = maxCode;
                else if (codeRounded < minCode) codeRounded = minCode;

                codes.Add(codeRounded);
            }

            // calculate noised code mean and std
            output.CodeMean = codes.Average();
            var propertyVariance = codes.Sum(val => (val - output.CodeMean) * (val - output.CodeMean));
            // Population standard deviation: divides by the sample count 2048, not 2047.
            output.CodeStd = Math.Sqrt(propertyVariance / 2048);

            // Voltage statistics use the input-referred LSB passed in, not lsbAtComp.
            output.VoltageMean = output.CodeMean * lsbAtInp;
            output.VoltageStd = output.CodeStd * lsbAtInp;
        }

        private void CreateHistogramData(double lsbAtInp)
        {
            // One bin per integer code from min to max inclusive, e.g. codes 10..14 give 5 bins; a
            // noise-free run gives a single bin.
            int bins_cnt = (int)Math.Round(codes.Max() - codes.Min()) + 1; // number of bins

            // determine the codes/ voltages that each bin should represent; each bin value will be total occurrence of that code in codes
            for (int i = 0; i < bins_cnt; i++)
            {
                // Bins are labelled either by code or by volts scaled by ScaleXaxis, matching the
                // axis chosen in the view.
                if (input.HistXaxisCode) bins.Add((int)Math.Round(codes.Min()) + i);
                else bins.Add((Math.Round(codes.Min()) + i) * lsbAtInp * output.ScaleXaxis);
                binValues.Add(0);
            }

            // determine values of each bin
            foreach (double val in codes)
            {
                int temp = ((int)(val));
                // Codes are whole numbers stored as doubles, so the cast is exact and index runs
                // from 0 to bins_cnt - 1.
                int index = temp - (int)codes.Min();
                binValues[index]++;
            }

            for (int i = 0; i < bins.Count; i++)
                histogramData.Add(new Tuple<double, int>(bins[i], binValues[i]));
        }

        /// <summary>
        /// Generate normal random variation
        /// </summary>
        /// <param name="_mean">Mean value</param>
        /// <param name="_sigma">Standard deviation</param>
        /// <returns>Normal random variation</returns>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            Double u1 = 1.0 - seed.NextDouble();
            Double u2 = 1.0 - seed.NextDouble();
            // Box-Muller transform; u1 is taken as 1 - NextDouble so it lies in (0, 1] and Log
            // never sees zero.
            Double randomStdNormal = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);

            return randomStdNormal * _sigma + _mean;
        }
    }
}
