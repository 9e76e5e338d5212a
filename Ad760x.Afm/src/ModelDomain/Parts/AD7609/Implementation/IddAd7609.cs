/*
 * Estimates average VDD and VIO supply currents as a time-weighted mix of a conversion current and
 * an idle current over one sample period.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class IddAd7609 : IIdd
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.IddOutputs output;

        public DataTransferObjects.FunctionOutputs.IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            input = _configInputs;

            output = new DataTransferObjects.FunctionOutputs.IddOutputs();

            double sampleFrequency;
            // With an external oversampling clock, the sample rate is the CNVST rate divided by
            // the oversampling ratio.
            if (input.OsClockExternal)
                sampleFrequency = input.CnvstFrequency / input.OversamplingRatio;
            else
                sampleFrequency = input.CnvstFrequency;

            double sampleTime = 1 / sampleFrequency;
            double idleTime = sampleTime - _conversionTime;

            // Dividing by the period weights each current by its share of that period. At 100 kHz
            // with a 4E-6 conversion, (21E-3 × 4E-6 + 16E-3 × 6E-6) / 10E-6 = 18E-3.
            output.Ivdd = (21E-3 * _conversionTime + 16E-3 * idleTime) / (1 / sampleFrequency);
            output.Ivio = (0.775E-3 * _conversionTime + 0E-3 * idleTime) / (1 / sampleFrequency);
            output.Valid = true;

            input = null;
            return output;
        }
    }
}
