/*
 * Computes the conversion time from the oversampling ratio alone with a linear formula and marks
 * the result valid.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class ConversionTimeAd7608 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        /// <summary>
        /// Each extra oversample adds 0.000005 to a 0.000004 base: a ratio of 1 gives 0.000004 and
        /// a ratio of 4 gives 0.000019.
        /// </summary>
        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            // Initialisation
            input = _configInputs;
            output = new ConversionTimeOutputs();

            // Conversion Time
            output.ConversionTime = ((input.OversamplingRatio - 1) * 0.000005 + 0.000004);
            output.Valid = true;

            // Reset
            input = null;
            
            return output;
        }

    }
}
