/*
 * Estimates the AD7606B conversion time from the configuration and always returns it flagged
 * valid. With an external oversampling clock each extra oversample lasts one CNVST period. With
 * the internal clock it lasts oversamplingTime, plus padding clocks when the ratio is above 1 and
 * no phase delay applies. A nonzero phase-delay register with calibration on adds that many sample
 * periods in either mode.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    class ConversionTimeAd7606B : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {

            input = _configInputs;
            output = new ConversionTimeOutputs();

            // External clock: the OSR − 1 extra samples each take one CNVST period. At 800 kHz and
            // ratio 4 that is 3 / 800e3 = 3.75 µs, plus 750 ns, giving 4.5 µs.
            if (input.OsClockExternal)
            {
                // The register term is only added when calibration is on and the register is
                // nonzero. With the register at 0, both branches give the same value.
                if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
                    output.ConversionTime = (input.OversamplingRatio - 1 + input.PhaseDelayRegister ) /
                                            input.CnvstFrequency + ConstantsAd7606B.conversionTime;
                else
                    output.ConversionTime = (input.OversamplingRatio - 1) / input.CnvstFrequency
                                            + ConstantsAd7606B.conversionTime;
            }
            else
            {
                // Internal clock without a phase delay: padding counts only above ratio 1. Ratio 4
                // with padding 2 gives 3.75 µs + 0.75 µs + 2 × 78.12 ns × 4 ≈ 5.125 µs. With a
                // phase delay applied, register 8 at ratio 1 gives 8 × 1.25 µs + 750 ns = 10.75
                // µs, and padding is ignored.
                if ((input.PhaseDelayCalibration && input.PhaseDelayRegister == 0) || !input.PhaseDelayCalibration)
                {
                    if (input.OversamplingRatio == 1)
                        output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606B.oversamplingTime +
                                                ConstantsAd7606B.conversionTime;
                    else
                        output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606B.oversamplingTime +
                                                ConstantsAd7606B.conversionTime + input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod *
                                                input.OversamplingRatio;
                }
                    
                else
                    output.ConversionTime = ConstantsAd7606B.oversamplingTime * (input.OversamplingRatio - 1 +
                                            input.PhaseDelayRegister) + ConstantsAd7606B.conversionTime;
            }

            output.Valid = true;
            input = null; // not used any more
            return output;
        }
    }
}
