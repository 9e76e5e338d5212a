/*
 * Contract for a noise calculation that takes the configuration plus a separately supplied PGA and
 * DSP bandwidth.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional
{
    internal interface IShdrNoise
    {
        ShdrNoiseOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth);
    }
}
