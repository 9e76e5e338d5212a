/*
 * Produces the full set of AD4858 model results by running the shared calculators from the base
 * class's commonFunctions, plus the crc and shdrNoise calculators passed to the constructor.
 * Recalculate validates the inputs first and runs the calculators only when all inputs are valid.
 * They run in an order set by their data dependencies: later calculators consume the bandwidth,
 * conversion time, DC gain error, LSB and noise produced by earlier ones. GetDictionaries supplies
 * the selectable input ranges and oversampling ratios.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858
{
    internal class Ad4858 : Part, IPart
    {
        private ICrc crc;

        private IShdrNoise shdrNoise;

        internal Ad4858(
            IInputValidator _inputValidator,
            ICommonFunctions _commonFunctions,
            ICrc _crc,
            IShdrNoise _shdrNoise)
            : base(_inputValidator, _commonFunctions)
        {
            crc = _crc;
            shdrNoise = _shdrNoise;
            PartName = "AD4858";
        }

        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            var result = new ConfigOutputData();
            // When validation fails, the returned object is a new ConfigOutputData with none of
            // its results assigned here.
            var configValidation = Validate(_configInputs);

            if (configValidation.AllInputsValid)
            {
                // Runs first because Item1 of its PgaAndDspBandwidthPoint feeds ResolutionAndSnr,
                // Histogram and shdrNoise. The calculator object itself is also passed to
                // AntiAliasing, TimeDomain and StepResponse.
                result.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
                result.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs, result.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                // Must precede Idd, TimingDiagram, TimeDomain and StepResponse, which all take its
                // ConversionTime value.
                result.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
                result.Idd = commonFunctions.Idd.Calculate(_configInputs, result.ConversionTime.ConversionTime);
                // Must precede TimeDomain, which takes GainError, and Histogram, which takes LSB.
                result.DC = commonFunctions.DC.Calculate(_configInputs);
                result.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
                result.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, result.ConversionTime.ConversionTime);
                result.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction,
                    result.DC.GainError, result.ConversionTime.ConversionTime);
                result.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction,
                    result.ConversionTime.ConversionTime);
                result.Histogram = commonFunctions.Histogram.Calculate(_configInputs, result.DC.LSB, result.ResolutionAndSnr.Noise,
                    result.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                result.ShdrNoise = shdrNoise.Calculate(_configInputs, result.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                result.Crc = crc.Calculate(_configInputs.Crc);
            }
            return result;
        }

        /// <summary>
        /// The argument is not read, so every configuration gets the same AD4858 tables.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            var result = new ConfigDictionaries();

            result.InputRange = DictionariesAd4858.inputRange;
            result.OversamplingRatio = DictionariesAd4858.oversamplingRatio;

            return result;
        }
    }
}
