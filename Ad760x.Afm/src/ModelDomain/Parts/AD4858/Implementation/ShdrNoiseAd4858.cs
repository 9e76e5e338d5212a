/*
 * Builds one period of the configured input sine and, point by point, the noise predicted for the
 * instantaneous input level, returning both as time series. Calculate keeps the config in a field,
 * and CalculateAnalogDomain picks amplitude and offset from the range type and fills 4096 points;
 * the field is cleared before returning. The noise at each point comes from
 * ResolutionAndSnrAd4858.CalculateNoiseDC using the absolute signal voltage, so the noise curve
 * follows the magnitude of the wave rather than its sign.
 */
using System;
using System.Collections.Generic;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    internal class ShdrNoiseAd4858 : IShdrNoise
    {
        private double Vdiff = 0;
        private double CommonMode = 0;
        private ConfigInputs input;
        private ShdrNoiseOutputs output;
        private double timeStep;

        public ShdrNoiseOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ShdrNoiseOutputs();

            output.InputSinewave = new List<Tuple<double, double>>();
            output.NoiseWave = new List<Tuple<double, double>>();

            CalculateAnalogDomain(_pgaAndDspBandwidth);

            output.Valid = true;
            input = null;
            return output;
        }

        private void CalculateAnalogDomain(double _pgaAndDspBandwidth)
        {
            // Vdiff and CommonMode are fields, so a range type matching none of these branches
            // reuses the values left by the previous call, which are zero on a fresh instance. SEB
            // and SEU take the same values here.
            if (input.InputRangeType == RangeType.SEB)
            {
                Vdiff = input.VinpAmp;
                CommonMode = input.VinpOffset - input.VinmOffset;
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                Vdiff = input.VinpAmp;
                CommonMode = input.VinpOffset - input.VinmOffset;
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                Vdiff = input.VdiffAmp;
                CommonMode = 0;
            }
            else if (input.InputRangeType == RangeType.ARB)
            {
                Vdiff = input.InputRange;
                CommonMode = 0;
                // The ARB amplitude is capped at the supply difference less 6.4.
                if (Vdiff > input.SupplyVcc - input.SupplyVee - 6.4)
                    Vdiff = input.SupplyVcc - input.SupplyVee - 6.4;
            }
            else if (input.InputRangeType == RangeType.ARB_UN)
            {
                Vdiff = input.InputRange / 2;
                CommonMode = input.InputRange / 2;
                // The unipolar wave rides on an offset equal to its amplitude, so it spans 0 to
                // 2·Vdiff. For example, InputRange 10 with supplies 15 and -15 gives a cap of
                // (30-6.4)/2 = 11.8, so Vdiff stays 5 and the wave runs 0 to 10. The offset is
                // then reset to the clamped amplitude.
                if (Vdiff > (input.SupplyVcc - input.SupplyVee - 6.4) / 2)
                    Vdiff = (input.SupplyVcc - input.SupplyVee - 6.4) / 2;
                CommonMode = Vdiff;
            }

            // Dividing one input period by 4095 makes point 4095 land exactly at the end of the
            // period. Times are stored as t·1e3 and the noise result is multiplied by 1e6.
            timeStep = (1 / input.InputFrequency) / (4096 - 1);

            for (int i = 0; i < 4096; i++)
            {
                double t = i * timeStep;
                double y = Vdiff * Math.Sin(2 * Math.PI * input.InputFrequency * t);
                double yWithOffset = y + CommonMode;

                double noise = ResolutionAndSnrAd4858.CalculateNoiseDC(input.InputRange, Math.Abs(yWithOffset),
                                   _pgaAndDspBandwidth, input.ShdrModeOn, input.OversamplingRatio,
                                   input.CnvstFrequency) * 1000000;

                output.InputSinewave.Add(new Tuple<double, double>(t * 1e3, yWithOffset));
                output.NoiseWave.Add(new Tuple<double, double>(t * 1e3, noise));
            }
        }
    }
}
