/*
 * Bundles the ten calculators for one part, which Part.RecalculateCommonFunctions calls in turn. A
 * part gets its behaviour by being handed one set of implementations specific to that part. The
 * properties can only be set by the constructor, so a bundle keeps the same calculators for its
 * whole lifetime.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal class CommonFunctions : ICommonFunctions
    {
        public ITransferFunction TransferFunction { get; private set; }
        public IResolutionAndSnr ResolutionAndSnr { get; private set; }
        public IConversionTime ConversionTime { get; private set; }
        public IIdd Idd { get; private set; }
        public IDC DC { get; private set; }
        public IAntiAliasing AntiAliasing { get; private set; }
        public ITimeDomain TimeDomain { get; private set; }
        public IStepResponse StepResponse { get; private set; }
        public IHistogram Histogram { get; private set; }
        public ITimingDiagram TimingDiagram { get; private set; }

        /// <summary>
        /// Argument order matters because each parameter is assigned to the property in the same
        /// position. The factory passes them in this order for every part, and the second argument
        /// becomes ResolutionAndSnr.
        /// </summary>
        public CommonFunctions(ITransferFunction _transferFunction, 
            IResolutionAndSnr _snr, 
            IConversionTime _conversionTime, 
            IIdd _idd, 
            IDC _dc, 
            IAntiAliasing _antiAliasing,
            ITimeDomain _timeDomain,
            IStepResponse _stepResponse,
            IHistogram _histogram,
            ITimingDiagram _timingDiagram)
        {
            TransferFunction = _transferFunction;
            ResolutionAndSnr = _snr;
            ConversionTime = _conversionTime;
            Idd = _idd;
            DC = _dc;
            AntiAliasing = _antiAliasing;
            TimeDomain = _timeDomain;
            StepResponse = _stepResponse;
            Histogram = _histogram;
            TimingDiagram = _timingDiagram;
        }
    }
}
