/*
 * Builds a noise budget from three terms combined as a root sum of squares: a noise density over a
 * bandwidth set by the oversampling ratio, a PGA and resistor term over the bandwidth the caller
 * passes, and quantization noise. SNR, dynamic range and a noise power are derived from it. The
 * PGA coefficient outputs are fixed sets chosen by whether the input range is 10; A1 and A0 hold
 * the same values StepResponseAd7608 uses for b1 and b0.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class ResolutionAndSnrAd7608 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;
        
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            // Initialisation
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();
            
            // Noise contributions
            var pgaAndDspBandwidth = _pgaAndDspBandwidth;
            // Example: a ratio of 1 gives about 100000 and a ratio of 4 about 25000.
            var dfiltData = 199999.99999999997 / (2 * input.OversamplingRatio);
            var noisePsd = 135e-9 * Math.Sqrt(dfiltData * 1.34);
            var pgaResistorsNoise = CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidth);
            var quantizationNoise = 2.5 / Math.Pow(2, 17) / Math.Sqrt(12); //lsb
            double totalNoise;

            // Total noise
            totalNoise = Math.Sqrt(Math.Pow(noisePsd, 2) + Math.Pow(pgaResistorsNoise, 2) + Math.Pow(quantizationNoise, 2));
            
            // SNR
            var inputVoltageAmplitude = Math.Abs(input.VinpAmp) / input.InputRange;
            // The amplitude is taken as a fraction of the input range and rescaled to 2.5 before
            // the RMS step; VinpAmp 5 at range 10 gives 2.5 × 0.5 / √2 ≈ 0.884.
            var voltageRms = 2.5 * inputVoltageAmplitude / Math.Sqrt(2);  // Vin=2.5
            var tempSnr = 20 * Math.Log10(voltageRms / totalNoise);
            var engineeringSnr = 0.0;

            // The -1.5 dB adjustment applies only for input range 10 with an oversampling ratio of
            // 64.
            if (input.InputRange == 10)
            {
                if (input.OversamplingRatio == 64)
                {
                    engineeringSnr = -1.5; //empirical
                }
            }

            output.Snr = tempSnr + engineeringSnr;

            // Other output data
            output.DynamicRange = 20 * Math.Log10(2.5 / Math.Sqrt(2) / totalNoise) + 0.5;  // Vin=2.5
            output.NumberOfBits = 18;
            output.Noise = totalNoise;
            var noiseSignalPower = input.VinpAmp / Math.Sqrt(2) / Math.Pow(10, (output.Snr / 20));
            output.NoiseSimulink = noiseSignalPower * noiseSignalPower / (_pgaAndDspBandwidth * Math.PI / 2) / 2;

            if (input.InputRange == 10)
            {
                output.PGA_A2 = 1;
                output.PGA_A1 = 197905.091790444;
                output.PGA_A0 = 20595838853.7905;
                output.PGA_H0 = 20595838853.7905;
            }
            else
            {
                output.PGA_A2 = 1;
                output.PGA_A1 = 134063.57792931;
                output.PGA_A0 = 8602749659.02142;
                output.PGA_H0 = 8602749659.02142;
            }
            output.Valid = true;

            // Reset
            input = null;
            
            return output;
        }

        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            var sum = 0.0;
            // The noise density is chosen by whether the range is 10; any other range uses 191e-9.
            if (input.InputRange == 10)
            {
                sum = 118.27e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            }
            else
            {
                sum = 191e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            }

            return sum;
        }
    }
}
