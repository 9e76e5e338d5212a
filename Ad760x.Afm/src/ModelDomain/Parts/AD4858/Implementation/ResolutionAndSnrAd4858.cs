/*
 * Computes SNR, dynamic range, noise, a simulation noise figure and the bit count for one
 * configuration, using tabulated noise density. Calculate picks a large test signal and a small
 * one (range divided by 1000) according to the input range type, and gets a noise value for each
 * from CalculateNoiseAC. CalculateNoiseAC chooses a table set by InputRangeIndex and shdr mode,
 * finds the nearest grid point, interpolates the density there and scales it by bandwidth. The
 * helpers read the shared input field, which Calculate assigns first and sets to null at the end,
 * so they only work inside a Calculate call. CalculateNoiseDC is a separate static path that
 * interpolates a one-dimensional table and needs no instance state.
 */
using Ad760x.Afm.CommonTypes;

using Ad760x.Afm.DataTransferObjects;

using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    internal class ResolutionAndSnrAd4858 : IResolutionAndSnr
    {
        /// <summary>
        /// The input data
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The calculation results.
        /// </summary>
        private ResolutionAndSnrOutputs output;

        /// <summary>
        /// Calculates the behavior based on the ConfigInputs data members.
        /// </summary>
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            // CalculateNoiseAC and selectNoiseDataforSpan read this field, so it has to be
            // assigned before they run.
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double vinptst = 0;
            double vcmtst = 0;
            double vdifftst = 0;
            double vMinustst = 0;
            double pgaDspBw = _pgaAndDspBandwidth;

            // Each branch sets the amplitude and offset of the large test (vinptst, vcmtst) and of
            // the small test (vdifftst, vMinustst). Any other range type leaves all four at zero,
            // so the logarithms below give negative infinity or NaN.
            if (input.InputRangeType == RangeType.SEB)
            {
                vinptst = input.VinpAmp;
                vcmtst = input.VinpOffset - input.VinmOffset;
                // In SEB the small test amplitude is InputRange/1000 with half of it as offset, so
                // a range of 10 gives 0.01 and 0.005.
                vdifftst = input.InputRange / 1000;
                vMinustst = vdifftst / 2;
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                vinptst = input.VinpAmp;
                vcmtst = input.VinpOffset - input.VinmOffset;
                // In SEU the small amplitude and its offset are both InputRange/2000, so a range
                // of 10 gives 0.005 each.
                vdifftst = input.InputRange / 2000;
                vMinustst = input.InputRange / 2000;
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                // In DIFF the test uses the differential amplitude and applies no offset to either
                // test.
                vinptst = input.VdiffAmp;
                vcmtst = 0;
                vdifftst = input.InputRange / 1000;
                vMinustst = 0;
            }
            else if (input.InputRangeType == RangeType.ARB_UN)
            {
                // The amplitude is capped at SupplyVcc - 3.2, but vcmtst keeps the uncapped half
                // range. With a range of 20 and Vcc of 12, the amplitude becomes 8.8 while the
                // offset stays 10, and the small test becomes 0.0088.
                vinptst = vcmtst = input.InputRange / 2;
                if (vinptst > (input.SupplyVcc - 3.2))
                    vinptst = (input.SupplyVcc - 3.2);
                vdifftst = vinptst / 1000;
                vMinustst = vinptst / 1000;
            }
            else if (input.InputRangeType == RangeType.ARB)
            {
                // The cap uses SupplyVcc - SupplyVee, so the result depends on the sign convention
                // used for SupplyVee.
                vinptst = input.InputRange;
                if (vinptst > (input.SupplyVcc - input.SupplyVee - 6.4))
                    vinptst = (input.SupplyVcc - input.SupplyVee - 6.4);
                vdifftst = vinptst / 1000;
                vMinustst = 0;
            }

            // Both values come from CalculateNoiseAC: noiseDC belongs to the large test and
            // noiseAC to the small one.
            double noiseDC = CalculateNoiseAC(vinptst, vcmtst, pgaDspBw, input.ShdrModeOn);
            double noiseAC = CalculateNoiseAC(vdifftst, vMinustst, pgaDspBw, input.ShdrModeOn);

            // Dividing the amplitude by sqrt(2) gives its RMS value. An amplitude of 10 with noise
            // of 1e-4 gives 20*log10(70711), about 97.0 dB.
            double snr = 20 * Math.Log10(vinptst / Math.Sqrt(2) / noiseDC);
            // The small test is 1000 times smaller, and 20*log10(1000) = 60, so adding 60 dB
            // restates the result at full scale.
            double dr = 20 * Math.Log10(vdifftst / Math.Sqrt(2) / noiseAC) + 60;

            output.Snr = snr;
            // Inverting the SNR just computed recovers noiseDC. The figure is then squared and
            // divided by (bandwidth*pi/2) and by 2, so a zero bandwidth gives infinity.
            double calculateNoise = (vinptst / Math.Sqrt(2)) / Math.Pow(10, output.Snr / 20);
            output.NoiseSimulink = ((calculateNoise) * (calculateNoise) / (_pgaAndDspBandwidth * Math.PI / 2) / 2);

            // These PGA coefficients are fixed values that do not depend on the input.
            output.PGA_A2 = 0.0;
            output.PGA_A1 = 1.0;
            output.PGA_A0 = 6.908e+7;
            output.PGA_H0 = 6.908e+7;

            // Only a ratio of exactly 1 gives 20 bits, and every other ratio gives 24.
            if (input.OversamplingRatio == 1)
                output.NumberOfBits = 20;
            else
                output.NumberOfBits = 24;

            output.Noise = noiseDC;
            output.DynamicRange = dr;
            output.Valid = true;

            // Clearing the field means the private helpers cannot be used again until the next
            // Calculate call assigns it.
            input = null;

            return output;
        }

        /// <summary>
        /// The absolute amplitude is used for the nearest-point search, but the signed amplitude is
        /// passed to the interpolation, and the result is density scaled to a noise value.
        /// </summary>
        private double CalculateNoiseAC(double inputAmp, double inputOffset, double _pgaAndDspBandwidth, bool _shdrMode)
        {
            int ampIndex = 0;
            int offIndex = 0;
            double pnzAdcRld, nzDpsd;
            // The 1x1 arrays are placeholders that selectNoiseDataforSpan always replaces with
            // table references.
            double[,] sineAmp = new double[1, 1];
            double[,] sineOff = new double[1, 1];
            double[,] nzpsdMat = new double[1, 1];

            selectNoiseDataforSpan(ref sineAmp, ref sineOff, ref nzpsdMat, _shdrMode);
            findClosestIndex(Math.Abs(inputAmp), inputOffset, ref ampIndex, ref offIndex, sineAmp, sineOff);
            nzDpsd = interpTable(sineAmp, sineOff, nzpsdMat, ampIndex, offIndex, inputAmp, inputOffset);

            // With oversampling, the density is scaled by sqrt(500000/(CnvstFrequency/2)): 1e6
            // gives a factor of 1, and 250e3 gives a factor of 2.
            if (input.OversamplingRatio > 1)
                nzDpsd *= Math.Sqrt(500000 / ((input.CnvstFrequency / 2)));

            // Without oversampling the density is integrated over a fixed 500000; otherwise it
            // uses 1.2 times the bandwidth, so a bandwidth of 10000 gives a factor of sqrt(12000),
            // about 109.5.
            pnzAdcRld = input.OversamplingRatio == 1
                            ? nzDpsd * Math.Sqrt(500000)
                            : nzDpsd * Math.Sqrt(_pgaAndDspBandwidth * 1.2);

            return pnzAdcRld;
        }

        #region Helper Methods For SNR Calculation

        //Selects judicious noise data to be used for interpolation, based on input span, SHortDelayMode and Oversampling mode ON or OFF
        private void selectNoiseDataforSpan(ref double[,] sineAmp, ref double[,] sineOff, ref double[,] nzpsdMat, bool shdrMode)
        {
            // Indices 0 to 14 select their own table set, and any other value, negative or above
            // 14, falls through to set 15. sineAmp is read as a column ([i,0]), sineOff as a row
            // ([0,j]) and the density matrix as [amp, off]. The ref parameters end up pointing at
            // the static arrays themselves, so writing through them would change the shared
            // tables.
            if (input.InputRangeIndex == 0)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss0_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss0_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss0_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss0_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss0_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss0_shdr0;
                }
            }
            else if (input.InputRangeIndex == 1)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss1_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss1_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss1_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss1_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss1_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss1_shdr0;
                }
            }
            else if (input.InputRangeIndex == 2)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss2_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss2_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss2_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss2_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss2_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss2_shdr0;
                }
            }
            else if (input.InputRangeIndex == 3)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss3_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss3_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss3_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss3_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss3_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss3_shdr0;
                }
            }
            else if (input.InputRangeIndex == 4)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss4_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss4_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss4_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss4_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss4_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss4_shdr0;
                }
            }
            else if (input.InputRangeIndex == 5)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss5_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss5_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss5_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss5_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss5_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss5_shdr0;
                }
            }
            else if (input.InputRangeIndex == 6)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss6_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss6_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss6_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss6_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss6_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss6_shdr0;
                }
            }
            else if (input.InputRangeIndex == 7)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss7_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss7_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss7_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss7_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss7_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss7_shdr0;
                }
            }
            else if (input.InputRangeIndex == 8)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss8_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss8_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss8_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss8_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss8_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss8_shdr0;
                }
            }
            else if (input.InputRangeIndex == 9)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss9_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss9_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss9_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss9_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss9_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss9_shdr0;
                }
            }
            else if (input.InputRangeIndex == 10)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss10_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss10_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss10_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss10_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss10_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss10_shdr0;
                }
            }
            else if (input.InputRangeIndex == 11)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss11_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss11_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss11_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss11_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss11_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss11_shdr0;
                }
            }
            else if (input.InputRangeIndex == 12)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss12_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss12_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss12_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss12_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss12_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss12_shdr0;
                }
            }
            else if (input.InputRangeIndex == 13)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss13_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss13_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss13_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss13_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss13_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss13_shdr0;
                }
            }
            else if (input.InputRangeIndex == 14)
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss14_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss14_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss14_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss14_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss14_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss14_shdr0;
                }
            }
            else
            {
                if (shdrMode)
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss15_shdr1;
                    sineOff = ConstantsAd4858.sineOff_ss15_shdr1;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss15_shdr1;
                }
                else
                {
                    sineAmp = ConstantsAd4858.sineAmp_ss15_shdr0;
                    sineOff = ConstantsAd4858.sineOff_ss15_shdr0;
                    nzpsdMat = ConstantsAd4858.nzPSDvsSineAmpOff_ss15_shdr0;
                }
            }
        }

        //Finds closest index of given amplitude and offset in the sine amplitude and sine offset tables
        private void findClosestIndex(double amp, double offset, ref int ampIndex, ref int offIndex, double[,] sineAmp, double[,] sineOff)
        {
            // This is a linear nearest-value scan on each axis. A strict comparison keeps the
            // earliest index on ties, so amp 4.2 against {1, 2.5, 5, 10} (differences 3.2, 1.7,
            // 0.8, 5.8) gives index 2. Length counts all elements, so this relies on sineAmp
            // having one column and sineOff one row.
            double differenceFromTargetAmp = 0, differenceFromTargetOffset = 0;

            ampIndex = 0;
            offIndex = 0;

            differenceFromTargetAmp = Math.Abs(amp - sineAmp[0, 0]);

            for (int i = 1; i < (sineAmp.Length); i++)
                if (Math.Abs(amp - sineAmp[i, 0]) < differenceFromTargetAmp)
                {
                    differenceFromTargetAmp = Math.Abs(amp - sineAmp[i, 0]);
                    ampIndex = i;
                }

            differenceFromTargetOffset = Math.Abs(offset - sineOff[0, 0]);

            for (int i = 1; i < (sineOff.Length); i++)

                if (Math.Abs(offset - sineOff[0, i]) < differenceFromTargetOffset)
                {
                    differenceFromTargetOffset = Math.Abs(offset - sineOff[0, i]);
                    offIndex = i;
                }
        }

        /// <summary>
        /// From the nearest grid point, this steps one cell toward the input on each axis and adds
        /// the two one-dimensional slope corrections, which is not bilinear. Zero entries are
        /// treated as having no data, and the fallback cases and recursion move the base point
        /// until usable neighbours are found. The neighbour indices must stay inside the tables.
        /// </summary>
        private double interpTable(double[,] sineAmp, double[,] sineOff, double[,] nzpsdMat, int ampIndex, int offIndex, double inputAmp, double inputOffset)
        {
            int signOffInterp, signAmpInterp;
            double nzPsd = 0;
            double slopeAmp, slopeOffset;

            // The sign is the direction of the neighbour to interpolate toward, and 0 means an
            // exact grid match, which makes that slope zero.
            if (inputOffset > sineOff[0, offIndex])
                signOffInterp = 1;
            else if (inputOffset < sineOff[0, offIndex])
                signOffInterp = -1;
            else
                signOffInterp = 0;

            if (inputAmp > sineAmp[ampIndex, 0])
                signAmpInterp = 1;
            else if (inputAmp < sineAmp[ampIndex, 0])
                signAmpInterp = -1;
            else
                signAmpInterp = 0;

            // Main case: the base point and both chosen neighbours have data. For example, with
            // base 2e-8, an amplitude neighbour of 3e-8 one unit away, an input 0.5 above the base
            // and an exact offset, the result is 2e-8 + 1e-8*0.5 = 2.5e-8.
            if (nzpsdMat[ampIndex, offIndex] != 0 && nzpsdMat[ampIndex + signAmpInterp, offIndex] != 0 && nzpsdMat[ampIndex, offIndex + signOffInterp] != 0)
            {
                slopeOffset = signOffInterp == 0 ? 0 : ((nzpsdMat[ampIndex, offIndex + signOffInterp] - nzpsdMat[ampIndex, offIndex]) / ((sineOff[0, offIndex + signOffInterp]) - sineOff[0, offIndex]));
                slopeAmp = signAmpInterp == 0 ? 0 : ((nzpsdMat[ampIndex + signAmpInterp, offIndex] - nzpsdMat[ampIndex, offIndex]) / ((sineAmp[ampIndex + signAmpInterp, 0]) - sineAmp[ampIndex, 0]));
                nzPsd = nzpsdMat[ampIndex, offIndex] + ((slopeAmp) * (inputAmp - sineAmp[ampIndex, 0])) + ((slopeOffset) * (inputOffset - sineOff[0, offIndex]));
            }
            else if (nzpsdMat[ampIndex, offIndex] != 0 && ampIndex > 0 && offIndex > 0 && offIndex < sineOff.Length)
            {
                if (nzpsdMat[ampIndex, offIndex + signOffInterp] != 0 && nzpsdMat[ampIndex, offIndex - signOffInterp] != 0)
                {
                    if (nzpsdMat[ampIndex, offIndex + signOffInterp] == 0)
                        signOffInterp = -signOffInterp;

                    if (nzpsdMat[ampIndex + signAmpInterp, offIndex] == 0)
                        signAmpInterp = -signAmpInterp;

                    slopeOffset = signOffInterp == 0 ? 0 : ((nzpsdMat[ampIndex, offIndex + signOffInterp] - nzpsdMat[ampIndex, offIndex]) / ((sineOff[0, offIndex + signOffInterp]) - sineOff[0, offIndex]));
                    slopeAmp = signAmpInterp == 0 ? 0 : ((nzpsdMat[ampIndex + signAmpInterp, offIndex] - nzpsdMat[ampIndex, offIndex]) / ((sineAmp[ampIndex + signAmpInterp, 0]) - sineAmp[ampIndex, 0]));
                    nzPsd = nzpsdMat[ampIndex, offIndex] + ((slopeAmp) * (inputAmp - sineAmp[ampIndex, 0])) + ((slopeOffset) * (inputOffset - sineOff[0, offIndex]));
                }
                else
                    nzPsd = interpTable(sineAmp, sineOff, nzpsdMat, ampIndex - 1, offIndex, Math.Abs(inputAmp), inputOffset);
            }
            else if (offIndex > (sineOff.Length + 1) / 2)
                nzPsd = interpTable(sineAmp, sineOff, nzpsdMat, ampIndex, offIndex - 1, Math.Abs(inputAmp), inputOffset);
            else
                nzPsd = interpTable(sineAmp, sineOff, nzpsdMat, ampIndex, offIndex + 1, Math.Abs(inputAmp), inputOffset);

            return nzPsd;
        }

        /// <summary>
        /// This static variant uses a one-dimensional amplitude table and never reads the instance
        /// input. The range must equal one of the eight listed values exactly, because
        /// floating-point equality is used, and any other value keeps column 0.
        /// </summary>
        public static double CalculateNoiseDC(double range, double Vdiff, double _pgaAndDspBandwidth, bool _shdrMode, int _oversamplingRatio, double _cnvstFrequency)
        {
            double _pnzAdcRld = 0, npsd_flat, m1;
            int index = 0;
            int rangeIndex = 0;

            if (range == 2.5)
                rangeIndex = 0;
            else if (range == 5)
                rangeIndex = 1;
            else if (range == 6.25)
                rangeIndex = 2;
            else if (range == 10)
                rangeIndex = 3;
            else if (range == 12.5)
                rangeIndex = 4;
            else if (range == 20)
                rangeIndex = 5;
            else if (range == 25)
                rangeIndex = 6;
            else if (range == 40)
                rangeIndex = 7;

            // This finds the first table amplitude above Vdiff, then clamps the index to 1 through
            // 92 so that the segment index-1 to index always exists. Values beyond the ends are
            // extrapolated from the first or last segment.
            for (index = 0; index < 93; index++)
                if (ConstantsAd4858.sineVampDC[index] > Vdiff)
                    break;

            if (index == 93)
                index = 92;

            if (index == 0)
                index = 1;

            if (_shdrMode)
            {
                // When the upper point has no data, the segment shifts one row down before the
                // linear interpolation.
                if (ConstantsAd4858.nzpsdSHDOnDC[index, rangeIndex] == 0)
                    index--;

                m1 = (ConstantsAd4858.nzpsdSHDOnDC[index, rangeIndex] - ConstantsAd4858.nzpsdSHDOnDC[index - 1, rangeIndex]) / (ConstantsAd4858.sineVampDC[index] - ConstantsAd4858.sineVampDC[index - 1]);
                npsd_flat = ConstantsAd4858.nzpsdSHDOnDC[index - 1, rangeIndex] + m1 * (Vdiff - ConstantsAd4858.sineVampDC[index - 1]);
            }
            else
            {
                if (ConstantsAd4858.nzpsdSHDOffDC[index, rangeIndex] == 0)
                    index--;

                m1 = (ConstantsAd4858.nzpsdSHDOffDC[index, rangeIndex] - ConstantsAd4858.nzpsdSHDOffDC[index - 1, rangeIndex]) / (ConstantsAd4858.sineVampDC[index] - ConstantsAd4858.sineVampDC[index - 1]);
                npsd_flat = ConstantsAd4858.nzpsdSHDOffDC[index - 1, rangeIndex] + m1 * (Vdiff - ConstantsAd4858.sineVampDC[index - 1]);
            }

            // The scaling matches CalculateNoiseAC: a fixed 500000 without oversampling, and
            // otherwise the CnvstFrequency factor combined with 1.2 times the bandwidth.
            if (_oversamplingRatio == 1)
            {
                _pnzAdcRld = npsd_flat * Math.Sqrt(500000);
            }
            else
            {
                _pnzAdcRld = Math.Sqrt(500000 / ((_cnvstFrequency) / 2)) * npsd_flat * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }

            return _pnzAdcRld;
        }
    }

    #endregion
}
