/*
 * Groups the ten calculators of a part behind one object. StepResponse, TimeDomain and
 * AntiAliasing each take an ITransferFunction argument, and StepResponse, TimeDomain, Idd and
 * TimingDiagram each take a conversion time.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal interface ICommonFunctions
    {
        ITransferFunction TransferFunction { get; }
        IStepResponse StepResponse { get; }
        IResolutionAndSnr ResolutionAndSnr { get; }
        IConversionTime ConversionTime { get; }
        IIdd Idd { get; }
        IDC DC { get; }
        IAntiAliasing AntiAliasing { get; }
        ITimeDomain TimeDomain { get; }
        IHistogram Histogram { get; }
        ITimingDiagram TimingDiagram { get; }
    }
}
