/*
 * Contract for timing-diagram results, computed from the configuration and a conversion time
 * supplied by the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITimingDiagram
    {
        TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _conversionTime);
    }
}
