/*
 * Computes the conversion time of one configuration in seconds, choosing a formula by clock
 * source, phase-delay calibration and oversampling ratio. Calculate fills a fresh output, marks it
 * valid and drops its reference to the inputs.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    class ConversionTimeAd7606C_18 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;

            this.output = new ConversionTimeOutputs();

            if (input.OsClockExternal)
            {
                // With an external clock the time is OSR − 1 periods of the CNVST rate, plus the
                // phase-delay register count when calibration is on and nonzero, plus 550 ns; for
                // example OSR 4 at 100 kHz gives 30.55 µs.
                if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
                    output.ConversionTime = ((input.OversamplingRatio - 1) + input.PhaseDelayRegister) / input.CnvstFrequency + 550E-9;
                else output.ConversionTime = ((input.OversamplingRatio - 1) / input.CnvstFrequency) + 550E-9;
            }
            else
            {
                // Because && binds before ||, this branch runs when calibration is off or the
                // register is zero. For example OSR 4 with padding 2 gives 3 µs + 550 ns + 2 ×
                // 78.12 ns × 4 ≈ 4.175 µs, while OSR 1 gives 550 ns and ignores padding.
                if (input.PhaseDelayCalibration && input.PhaseDelayRegister == 0 || !input.PhaseDelayCalibration)
                {
                    if (input.OversamplingRatio == 1) output.ConversionTime = (input.OversamplingRatio - 1) * 1e-06 + 550E-9;
                    else output.ConversionTime = (input.OversamplingRatio - 1) * 1e-06 + 550E-9 + (input.OsPadding * 78.12E-9 * input.OversamplingRatio);
                }
                else output.ConversionTime = (1e-06 * ((input.OversamplingRatio - 1) + input.PhaseDelayRegister) + 550E-9);
            }

            output.Valid = true;
            input = null;
            return this.output;
        }
    }
}
