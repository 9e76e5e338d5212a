/*
 * Estimates noise, SNR and dynamic range for the 18-bit model from the oversampling ratio, the
 * PGA/DSP bandwidth and the input range, and fills a ResolutionAndSnrOutputs with them together
 * with fixed PGA pole values. Calculate keeps the inputs in a field so the private noise helper
 * can read the range settings. It combines a modulator term, a PGA-and-resistor term and a fixed
 * reference term as a root sum of squares. It clears that field before returning.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using DataTransferObjects.FunctionOutputs;
    using DataTransferObjects;
    using CommonTypes;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class ResolutionAndSnrAd7606C_18 : IResolutionAndSnr
    {
        #region Fields
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;
        #endregion

        #region FunctionMembers
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double vdiff;
            double vdiff_RMS;
            //Sigma-Delta Noise
            double PgaAndDspBandwidth = _pgaAndDspBandwidth;

            // OversamplingRatio is an integer type, so this divides in integers before converting
            // to double: a ratio of 3 gives 166666, not 166666.67. A higher ratio lowers Frequency
            // and so Emod; ratio 4 gives 125000 and Emod = 88e-9·√125000 ≈ 31.1 µV.
            double Frequency = 1000000 / (2 * input.OversamplingRatio);
            double Emod = 88e-9 * Math.Sqrt(Frequency * 1.0);
            //PGA Noise
            double Epga_r = CalculatePgaAndResistorsNoiseContribution(PgaAndDspBandwidth);

            //Reference buffer noise
            double Eref = 0.00000969063;

            //Total noise in V
            double Ct = Math.Sqrt(Math.Pow(Emod, 2) + Math.Pow(Epga_r, 2) + Math.Pow(Eref, 2));
            // vdiff is the amplitude as a fraction of full scale, taken as an absolute value. SEU
            // halves the range first, so VinpAmp 5 on a 10 V SEU range gives 1.0. The RMS value
            // keeps the sign of the amplitude, which drops out once it is squared below.
            if (input.InputRangeType == RangeType.SEB)
            {
                vdiff = Math.Abs(input.VinpAmp) / input.InputRange;
                vdiff_RMS = (input.VinpAmp) / Math.Sqrt(2.0);
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                vdiff = Math.Abs(input.VinpAmp) / (input.InputRange / 2);
                vdiff_RMS = (input.VinpAmp) / Math.Sqrt(2.0);
            }
            else
            {
                vdiff = Math.Abs(input.VdiffAmp) / input.InputRange;
                vdiff_RMS = (input.VdiffAmp) / Math.Sqrt(2.0);
            }

            //Max SNR
            double SNR = 20 * Math.Log10(4.4 * vdiff / Math.Sqrt(2) / Ct);

            // SNR scales with vdiff: at full scale (vdiff = 1) it equals DynamicRange without the
            // 0.5 dB added there, and halving the amplitude lowers it by about 6.02 dB.
            output.Snr = SNR;
            output.DynamicRange = 20 * Math.Log10(4.4 / Math.Sqrt(2) / Ct) + 0.5;
            output.NumberOfBits = 18;
            output.Noise = Ct;
            // Undoing the SNR gives tempVal = vdiff_RMS·√2·Ct/(4.4·vdiff). Its square is then
            // divided by bandwidth·π/2 and halved.
            double tempVal = vdiff_RMS / Math.Pow(10, output.Snr / 20);

            output.NoiseSimulink = (tempVal * tempVal) / (_pgaAndDspBandwidth * Math.PI / 2) / 2;
            output.PGA_A2 = 0;
            output.PGA_A1 = 1;
            // PGA_A0 and PGA_H0 always get the same value: one value in low-bandwidth mode and
            // otherwise a lower one only for the 2.5 V SEB and 5 V SEU ranges. && binds tighter
            // than ||, so each range/type pair is tested as a unit.
            if (input.BandwidthModeLow == true)
            {
                output.PGA_A0 = 0.158336e6;
                output.PGA_H0 = 0.158336e6;
            }
            else
            {
                if (input.InputRange == 2.5 && input.InputRangeType == RangeType.SEB || (input.InputRange == 5 && input.InputRangeType == RangeType.SEU))
                {
                    output.PGA_A0 = 0.942e6;
                    output.PGA_H0 = 0.942e6;
                }
                else
                {
                    output.PGA_A0 = 1.3816e6;
                    output.PGA_H0 = 1.3816e6;
                }
            }
            output.Valid = true;

            input = null; //In order to ensure we don't misuse
            return output;
        }
        /// <summary>
        /// Returns a per-range coefficient times √(1.2·bandwidth); for example DIFF 10 V at 100 kHz
        /// gives 0.000000309473·√120000 ≈ 107 µV. Ranges are matched by exact double equality, and
        /// any range or type not listed returns 0, leaving only the modulator and reference noise
        /// in the total.
        /// </summary>
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double ret = 0;
            if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputRange == 10.0 || input.InputRange == 12.5)
                    ret = 0.000000435385 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 5)
                    ret = 0.000000766384 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                if (input.InputRange == 20.0)
                    ret = 0.000000171401 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 12.5)
                    ret = 0.000000266554 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 10.0)
                    ret = 0.000000309473 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 5)
                    ret = 0.000000393240 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else if (input.InputRangeType == RangeType.SEB)
            {
                if (input.InputRange == 12.5)
                    ret = 0.000000266554 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 10.0)
                    ret = 0.000000221397 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 6.25)
                    ret = 0.000000309473 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 5.0)
                    ret = 0.000000351440 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (input.InputRange == 2.5)
                    ret = 0.000000614316 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            return ret;
        }
        #endregion
    }
}
