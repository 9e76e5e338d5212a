/*
 * Contract for anti-aliasing results, computed from the configuration with an ITransferFunction
 * supplied by the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IAntiAliasing
    {
        AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction);
    }
}
