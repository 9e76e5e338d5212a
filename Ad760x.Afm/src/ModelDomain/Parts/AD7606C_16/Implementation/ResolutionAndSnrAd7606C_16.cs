/*
 * Estimates total noise, SNR and dynamic range for one configuration, and fills the PGA
 * coefficient fields of a new ResolutionAndSnrOutputs. Calculate stores the inputs in a field and
 * combines three noise terms as a root-sum-square. It then turns the input amplitude into a
 * fraction of full scale to get SNR, and clears the field before returning. The private helper
 * reads that field, so it only works while Calculate is running.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class ResolutionAndSnrAd7606C_16 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        /// <summary>
        /// The bandwidth argument feeds both the resistor noise term and the NoiseSimulink density;
        /// a zero bandwidth makes NoiseSimulink non-finite.
        /// </summary>
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth) {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double sinAmp;
            double signalRms;

            double pgaAndDspBandwidth = _pgaAndDspBandwidth;

            // The filter bandwidth falls as oversampling rises: OversamplingRatio 4 gives 1e6 / 8
            // = 125000, and the noise term becomes 88e-9 * sqrt(125000) ≈ 31.1e-6.
            double digitalFilterBandwidth = 1e6 / (2 * input.OversamplingRatio);
            double noise = 88e-9 * Math.Sqrt(digitalFilterBandwidth * 1);
            double pgaAndResistorsNoiseContribution = CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidth);

            // A fixed quantization term; the root-sum-square total becomes the Noise output and
            // the reference for both SNR and dynamic range.
            double quantizationNoise = 38.7625e-6;

            double NoiseTotal = Math.Sqrt(Math.Pow(noise, 2) +
                          Math.Pow(pgaAndResistorsNoiseContribution, 2) +
                          Math.Pow(quantizationNoise, 2));

            // sinAmp is the amplitude as a fraction of full scale: SEB with VinpAmp 5 and
            // InputRange 10 gives 0.5, SEU halves the range so the same values give 1.0, and any
            // other type uses VdiffAmp.
            if (input.InputRangeType == RangeType.SEB) {
                sinAmp = Math.Abs(input.VinpAmp) / input.InputRange;
                signalRms = input.VinpAmp / Math.Sqrt(2);
            }
            else if (input.InputRangeType == RangeType.SEU) {
                sinAmp = Math.Abs(input.VinpAmp) / (input.InputRange / 2);
                signalRms = input.VinpAmp / Math.Sqrt(2);
            }
            else {
                sinAmp = Math.Abs(input.VdiffAmp) / input.InputRange;
                signalRms = input.VdiffAmp / Math.Sqrt(2);
            }
            
            /* Snr */
            double snr = 20f * Math.Log10(4.4 * sinAmp / Math.Sqrt(2) / NoiseTotal);
            /* Snr fill */
            output.Snr = snr;
            /* Vnoiserms */
            output.Noise = NoiseTotal;
            /* DynRange */
            output.DynamicRange = 20f * Math.Log10(4.4 / Math.Sqrt(2) / NoiseTotal) + 0.5F;
            /* Numberofbits */
            output.NumberOfBits = 16;
            /* Noisefilter */
            double noiseRms = signalRms / Math.Pow(10, output.Snr / 20);
            // The noise RMS is recovered from the SNR and the signal RMS (at 20 dB it is a tenth
            // of signalRms), then squared and divided by bandwidth * pi / 2 and by 2.
            output.NoiseSimulink = (noiseRms * noiseRms)/ (_pgaAndDspBandwidth * Math.PI / 2) / 2;
            /* PGA_a2 */
            output.PGA_A2 = 0;
            // A0 and H0 are always set equal; they are chosen first by bandwidth mode, then by
            // range.
            output.PGA_A1 = 1;
            if (input.BandwidthModeLow) {
                output.PGA_A0 = 158336;
                output.PGA_H0 = 158336;
            }
            else {
                // Since && binds tighter than ||, this matches range 2.5 with SEB or range 5 with
                // SEU, by exact double equality.
                if ((input.InputRange == 2.5 && input.InputRangeType == RangeType.SEB) || input.InputRange == 5 && input.InputRangeType == RangeType.SEU) {
                    output.PGA_A0 = 942000;
                    output.PGA_H0 = 942000;
                }
                else {
                    output.PGA_A0 = 1.3816 * Math.Pow(10, 6);
                    output.PGA_H0 = 1.3816 * Math.Pow(10, 6);
                }
            }

            output.Valid = true;
            // Each call builds a new output object, so results from earlier calls are not
            // overwritten.
            input = null;
            return output;
        }

        /// <summary>
        /// Looks up a per-range coefficient and scales it by sqrt(1.2 * bandwidth): DIFF at range
        /// 20 with bandwidth 1e6 gives 0.171401e-6 * 1095.4 ≈ 187.8e-6. Ranges are matched by exact
        /// double equality, and any type and range pair not listed returns 0, so this term drops
        /// out of the total.
        /// </summary>
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth) {
            double pgaAndResistorsNoiseContribution = 0;

            if (input.InputRangeType == RangeType.SEU) {
                if (input.InputRange == 12.5) {
                    pgaAndResistorsNoiseContribution = 0.435385e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 10) {
                    pgaAndResistorsNoiseContribution = 0.435385e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 5) {
                    pgaAndResistorsNoiseContribution = 0.766384e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);	
                }
            } 
            else if (input.InputRangeType == RangeType.DIFF) {
                if (input.InputRange == 20) {
                    pgaAndResistorsNoiseContribution = 0.171401e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 12.5) {
                    pgaAndResistorsNoiseContribution = 0.266554e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 10) {
                    pgaAndResistorsNoiseContribution = 0.309473e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 5) {
                    pgaAndResistorsNoiseContribution = 0.393240e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
            }
            else if (input.InputRangeType == RangeType.SEB) {
                if (input.InputRange == 12.5) {
                    pgaAndResistorsNoiseContribution = 0.266554e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 10) {
                    pgaAndResistorsNoiseContribution = 0.221397e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 6.25) {
                    pgaAndResistorsNoiseContribution = 0.309473e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 5) {
                    pgaAndResistorsNoiseContribution = 0.351440e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
                else if (input.InputRange == 2.5) {
                    pgaAndResistorsNoiseContribution = 0.614316e-6 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                }
            }

            return pgaAndResistorsNoiseContribution;
        }
    }
}
