/*
 * Contract for histogram results, computed from the configuration plus an LSB size, overall noise
 * and PGA/DSP bandwidth supplied by the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IHistogram
    {
        HistogramOutputs Calculate(ConfigInputs _configInputs, double _lsb, double _overallNoise, double _pgaAndDspBandwidth);
    }
}
