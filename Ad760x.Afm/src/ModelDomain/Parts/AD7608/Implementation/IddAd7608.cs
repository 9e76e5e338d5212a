/*
 * Estimates average supply currents as time-weighted means over one effective clock period, using
 * one current while converting and another for the rest of the period.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class IddAd7608 : IIdd
    {
        private ConfigInputs input;
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            // Initialisation
            input = _configInputs;
            output = new IddOutputs();

            // Effective clock
            double effectiveClock;
            if (input.OsClockExternal)
            {
                effectiveClock = input.CnvstFrequency / input.OversamplingRatio;
            }
            else
            {
                effectiveClock = input.CnvstFrequency;
            }

            // Calculate current
            var powerDownQuietTime = (1 / effectiveClock) - _conversionTime;
            // Example: a period of 1e-5 with 4e-6 converting leaves 6e-6 quiet, giving (21e-3 ×
            // 4e-6 + 16e-3 × 6e-6) / 1e-5 = 0.018.
            output.Ivdd = (21 * 0.001 * _conversionTime + 16 * 0.001 * powerDownQuietTime) / (1 / effectiveClock);
            // The quiet-time term is multiplied by zero, so Ivio scales only with the converting
            // fraction of the period.
            output.Ivio = (775 * 0.000001 * _conversionTime + 0 * 0.000001 * powerDownQuietTime) / (1 / effectiveClock);
            output.Valid = true;

            // Reset
            input = null;
            
            return output;
        }
    }
}
