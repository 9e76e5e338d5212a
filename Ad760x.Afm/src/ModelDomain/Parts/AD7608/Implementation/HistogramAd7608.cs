/*
 * Simulates a noise histogram: 2048 output codes are drawn from a normal distribution centred on
 * the scaled differential input, with the overall noise as sigma, then rounded to codes of 5/2^18
 * and clipped to ±2^17. Calculate runs Setup, GenerateCodes and CreateHistogramData in that order,
 * because each stage fills the lists and fields the next one reads. A new generator is created on
 * every call, so repeated calls with the same inputs give different data. Code mean and population
 * standard deviation are reported in codes and, through the caller's LSB, in volts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class HistogramAd7608 : IHistogram
    {
        private const int NumberOfSamples = 2048;
        private ConfigInputs input;
        private HistogramOutputs output;

        private List<double> codes;
        private List<double> bins;
        private List<int> binValues;
        private List<Tuple<double, int>> histogramData;

        private double overallNoise;
        private double lsbAtComp;
        private double gain;
        private double offsetError;
        private int maxCode;
        private int minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsbAtInp, double _overallNoise,
            double _pgaAndDspBandwidth)
        {
            // Initialisation
            input = _configInputs;
            overallNoise = _overallNoise;
            output = new HistogramOutputs();

            Setup();
            GenerateCodes(_lsbAtInp);
            CreateHistogramData(_lsbAtInp);

            // Save to output
            output.Data = histogramData;
            output.Valid = true;
            
            // Reset
            input = null;
            
            return output;
        }
        
        private void Setup()
        {
            // gain maps an input voltage onto the span that lsbAtComp divides; a range of 10 gives
            // 0.25.
            gain = 2.5 / input.InputRange;
            lsbAtComp = 5 / Math.Pow(2, 18);
            maxCode = (int) Math.Pow(2, 17);
            minCode = -(int) Math.Pow(2, 17);
            codes = new List<double>();
            bins = new List<double>();
            binValues = new List<int>();
            histogramData = new List<Tuple<double, int>>();
        }

        private void GenerateCodes(double lsbAtInp)
        {
            // Declarations
            int outputCodeDecimalValue;
            double inputBeforeGain;
            double noiseMean, noiseSigma;
            double codeSum;

            // Create gaussian normal distribution with noise sigma and mean of the input at the adc input terminal
            var rand = new Random();  // initialize random number generator


            //// Find limits of input 
            inputBeforeGain = input.HistDiffInp;
            // With RangeType.SEU the scaled mean is doubled; other range types use it as is.
            if (input.InputRangeType == RangeType.SEU)
            {
                noiseMean = inputBeforeGain * gain * 2;
            }
            else
            {
                noiseMean = inputBeforeGain * gain;
            }
            noiseSigma = overallNoise;

            // Find scale of the input x axis
            if (Math.Abs(inputBeforeGain) < 0.000001)
            {
                output.ScaleXaxis = 1000000;  // uV
            }
            else if (Math.Abs(inputBeforeGain) < 0.001)
            {
                output.ScaleXaxis = 1000;  // mV
            }
            else
            {
                output.ScaleXaxis = 1;  // V
            }


            //// Calculate codes
            for (var i = 0; i < NumberOfSamples; i++)
            {
                var vint = GenerateNoise(noiseMean, noiseSigma, rand);
                // Converts volts to an integer code; 0.00005 / (5/262144) ≈ 2.62 rounds to code 3.
                outputCodeDecimalValue = (int) Math.Round((vint / lsbAtComp));

                // Clip codes at the end values for 18 bits
                if (outputCodeDecimalValue > maxCode)
                    outputCodeDecimalValue = maxCode;
                else if (outputCodeDecimalValue < minCode)
                    outputCodeDecimalValue = minCode;

                codes.Add(outputCodeDecimalValue);
            }

            //// Perform output calculations
            output.CodeMean = codes.Average();
            codeSum = codes.Select(val => (val - output.CodeMean) * (val - output.CodeMean)).Sum();
            // Divides by the sample count, not the count minus one, so this is the population
            // standard deviation.
            output.CodeStd = Math.Sqrt(codeSum / NumberOfSamples);

            output.VoltageMean = output.CodeMean * lsbAtInp;
            output.VoltageStd = output.CodeStd * lsbAtInp;
        }

        private void CreateHistogramData(double lsbAtInp)
        {
            // Find bins
            var numberOfBins = (int)Math.Round((codes.Max() - codes.Min())) + 1;

            // One bin per integer code from the smallest to the largest drawn code; codes from -3
            // to 2 give six bins.
            for (var j = 0; j < numberOfBins; j++)
            {
                // Bins are labelled either by code or by voltage in the chosen axis unit, using
                // the caller's LSB.
                if (input.HistXaxisCode)
                {
                    bins.Add((int)Math.Round(codes.Min()) + j);
                }
                else
                {
                    bins.Add((Math.Round(codes.Min()) + j) * lsbAtInp * output.ScaleXaxis);
                }

                binValues.Add(0);
            }

            // Find number of samples in each bin
            foreach (var code in codes)
            {
                var codeVal = (int) code;
                // Codes are whole numbers held as doubles, so subtracting the minimum gives an
                // index from 0 to numberOfBins - 1; code -3 lands in bin 0 when -3 is the minimum.
                var index = codeVal - (int) codes.Min();
                binValues[index]++;
            }

            // Save to output
            for (var i = 0; i < bins.Count; ++i)
                histogramData.Add(new Tuple<double, int>(bins[i], binValues[i]));
        }
        
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Box-Muller transform; 1 minus NextDouble lies in (0, 1], which keeps Math.Log(u1)
            // finite.
            var u1 = 1.0 - seed.NextDouble();
            var u2 = 1.0 - seed.NextDouble();
            var randomNormal = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            return randomNormal * _sigma + _mean;
        }
    }
}
