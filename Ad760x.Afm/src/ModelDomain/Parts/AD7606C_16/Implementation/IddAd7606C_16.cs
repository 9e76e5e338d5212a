/*
 * Estimates average VDD and VIO supply currents by weighting fixed per-phase currents by how long
 * each phase lasts in one conversion period (1/cnvst). With an external oversampling clock,
 * conversion time is recomputed from the oversampling ratio and the period is stretched by that
 * ratio. In autostandby, time after conversion splits into 1 µs idle and standby; otherwise all of
 * it is idle.
 */
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class IddAd7606C_16 : IIdd
    {
        // input variables
        private ConfigInputs input;
        
        // output variables
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            // initialize variables
            input = _configInputs;
            output = new IddOutputs();

            // determine oversample clock
            double cnvst = input.CnvstFrequency;
            if (input.OsClockExternal)
            {
                // account for additional conversion time
                _conversionTime = ((input.OversamplingRatio - 1) * 1E-6) + 5.5E-7;

                // adjust cnvst accordingly
                cnvst = input.CnvstFrequency / input.OversamplingRatio;
            }

            double idleTime;
            if (input.AutostandbyMode)
            {
                idleTime = 1E-6;
                double standbyTime = (1 / cnvst) - _conversionTime - idleTime;

                // Dividing the summed current-time products by the period gives the time-averaged
                // current.
                output.Ivdd = ((0.0752 * _conversionTime) + (0.00813 * idleTime) + (0.005 * standbyTime)) / (1 / cnvst);
                output.Ivio = ((0.00327 * _conversionTime) + (3.05E-6 * idleTime) + (2.5E-6 * standbyTime)) / (1 / cnvst);
            }
            else
            {
                idleTime = (1 / cnvst) - _conversionTime;

                output.Ivdd = ((0.0752 * _conversionTime) + (0.00813 * idleTime)) / (1 / cnvst);
                output.Ivio = ((0.00327 * _conversionTime) + (3.05E-6 * idleTime)) / (1 / cnvst);
            }

            output.Valid = true;

            // Clears the stored config so it is not held between calls.
            input = null;

            return output;
        }
    }
}
