/*
 * Contract for resolution and SNR results, computed from the configuration and a separately
 * supplied PGA/DSP bandwidth.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IResolutionAndSnr
    {
        ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth);
    }
}
