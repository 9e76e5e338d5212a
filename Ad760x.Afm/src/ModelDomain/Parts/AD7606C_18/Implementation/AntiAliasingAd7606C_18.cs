/*
 * Estimates anti-aliasing figures for one configuration. It finds the frequency an input tone
 * folds to, which is the sampling frequency minus the input frequency, and the filter gain there,
 * taken from the supplied transfer function. It also computes an oversampling efficiency ratio.
 * Calculate stores the inputs in a field that GetOversamplingEfficiency reads and then clears it,
 * so the helper only works while Calculate is running.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    class AntiAliasingAd7606C_18 : IAntiAliasing
    {
        private ConfigInputs input;
        private AntiAliasingOutputs output;


        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            this.input = _configInputs;

            this.output = new AntiAliasingOutputs();

            double aliasedFrequency    = input.SamplingFrequency - input.InputFrequency;
            double aliasedFrequencyGain = _transferFunction.CalculateGainResponseAtFrequency(input, aliasedFrequency);
            output.InputSignalAliasing = new Tuple<double, double>(aliasedFrequency, aliasedFrequencyGain);
           
            output.OversamplingEfficiency = this.GetOversamplingEfficiency();

            output.Valid = true;
            input = null;
            return this.output;
        }

        private double GetOversamplingEfficiency()
        {
            double oversEfficiency;

            // An external clock gives 1 and OSR 1 gives 0. Otherwise the result is OSR times the
            // per-sample time times the CNVST rate; for example OSR 4, padding 2 at 100 kHz gives
            // 4 × (1 µs + 156.24 ns) × 100e3 ≈ 0.462.
            if (input.OsClockExternal) oversEfficiency = 1;
            else
            {
                if (input.OversamplingRatio == 1) oversEfficiency = 0;
                else if (input.PhaseDelayCalibration) oversEfficiency = (input.OversamplingRatio * 1E-6) * input.CnvstFrequency;
                else oversEfficiency = (input.OversamplingRatio * (1e-06 + (78.12E-9 * input.OsPadding))) * input.CnvstFrequency;
            }

            return oversEfficiency;
        }
    }
}
