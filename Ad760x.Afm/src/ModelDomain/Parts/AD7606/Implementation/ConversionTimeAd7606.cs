/*
 * Computes the AD7606 conversion time from the oversampling ratio as 4 µs for the first conversion
 * plus 5 µs for each extra sample, so a ratio of 4 gives 3 × 5 µs + 4 µs = 19 µs.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    internal class ConversionTimeAd7606 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new ConversionTimeOutputs();
            output.ConversionTime = (input.OversamplingRatio - 1) * 5e-6 + 4e-6;
            output.Valid = true;

            input = null;  // Released

            return output;
        }
    }
}
