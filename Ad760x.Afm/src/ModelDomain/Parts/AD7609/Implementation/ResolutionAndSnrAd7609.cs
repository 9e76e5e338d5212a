/*
 * Estimates noise, SNR and dynamic range for one configuration by summing three noise terms in
 * quadrature. The terms are a sinc-filter term whose bandwidth shrinks with the oversampling
 * ratio, a PGA and resistor term from the supplied bandwidth, and quantisation noise. Fixed
 * corrections are then applied for some pairs of range and ratio. The method also reports a noise
 * value derived back from the SNR, and a set of PGA coefficients chosen by input range.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class ResolutionAndSnrAd7609 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.ResolutionAndSnrOutputs output;

        public DataTransferObjects.FunctionOutputs.ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {

            input = _configInputs;

            output = new DataTransferObjects.FunctionOutputs.ResolutionAndSnrOutputs();

            //first order sinc filter
            double tmpNoiseSimulink;
            double pgaAndDspBandwidth = _pgaAndDspBandwidth;

            // The bandwidth halves each time the ratio doubles. With ratio 1 it is about 1E5, and
            // the sinc term becomes 135E-9 × √(1.34E5) ≈ 49.4E-6.
            double sincBw = 199999.99999999997 / (2 * input.OversamplingRatio);
            double sincNoise = 135E-9 * Math.Sqrt(sincBw * 1.34);

            double pgaNoise = CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidth);

            // Quantisation noise is one code of 2.5 / 2^17 divided by √12, about 5.5E-6.
            double qe = 2.5 / Math.Pow(2, 17) / Math.Sqrt(12);


            double oNoise = Math.Sqrt(Math.Pow(sincNoise, 2) + Math.Pow(pgaNoise, 2) + Math.Pow(qe, 2));

            double vAmp = Math.Abs(input.VdiffAmp) / input.InputRange;
            // The amplitude is taken as a fraction of the range, scaled to a 2.5 full scale and
            // converted to RMS before it is divided by the total noise.
            double snr = 20 * Math.Log10(2.5 * vAmp / Math.Sqrt(2) / oNoise);

            double fadjust = 0;
            // Corrections apply only for ratios 32 and 64; every other ratio keeps fadjust at 0.
            if (input.InputRange == 20)
            {
                if (input.OversamplingRatio == 32)
                    fadjust = -1.7;
                else if (input.OversamplingRatio == 64)
                    fadjust = -2.9;
            }
            else
            {
                if (input.OversamplingRatio == 64)
                    fadjust = -2.3;
                else if (input.OversamplingRatio == 32)
                    fadjust = -0.9;
            }

            output.Snr = snr + fadjust;
            output.DynamicRange = (20 * Math.Log10(2.5 / Math.Sqrt(2) / oNoise) + 0.5);
            output.NumberOfBits = 18;
            output.Noise = oNoise;

            // Recovers the RMS noise implied by the corrected SNR, then divides its square by the
            // bandwidth term and by 2.
            tmpNoiseSimulink = input.VdiffAmp / Math.Sqrt(2) / Math.Pow(10, (output.Snr / 20));
            output.NoiseSimulink = tmpNoiseSimulink * tmpNoiseSimulink / (_pgaAndDspBandwidth * Math.PI / 2) / 2;

            if (input.InputRange == 10)
            {
                output.PGA_A2 = 1;
                output.PGA_A1 = 282051.3;
                output.PGA_A0 = 4.00641E10;
                output.PGA_H0 = 4.00641E10;
            }
            else
            {
                output.PGA_A2 = 1;
                output.PGA_A1 = 197905.091790444;
                output.PGA_A0 = 20595838853.7905;
                output.PGA_H0 = 20595838853.7905;
            }



            output.Valid = true;
            input = null;
            return output;
        }

        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double pgaNoise = 0;
            if (input.InputRange == 10)
                pgaNoise = 118.27E-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            else
                pgaNoise = 80E-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.57);

            return pgaNoise;
        }
    }
}
