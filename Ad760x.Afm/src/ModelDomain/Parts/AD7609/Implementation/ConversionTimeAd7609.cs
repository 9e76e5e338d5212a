/*
 * Returns the conversion time as 4E-6 plus 5E-6 for each oversample beyond the first.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class ConversionTimeAd7609 : IConversionTime
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.ConversionTimeOutputs output;

        public DataTransferObjects.FunctionOutputs.ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new DataTransferObjects.FunctionOutputs.ConversionTimeOutputs();

            // Ratio 1 gives 4E-6, and ratio 4 gives 3 × 5E-6 + 4E-6 = 19E-6.
            output.ConversionTime = (input.OversamplingRatio - 1) * 5E-6 + 4E-6;

            output.Valid = true;
            input = null;
            return output;
        }
    }
}
