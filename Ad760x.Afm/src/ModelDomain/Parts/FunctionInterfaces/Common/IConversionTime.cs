/*
 * Contract for conversion-time results, where the configuration inputs are the only argument.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IConversionTime
    {
        ConversionTimeOutputs Calculate(ConfigInputs _configInputs);
    }
}
