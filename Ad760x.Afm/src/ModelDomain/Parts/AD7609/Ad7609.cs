/*
 * Models the AD7609 using the validation and recalculation inherited from Part. Only the
 * dictionary lookup is specific to this part. It returns the shared static tables from
 * DictionariesAd7609 and ignores the inputs passed in.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    internal class Ad7609 : Part, IPart
    {
        public Ad7609(IInputValidator _inputValidator, ICommonFunctions _commonFunctions) :
            base(_inputValidator, _commonFunctions)
        {
            PartName = "AD7609";
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries d = new ConfigDictionaries();

            d.InputRange = DictionariesAd7609.inputRange;
            d.OversamplingRatio = DictionariesAd7609.oversamplingRatio;

            return d;
        }
    }
}
