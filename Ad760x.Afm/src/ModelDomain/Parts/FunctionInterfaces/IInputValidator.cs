/*
 * Contract that checks configuration inputs and returns a validation result object.
 */
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal interface IInputValidator
    {
        ConfigInputValidation Validate(ConfigInputs _configInputs);
    }
}
