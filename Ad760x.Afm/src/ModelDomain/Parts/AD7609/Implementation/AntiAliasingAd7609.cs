/*
 * Works out where an input tone aliases and how much the external filter attenuates it there,
 * using the transfer function passed in, plus an oversampling efficiency figure. Calculate keeps
 * the inputs in a field so the private helper can read them, then clears that field before
 * returning.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class AntiAliasingAd7609 : IAntiAliasing
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.AntiAliasingOutputs output;

        public DataTransferObjects.FunctionOutputs.AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            input = _configInputs;

            output = new DataTransferObjects.FunctionOutputs.AntiAliasingOutputs();

            // The tone folds to the sampling frequency minus the input frequency. For example, 200
            // kHz sampling with a 30 kHz input gives 170 kHz.
            double aliasingFrequency = input.SamplingFrequency - input.InputFrequency;
            double aliasingGain = _transferFunction.CalculateGainResponseAtFrequency(input, aliasingFrequency);
            output.InputSignalAliasing = new Tuple<double, double>(aliasingFrequency, aliasingGain);

            output.OversamplingEfficiency = GetOversamplingEfficiency();

            output.Valid = true;
            input = null;
            return output;
        }

        private double GetOversamplingEfficiency()
        {
            double efficiency;
            // A ratio of 1 gives 0. Otherwise the result is ratio × 5E-6 × CNVST frequency, so
            // ratio 4 at 10 kHz gives 0.2.
            if (input.OversamplingRatio == 1)
                efficiency = 0;
            else
                efficiency = input.OversamplingRatio * 5E-6 * input.CnvstFrequency;

            return efficiency;
        }
    }
}
