/*
 * Supplies the AD7606 model's name, passes the validator and common functions it is given on to
 * the Part base class, and returns the part's input-range and oversampling-ratio tables as a
 * ConfigDictionaries object.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
    internal class Ad7606 : Part, IPart
    {
        public Ad7606(IInputValidator _inputValidator, ICommonFunctions _commonFunctions)
            : base(_inputValidator, _commonFunctions)
        {
            PartName = "AD7606";
        }

        #region GetDictionaries
        /// <summary>
        /// _configInputs is not read, so the same two tables come back whatever the configuration.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries configDictionaries = new ConfigDictionaries();
            configDictionaries.InputRange = DictionariesAd7606.inputRange;
            configDictionaries.OversamplingRatio = DictionariesAd7606.oversamplingRatio;
            return configDictionaries;
        }
        #endregion
    }
}
