/*
 * Names this part and returns its fixed input-range and oversampling-ratio tables; GetDictionaries
 * ignores its configuration argument, so every call yields the same tables.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    internal class Ad7608 : Part, IPart
    {
        /// <summary>
        /// The validator and shared functions are handed straight to the base class; only the part
        /// name is set here.
        /// </summary>
        public Ad7608(IInputValidator _inputValidator, ICommonFunctions _commonFunctions)
            : base(_inputValidator, _commonFunctions)
        {
            PartName = "AD7608";
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries dictionaries = new ConfigDictionaries();

            dictionaries.InputRange = DictionariesAd7608.inputRange;
            dictionaries.OversamplingRatio = DictionariesAd7608.oversamplingRatio;

            return dictionaries;
        }
    }
}
