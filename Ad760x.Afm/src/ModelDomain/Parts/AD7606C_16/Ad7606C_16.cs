/*
 * Produces the full set of calculated outputs for the AD7606C-16 configuration by validating the
 * inputs and then running the shared calculators in dependency order. Results that one calculator
 * produces are passed as arguments into later ones. The part-specific CRC and open-detect
 * calculators are injected alongside the shared set. GetDictionaries hands back this part's fixed
 * choice tables.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

    internal class Ad7606C_16 : Part, IPart
    {
        /// <summary>
        /// Part-specific calculators injected through the constructor; the other calculators come
        /// from the inherited commonFunctions.
        /// </summary>
        private IOpenDetect openDetect;
        private ICrc crc;

        internal Ad7606C_16(IInputValidator _inputValidator, ICommonFunctions _commonFunctions, IOpenDetect _openDetect, ICrc _crc)
            : base(_inputValidator, _commonFunctions)
        {
            this.openDetect = _openDetect;
            this.crc = _crc;
            base.PartName = "AD7606C-16";
        }

        /// <summary>
        /// When any input fails validation, a fresh ConfigOutputData is returned with none of its
        /// result properties set, so callers get no partial results.
        /// </summary>
        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            var outputs = new ConfigOutputData();
            var inputVal = base.Validate(_configInputs);
            if (inputVal.AllInputsValid)
            {
                // The transfer function runs first because its PGA-and-DSP bandwidth frequency
                // (Item1) is needed by ResolutionAndSnr here and by Histogram below.
                outputs.TransferFunction = this.commonFunctions.TransferFunction.Calculate(_configInputs);
                outputs.ResolutionAndSnr = this.commonFunctions.ResolutionAndSnr.Calculate(_configInputs, outputs.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                // Conversion time must precede Idd, TimingDiagram, TimeDomain and StepResponse,
                // which all take its ConversionTime value.
                outputs.ConversionTime = this.commonFunctions.ConversionTime.Calculate(_configInputs);
                outputs.Idd = this.commonFunctions.Idd.Calculate(_configInputs, outputs.ConversionTime.ConversionTime);
                // DC must precede TimeDomain, which takes its gain error, and Histogram, which
                // takes its LSB.
                outputs.DC = this.commonFunctions.DC.Calculate(_configInputs);
                // AntiAliasing, TimeDomain and StepResponse receive the transfer-function
                // calculator object itself rather than the output computed above.
                outputs.AntiAliasing = this.commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
                outputs.TimingDiagram = this.commonFunctions.TimingDiagram.Calculate(_configInputs, outputs.ConversionTime.ConversionTime);
                outputs.TimeDomain = this.commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction, outputs.DC.GainError, outputs.ConversionTime.ConversionTime);
                outputs.StepResponse = this.commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, outputs.ConversionTime.ConversionTime);
                outputs.Histogram = this.commonFunctions.Histogram.Calculate(_configInputs, outputs.DC.LSB, outputs.ResolutionAndSnr.Noise, outputs.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                outputs.Crc = this.crc.Calculate(_configInputs.Crc);
                // Open detect takes the step-response settling time, so it has to stay after
                // StepResponse.
                outputs.OpenDetect = this.openDetect.Calculate(_configInputs, outputs.StepResponse.SettlingTime);
            }

            return outputs;
        }

        /// <summary>
        /// The argument is not read: every configuration gets the same input-range and
        /// oversampling-ratio tables.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries dictionaries = new ConfigDictionaries();
            dictionaries.InputRange = DictionariesAd7606C_16.inputRange;
            dictionaries.OversamplingRatio = DictionariesAd7606C_16.oversamplingRatio;

            return dictionaries;
        }
    }
}
