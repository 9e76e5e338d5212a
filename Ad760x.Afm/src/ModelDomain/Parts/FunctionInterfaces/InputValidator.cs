/*
 * Base class for per-part input validators. It holds the RC component checker that derived
 * validators receive, and each part supplies its own Validate.
 */
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal abstract class InputValidator : IInputValidator
    {
        protected ExternalRcComponentValidator externalRcComponentValidator;

        public InputValidator(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
        }

        public abstract ConfigInputValidation Validate(ConfigInputs _configInputs);
    }
}
