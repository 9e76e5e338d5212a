/*
 * Public contract for one part: its name, input validation, recalculation into output data, and
 * the dictionaries offered for a given configuration.
 */
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts
{
    public interface IPart
    {
        string PartName { get; }
        ConfigInputValidation Validate(ConfigInputs _configInputs);
        ConfigOutputData Recalculate(ConfigInputs _configInputs);
        ConfigDictionaries GetDictionaries(ConfigInputs _configInputs);
    }
}
