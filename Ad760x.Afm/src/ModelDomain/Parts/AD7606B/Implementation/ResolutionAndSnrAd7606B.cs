/*
 * Computes noise and SNR figures for one configuration. Calculate adds three noise sources in
 * quadrature, turns the total into SNR and dynamic range in decibels, and fills fixed gain-stage
 * coefficients chosen by input range. The helper reads the input field that Calculate sets, so it
 * only works while Calculate runs, before input is set back to null.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class ResolutionAndSnrAd7606B : IResolutionAndSnr
    {
        ConfigInputs input;
        ResolutionAndSnrOutputs output;

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double noiseRms;

            double pgaAndDspBandwidthOfFilter = _pgaAndDspBandwidth;
            // Internal rate halved per oversampling step pair; for example, a ratio of 4 gives
            // 800000 / 8 = 100000.
            double oversamplingFrequency = 799999.9999999999 / (2 * input.OversamplingRatio);

            double adcNoise = 0.000000105 * Math.Sqrt(oversamplingFrequency * 1.34);
            double pgaAndResistorNoise = CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidthOfFilter);
            double quantizationNoise = 0.0000387625;

            // Independent noise sources add as powers, so the total is their root-sum-square.
            double totalNoise = Math.Sqrt(Math.Pow(adcNoise, 2) + Math.Pow(pgaAndResistorNoise, 2) + Math.Pow(quantizationNoise, 2));

            // Signal as a fraction of full scale: amplitude 5 on range 10 gives 0.5, so the SNR
            // numerator is 4.4 × 0.5 / √2 RMS.
            double analogInputSignal = Math.Abs(input.VinpAmp) / input.InputRange;
            double snr = 20 * Math.Log10(4.4 * analogInputSignal / Math.Sqrt(2) / totalNoise);
            output.Snr = snr;

            // Same as SNR with a full-scale input, plus 0.5 dB.
            output.DynamicRange = 20 * Math.Log10(4.4 / Math.Sqrt(2) / totalNoise) + 0.5;
            output.NumberOfBits = 16; // Absolute sensor resolution
            output.Noise = totalNoise;
            // Recovers RMS noise in input-voltage units by undoing the SNR ratio.
            noiseRms = (input.VinpAmp / Math.Sqrt(2) / Math.Pow(10, (output.Snr / 20)));
            output.NoiseSimulink = (noiseRms * noiseRms / (_pgaAndDspBandwidth * Math.PI / 2) / 2);

            output.PGA_A2 = 0;  // fixed
            output.PGA_A1 = 1;  // fixed

            // Exact double comparisons: any range other than 2.5 or 5 takes the 10 V coefficients.
            if (input.InputRange == 2.5)
            {
                output.PGA_A0 = 73287.5;
                output.PGA_H0 = 74346.1;
            }
            else if (input.InputRange == 5)
            {
                output.PGA_A0 = 94760.8;
                output.PGA_H0 = 94627.5;
            }
            else
            {
                output.PGA_A0 = 145117; // Input range of 10V
                output.PGA_H0 = 145120;
            }

            output.Valid = true;
            input = null;

            return output;
        }

        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double pgaAndResistorNoise = 0;

            // Any range other than 10 or 5, including 2.5, uses the largest noise density.
            if (input.InputRange == 10)
            {
                pgaAndResistorNoise = (3.4323 * Math.Pow(10, -7)) * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else if (input.InputRange == 5)
            {
                pgaAndResistorNoise = (5.41 * Math.Pow(10, -7)) * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else
            {
                pgaAndResistorNoise = (9.8 * Math.Pow(10, -7)) * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            return pgaAndResistorNoise;
        }
    }
}
