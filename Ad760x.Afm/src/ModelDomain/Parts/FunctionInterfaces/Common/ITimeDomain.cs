/*
 * Contract for time-domain results, computed from the configuration, a caller-supplied
 * ITransferFunction, a gain error value and a conversion time.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITimeDomain
    {
        TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime);
    }
}
