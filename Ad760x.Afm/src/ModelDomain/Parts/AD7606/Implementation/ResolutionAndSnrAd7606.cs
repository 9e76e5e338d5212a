using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// Responsible for the calculation of the Resolution and SNR of the device
    /// </summary>
    internal class ResolutionAndSnrAd7606: IResolutionAndSnr
    {
        // Input Variables
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        /// <summary>
        /// Carries out the calculation of the Resolution and SNR
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_pgaAndDspBandwidth"></param>
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            // Set Inputs to the ones arriving from the Front End
            input = _configInputs;

            // empty result class init
            output = new ResolutionAndSnrOutputs();

            const double vrefExt = 2.5;
            double pgaAndDspBandwidth = _pgaAndDspBandwidth;
            // 1/5 µs is 200 kHz, halved to a Nyquist bandwidth and divided by the ratio; a ratio
            // of 4 gives 25 kHz.
            double maxSampling = (1 / 5e-6) / (2 * input.OversamplingRatio);

            // 1.34 is multiplied into the bandwidth before the square root, scaling the noise
            // bandwidth of the 135 nV/√Hz density.
            double noiseAdc1 = 135e-9 * Math.Sqrt(maxSampling * 1.34);
            double noisePgaAndDsp = CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidth);

            // Noise of Quantization of the AD7606 at Full Scale Amplitude = 2.5 V
            double noiseQuantization = vrefExt / Math.Pow(2, 15) / Math.Sqrt(12);
            // Independent noise sources are added in quadrature (root sum of squares).
            double noiseOverall = Math.Sqrt(Math.Pow(noiseAdc1, 2) +
                                Math.Pow(noisePgaAndDsp, 2) +
                                Math.Pow(noiseQuantization, 2));

            // SNR Calculation
            double ampAdc  = Math.Abs(input.VinpAmp) / input.InputRange;
            // ampAdc is the input amplitude as a fraction of the range, so the signal is the RMS
            // of that fraction of the 2.5 V reference.
            double snr     = 20 * Math.Log10((vrefExt * ampAdc / Math.Sqrt(2)) / noiseOverall);

            // SNR was already done
            output.Snr           = snr;
            // Dynamic range is the SNR for a full-scale sine, plus 0.5 dB.
            output.DynamicRange  = 20 * Math.Log10((vrefExt / Math.Sqrt(2)) / noiseOverall) + 0.5;
            output.NumberOfBits  = 16;
            output.Noise         = noiseOverall;

            // This back-computes an input-referred noise RMS from the SNR, and then a density over
            // the π/2 noise bandwidth.
            double analogInputSimulink = input.VinpAmp / Math.Sqrt(2) / Math.Pow(10, output.Snr/20);
            output.NoiseSimulink = (analogInputSimulink * analogInputSimulink) / (_pgaAndDspBandwidth * Math.PI / 2) / 2;

            // Transfer Function Numerator and Denominator must have degree of 2
            // Pga parameters
            if (input.InputRange == 10)
            {
                // The PGA coefficients depend only on whether the range is exactly 10; any other
                // range uses the second set. H0 equals A0, so the DC gain is 1.
                output.PGA_A2 = 1;
                output.PGA_A1 = 197905;
                output.PGA_A0 = 20595838854;
                output.PGA_H0 = 20595838854;
            }
            else
            {
                output.PGA_A2 = 1;
                output.PGA_A1 = 134064;
                output.PGA_A0 = 8602749659;
                output.PGA_H0 = 8602749659;
            }
            
            // Set Validity flag
            output.Valid = true;
            
            // clear inputs
            input = null;

            return output;
        }

        /// <summary>
        /// Carries out the calculation of the S/H and PGA noise
        /// </summary>
        /// <param name="_pgaAndDspBandwidth"></param>
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double retVal = 0;

            // The noise densities are per range, and 1.57 (about π/2) turns the single-pole
            // bandwidth into a noise bandwidth.
            if (input.InputRange == 10)
                retVal = 118.27e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            else
                retVal = 191e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);

            return retVal;
        }
    }
}
