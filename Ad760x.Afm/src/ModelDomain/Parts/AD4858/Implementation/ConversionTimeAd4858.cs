using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    /// <summary>
    /// Class for calculations regarding the conversion time.
    /// </summary>
    class ConversionTimeAd4858 : IConversionTime //implements interface
    {
        /// <summary>
        /// Object to manipulate input from GUI.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Object to manipulate output on GUI.
        /// </summary>
        private ConversionTimeOutputs output;

        /// <summary>
        /// Method for calculation of conversion time using formula from datasheet Conversion timings segment.
        /// </summary>
        /// <param name="_configInputs">ConfigInputs object used to pass ADC member values to ImplementationAd4858 class.</param>
        /// <returns>ConversionTimeOutputs object that contains all outputs from calculations for GUI.</returns>
        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs) //implements interface method
        {
            this.input = _configInputs;
            this.output = new ConversionTimeOutputs();

            if (input.OsClockExternal) // if we use external OS clock
            {
                // A zero phase register adds nothing, so it takes the same path as no phase delay.
                if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
                    output.ConversionTime = ((input.OversamplingRatio - 1 + input.PhaseDelayRegister) / input.CnvstFrequency) + 665E-09;
                else // if we do not use phase delay
                    output.ConversionTime = ((input.OversamplingRatio - 1) / input.CnvstFrequency) + 665E-09;
            }
            else // with OS clock
            {
                // With the internal OS clock each extra conversion costs a fixed 1 µs regardless
                // of CnvstFrequency.
                if ((input.PhaseDelayCalibration && input.PhaseDelayRegister == 0) || (!input.PhaseDelayCalibration)) // if we do not use phase delay (register = 0 same as no phase delay)
                {
                    // Both branches compute the same value; OSR 1 reduces to the single 665 ns
                    // conversion.
                    if (input.OversamplingRatio == 1)
                        output.ConversionTime = ((input.OversamplingRatio - 1)  * 1E-06) + 665E-09;
                    else // if Oversampling ratio is greater than 1
                        output.ConversionTime = (input.OversamplingRatio - 1) * 1E-06 + 665E-09;
                }
                else // with phase delay
                    output.ConversionTime = 1E-06 * (input.OversamplingRatio - 1 + input.PhaseDelayRegister) + 665E-09;
            }

            output.Valid = true;
            // Drops the caller's inputs so none are held between calls.
            this.input = null;
            return output;
        }
    }
}
