/*
 * Contract for the DC calculation, whose sole input is the configuration.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IDC
    {
        DCOutputs Calculate(ConfigInputs _configInputs);
    }
}
